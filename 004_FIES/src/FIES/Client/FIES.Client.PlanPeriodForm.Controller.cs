/*
 * Holds the controls of PlanPeriodForm, a FIESDataForm: a year FIESNumBox, and
 * PlanPeriodMoLinksListView with one declared column and add and remove link labels.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using System.Windows.Forms;
using VCLib.Client;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class PlanPeriodForm : FIESDataForm
    {
        /// <summary>
        /// Disposes the components added to it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.FIESNumBox YearFIESNumBox;
        private VCLibListView PlanPeriodMoLinksListView;
        private System.Windows.Forms.Label YearLabel;
        private System.Windows.Forms.Label PlanPeriodMoLinksLabel;
        private System.Windows.Forms.LinkLabel removeMoLinkLabel;
        private System.Windows.Forms.LinkLabel addMoLinkLabel;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
