/*
 * Holds the controls of MoLicenceForm, a FIESDataForm: a VCLibLinkBox for the licence type and two
 * VCLibDateBox fields for the from and to dates, each with its own Label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

using System.Windows.Forms;
using VCLib.Client;



namespace FIES.Client
{
    public partial class MoLicenceForm : FIESDataForm
    {
        /// <summary>
        /// Components added to it are disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibLinkBox MoLicenceTypeVCLibLinkBox;
        private PriteTra.UI.VCLibDateBox DateFromVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DateToVCLibDateBox;
        private System.Windows.Forms.Label MoLicenceTypeLabel;
        private System.Windows.Forms.Label DateFromLabel;
        private System.Windows.Forms.Label DateToLabel;
    }
}
