namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;

    /// <summary>
    /// Edits the printer, orientation, paper size, margins and print scale of a print document.
    /// OK writes them to the document's DefaultPageSettings and PrinterSettings; sizes are in
    /// hundredths of an inch.
    /// </summary>
    public class PrintSettingsForm : Form
    {
        /// <summary>
        /// The chosen print scale; the caller reads it after OK.
        /// </summary>
        public float scaledWidth;
        public float scaledHeight;
        private PrintDocument m_document;

        public PrintSettingsForm(PrintDocument document, float scaledWidth, float scaledHeight)
        {
            InitializeComponent();
            m_document = document;
            this.scaledWidth = scaledWidth;
            this.scaledHeight = scaledHeight;
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                cbPrinter.Items.Add(printer);
            }
            cbPrinter.SelectedItem = document.PrinterSettings.PrinterName;
            System.Drawing.Printing.PageSettings page = document.DefaultPageSettings;
            chkLandscape.Checked = page.Landscape;
            nudPageWidth.Value = page.PaperSize.Width;
            nudPageHeight.Value = page.PaperSize.Height;
            nudLeft.Value = page.Margins.Left;
            nudRight.Value = page.Margins.Right;
            nudTop.Value = page.Margins.Top;
            nudBottom.Value = page.Margins.Bottom;
            nudScaledWidth.Value = (decimal)scaledWidth;
            nudScaledHeight.Value = (decimal)scaledHeight;
            // The form reopens where it was last closed.
            if (Properties.RoamingPrintSettings.Default.SettingsFormX != 0 || Properties.RoamingPrintSettings.Default.SettingsFormY != 0)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.Location = new Point(Properties.RoamingPrintSettings.Default.SettingsFormX, Properties.RoamingPrintSettings.Default.SettingsFormY);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The printer is set first, so the page settings below are the ones that stay.
            if (cbPrinter.SelectedItem != null)
            {
                m_document.PrinterSettings.PrinterName = (string)cbPrinter.SelectedItem;
            }
            System.Drawing.Printing.PageSettings page = m_document.DefaultPageSettings;
            page.Landscape = chkLandscape.Checked;
            if ((int)nudPageWidth.Value != page.PaperSize.Width || (int)nudPageHeight.Value != page.PaperSize.Height)
            {
                page.PaperSize = new PaperSize("Custom", (int)nudPageWidth.Value, (int)nudPageHeight.Value);
            }
            page.Margins = new Margins((int)nudLeft.Value, (int)nudRight.Value, (int)nudTop.Value, (int)nudBottom.Value);
            scaledWidth = (float)nudScaledWidth.Value;
            scaledHeight = (float)nudScaledHeight.Value;
        }

        private void PrintSettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Properties.RoamingPrintSettings.Default.SettingsFormX = this.Location.X;
            Properties.RoamingPrintSettings.Default.SettingsFormY = this.Location.Y;
            Properties.RoamingPrintSettings.Default.Save();
        }

        private void InitializeComponent()
        {
            this.cbPrinter = new ComboBox();
            this.chkLandscape = new CheckBox();
            this.nudPageWidth = new NumericUpDown();
            this.nudPageHeight = new NumericUpDown();
            this.nudLeft = new NumericUpDown();
            this.nudRight = new NumericUpDown();
            this.nudTop = new NumericUpDown();
            this.nudBottom = new NumericUpDown();
            this.nudScaledWidth = new NumericUpDown();
            this.nudScaledHeight = new NumericUpDown();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            AddRow("Принтер", this.cbPrinter, "cbPrinter", 0);
            this.cbPrinter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPrinter.Width = 220;
            AddRow("", this.chkLandscape, "chkLandscape", 1);
            this.chkLandscape.Text = "Альбомная";
            AddRow("Ширина листа", this.nudPageWidth, "nudPageWidth", 2);
            AddRow("Высота листа", this.nudPageHeight, "nudPageHeight", 3);
            AddRow("Поле слева", this.nudLeft, "nudLeft", 4);
            AddRow("Поле справа", this.nudRight, "nudRight", 5);
            AddRow("Поле сверху", this.nudTop, "nudTop", 6);
            AddRow("Поле снизу", this.nudBottom, "nudBottom", 7);
            AddRow("Ширина масштаба", this.nudScaledWidth, "nudScaledWidth", 8);
            AddRow("Высота масштаба", this.nudScaledHeight, "nudScaledHeight", 9);
            this.nudPageWidth.Minimum = this.nudPageHeight.Minimum = 1;
            this.nudScaledWidth.Minimum = this.nudScaledHeight.Minimum = 1;
            // 
            // btnOk
            // 
            this.btnOk.Name = "btnOk";
            this.btnOk.Text = "OK";
            this.btnOk.Location = new Point(196, 290);
            this.btnOk.Size = new Size(75, 25);
            this.btnOk.TabIndex = 10;
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Отмена";
            this.btnCancel.Location = new Point(277, 290);
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            // 
            // PrintSettingsForm
            // 
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(364, 327);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "PrintSettingsForm";
            this.Text = "Параметры печати (сотые доли дюйма)";
            this.FormClosed += new FormClosedEventHandler(this.PrintSettingsForm_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Places a caption and its input control on one row of the form.
        /// </summary>
        private void AddRow(string caption, Control input, string name, int row)
        {
            NumericUpDown number = input as NumericUpDown;
            if (number != null)
            {
                number.Maximum = 100000;
                number.Width = 100;
            }
            input.Name = name;
            input.Location = new Point(132, 12 + row * 27);
            input.TabIndex = row;
            Label label = new Label();
            label.Text = caption;
            label.Location = new Point(12, 15 + row * 27);
            label.Size = new Size(118, 20);
            this.Controls.Add(label);
            this.Controls.Add(input);
        }

        private ComboBox cbPrinter;
        private CheckBox chkLandscape;
        private NumericUpDown nudPageWidth;
        private NumericUpDown nudPageHeight;
        private NumericUpDown nudLeft;
        private NumericUpDown nudRight;
        private NumericUpDown nudTop;
        private NumericUpDown nudBottom;
        private NumericUpDown nudScaledWidth;
        private NumericUpDown nudScaledHeight;
        private Button btnOk;
        private Button btnCancel;
    }
}
