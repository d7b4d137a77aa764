using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using IxbeVel.Client;
using IxbeVel.Client.Editors;
using VCLib.Client;
using Microsoft.Win32;
using FIES.Entities;

namespace FIES.Client
{
    public class fAboutForm : Form
    {
        /// <summary>
        /// This is a relative name, so it resolves against the process's current directory unless
        /// it is joined to a base path.
        /// </summary>
        private const string VersionFile = "version.txt";
        private IContainer components;
        private Button btnOk;
        private Label textBox1;
        private Label lblComponents;
        private Label lblClientVersion;
        private Label lblServerVersion;
        private Label lblSystem;
        private Label lblCopyright;
        private Label label1;
        private Label label2;
        private Label label3;
        private Button btnSystem;
    }
}
