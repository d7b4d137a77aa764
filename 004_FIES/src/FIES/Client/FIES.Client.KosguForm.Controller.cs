/*
 * Holds the editing controls of KosguForm, a FIESDataForm: text, date, link-box and combo-box
 * editors, most of them paired with a Label. The fields only hold references and are never
 * assigned here, so each stays null until something assigns a control to it. Three separate
 * DbcLinkBox2 pickers are declared: KosguGroupDbcLinkBox, KosguArticleDbcLinkBox and
 * KosguSubArticleDbcLinkBox.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class KosguForm : FIESDataForm
    {
        /// <summary>
        /// Container for the form's components; components added to an IContainer are disposed when
        /// the container is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox CodeDbcTextBox;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private PriteTra.UI.VCLibDateBox DateBeginVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DateEndVCLibDateBox;
        private PriteTra.UI.VCLibDateBox EditDateVCLibDateBox;
        private PriteTra.UI.DbcLinkBox2 KosguGroupDbcLinkBox;
        private PriteTra.UI.DbcLinkBox2 KosguArticleDbcLinkBox;
        private PriteTra.UI.DbcLinkBox2 KosguSubArticleDbcLinkBox;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label DateBeginLabel;
        private System.Windows.Forms.Label DateEndLabel;
        private System.Windows.Forms.Label EditDateLabel;
        private System.Windows.Forms.Label KosguGroupLabel;
        private System.Windows.Forms.Label KosguArticleLabel;
        private System.Windows.Forms.Label KosguSubArticleLabel;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcComboBoxTbl RequirePayListDbcComboBox;
    }
}
