/*
 * Main window on frmLoad that takes its icon from the form's resources and its title from the
 * given name. RunProgram shows the transaction-date dialog modally, owned by this form, and
 * disposes it after it closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace App.Forms2
{
    public class MainForm : VCLib.Client.frmLoad
    {
        public MainForm(string pName)
            : base(pName)
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMain";
            this.Text = pName;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }
        protected override void RunProgram()
        {
            using (frmSetTransactionDate frmTransDate = new frmSetTransactionDate())
            {
                frmTransDate.ShowDialog(this);
            }
        }


    }
}
