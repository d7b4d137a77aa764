using System.Drawing;
using System.Windows.Forms;

namespace PriteTra.UI
{
  partial class FIESDateBox3
  {
    public FIESDateBox3()
    {
      _DateFormat = DefaultDateFormat;
      _inp = InputFormat.Date;
      _LastValueIsValid = true;
      InitializeComponent();
    }

    private void InitializeComponent()
    {
      this.pnlBG = new Panel();
      this.pnlText = new Panel();
      this.tbText = new TextBox();
      this.btnDropDown = new FlatSimpleButton2();
      this.epMain = new ErrorProvider();
      this.pnlBG.SuspendLayout();
      this.pnlText.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlBG
      // 
      this.pnlBG.BackColor = SystemColors.Window;
      this.pnlBG.BorderStyle = BorderStyle.FixedSingle;
      this.pnlBG.Controls.Add(this.pnlText);
      this.pnlBG.Controls.Add(this.btnDropDown);
      this.pnlBG.Dock = DockStyle.Fill;
      this.pnlBG.Name = "pnlBG";
      // 
      // pnlText
      // 
      this.pnlText.Controls.Add(this.tbText);
      this.pnlText.Dock = DockStyle.Fill;
      this.pnlText.Padding = new Padding(2, 2, 0, 0);
      this.pnlText.Name = "pnlText";
      // 
      // tbText
      // 
      this.tbText.BorderStyle = BorderStyle.None;
      this.tbText.Dock = DockStyle.Fill;
      this.tbText.Name = "tbText";
      this.tbText.TabIndex = 0;
      // 
      // btnDropDown
      // 
      this.btnDropDown.Dock = DockStyle.Right;
      this.btnDropDown.Name = "btnDropDown";
      this.btnDropDown.Size = new Size(18, 18);
      this.btnDropDown.Text = "▼";
      this.btnDropDown.Font = new Font(this.Font.FontFamily, 6f);
      // 
      // epMain
      // 
      this.epMain.BlinkStyle = ErrorBlinkStyle.NeverBlink;
      this.epMain.ContainerControl = null;
      // 
      // FIESDateBox3
      // 
      this.Controls.Add(this.pnlBG);
      this.Name = "FIESDateBox3";
      this.Size = new Size(100, 20);
      this.pnlText.ResumeLayout(false);
      this.pnlText.PerformLayout();
      this.pnlBG.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
