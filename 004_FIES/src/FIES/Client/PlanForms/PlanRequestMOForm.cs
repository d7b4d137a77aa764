using DevExpress.XtraTreeList.Columns;
using FIES.Client.CustomClasses;
using FIES.Client.Localization;
using FIES.Logic;
using PriteTra.Data;
using PriteTra.Data.MetaDatabase.BaseStructure;
using PriteTra.Data.SqlClient;
using PriteTra.Interfaces;
using PriteTra.Metadata;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.Entities;
using IxbeVel.Entities;
using FIES.Entities;
using DevExpress.XtraTreeList.Nodes;

namespace FIES.Client.PlanForms {
    internal partial class PlanRequestMOForm : BasePlanRequestForm {

        /// <summary>
        /// Fixed status text shown while this request form is active.
        /// </summary>
        public override string StatusString {
            get {
                return "Вы находитесь в форме Заявка МО";
            }
        }
    }
}
