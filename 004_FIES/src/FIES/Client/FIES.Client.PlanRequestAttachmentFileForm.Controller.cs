/*
 * Holds the controls of PlanRequestAttachmentFileForm, a FIESDataForm: a DbcListView2 of attached
 * documents, with an add and a delete link label and one label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using VCLib.Client;

namespace FIES.Client
{
    public partial class PlanRequestAttachmentFileForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.LinkLabel addAttachDocAddlinkLabel;
        private System.Windows.Forms.LinkLabel delAttachDoclinkDelLabel;
        private System.Windows.Forms.Label LinkMoLicenceTypeMedicalServicesLabel;
        private PriteTra.UI.DbcListView2 AttachDocDbcListView2;
    }
}
