using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.Client;
using VCLib.Classes.Expressions;
using VCLib.Expressions;
using VCLib.Entities;
using FIES.Entities;
using PriteTra.Entities;
using PriteTra.UI.FIESForms;

namespace FIES.Client
{
    /// <summary>
    /// Edit form for a user: shared user fields plus links to an insurance organisation, a fund
    /// branch and a medical organisation.
    /// </summary>
    public class UserForm : FIESDataForm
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
        /// <summary>
        /// Embedded control for the user fields shared with other forms.
        /// </summary>
        private BaseUserForm baseUserForm;
    }
}
