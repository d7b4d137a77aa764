/*
 * Holds PlanLimitTypeForm state, a FIESDataForm: a firstrefresh flag and controls for name, alias
 * and order, a second text box, and a DevExpress ColorEdit.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using VCLib.Client;

namespace FIES.Client
{
    public partial class PlanLimitTypeForm : FIESDataForm
    {
        /// <summary>
        /// The only field here with an initializer: it starts true, whereas an uninitialized bool
        /// field would start false.
        /// </summary>
        private bool firstrefresh = true;
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox dbcTextBox1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Typed as a DevExpress ColorEdit even though it is named label3.
        /// </summary>
        private DevExpress.XtraEditors.ColorEdit label3;
        private PriteTra.UI.DbcNumBox ParamOrderVCLibNumBox;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcTextBox aliasTextBox;
        private System.Windows.Forms.Label label5;
    }
}
