using VCLib.Common;

namespace FIES.Client
{
    public partial class AscDateForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button okbutton;
        private System.Windows.Forms.Button cancelbutton;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
    }
}
