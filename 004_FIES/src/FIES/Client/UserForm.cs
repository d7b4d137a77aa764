/*
 * Declares the controls of a FIESDataForm subclass: a tab control with one page, SettingsTabPage,
 * link boxes named Smo, TfomsBranch and mo, their labels, and an embedded BaseUserForm.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    public partial class UserForm : FIESDataForm
    {
        private IContainer components;

       
        private TabControl UserTabControl;
        private TabPage SettingsTabPage;
        private Label label4;
        private VCLibLinkBox SmoVcLibLinkBox;
        private Label label5;
        private VCLibLinkBox TfomsBranchLinkBox;
        private Label label6;
        private VCLibLinkBox moLinkBox;
        private BaseUserForm baseUserForm;
    }
}
