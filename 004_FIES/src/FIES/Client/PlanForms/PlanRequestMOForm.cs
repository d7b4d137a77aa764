/*
 * MO plan-request form derived from BasePlanRequestForm. In this part it overrides only the
 * status-bar text.
 */
using DevExpress.XtraTreeList.Columns;
using FIES.Client.CustomClasses;
using PriteTra.Data;
using PriteTra.Interfaces;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using FIES.Entities;
using DevExpress.XtraTreeList.Nodes;

namespace FIES.Client.PlanForms {
    internal partial class PlanRequestMOForm : BasePlanRequestForm {

        public override string StatusString {
            get {
                return "Вы находитесь в форме Заявка МО";
            }
        }
    }
}
