/*
 * Holds the controls of MoLicenceTypeForm, a FIESDataForm: a numeric code box, a name text box,
 * and a DbcListView2 of linked medical services with an add and a delete link label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class MoLicenceTypeForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this container are disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcListView2 LinkMoLicenceTypeMedicalServicesDbcListView2;
        private System.Windows.Forms.Label LinkMoLicenceTypeMedicalServicesLabel;
        private System.Windows.Forms.LinkLabel medServiceAddlinkLabel;
        private System.Windows.Forms.LinkLabel medServicelinkDelLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.FIESNumBox CodeNumBox1;
        private PriteTra.UI.DbcTextBox NameTextBox1;
    }
}
