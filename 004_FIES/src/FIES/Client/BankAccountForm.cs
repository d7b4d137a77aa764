namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.BANK_ACCOUNT")]
    partial class BankAccountForm
    {
        public BankAccountForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MoVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.BankVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.AccountNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PaymentSourceDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.MoLabel = new System.Windows.Forms.Label();
            this.BankLabel = new System.Windows.Forms.Label();
            this.AccountNumberLabel = new System.Windows.Forms.Label();
            this.PaymentSourceLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // MoLabel
            // 
            this.MoLabel.Location = new System.Drawing.Point(12, 15);
            this.MoLabel.Name = "MoLabel";
            this.MoLabel.Size = new System.Drawing.Size(150, 17);
            this.MoLabel.Text = "МО";
            // 
            // MoVCLibLinkBox
            // 
            this.MoVCLibLinkBox.Location = new System.Drawing.Point(170, 12);
            this.MoVCLibLinkBox.Name = "MoVCLibLinkBox";
            this.MoVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.MoVCLibLinkBox.TabIndex = 1;
            this.MoVCLibLinkBox.DataPath = "Mo";
            // 
            // BankLabel
            // 
            this.BankLabel.Location = new System.Drawing.Point(12, 42);
            this.BankLabel.Name = "BankLabel";
            this.BankLabel.Size = new System.Drawing.Size(150, 17);
            this.BankLabel.Text = "Банк";
            // 
            // BankVCLibLinkBox
            // 
            this.BankVCLibLinkBox.Location = new System.Drawing.Point(170, 39);
            this.BankVCLibLinkBox.Name = "BankVCLibLinkBox";
            this.BankVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.BankVCLibLinkBox.TabIndex = 3;
            this.BankVCLibLinkBox.DataPath = "Bank";
            // 
            // AccountNumberLabel
            // 
            this.AccountNumberLabel.Location = new System.Drawing.Point(12, 69);
            this.AccountNumberLabel.Name = "AccountNumberLabel";
            this.AccountNumberLabel.Size = new System.Drawing.Size(150, 17);
            this.AccountNumberLabel.Text = "Номер счёта";
            // 
            // AccountNumberDbcTextBox
            // 
            this.AccountNumberDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.AccountNumberDbcTextBox.Name = "AccountNumberDbcTextBox";
            this.AccountNumberDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.AccountNumberDbcTextBox.TabIndex = 5;
            this.AccountNumberDbcTextBox.DataPath = "AccountNumber";
            // 
            // PaymentSourceLabel
            // 
            this.PaymentSourceLabel.Location = new System.Drawing.Point(12, 96);
            this.PaymentSourceLabel.Name = "PaymentSourceLabel";
            this.PaymentSourceLabel.Size = new System.Drawing.Size(150, 17);
            this.PaymentSourceLabel.Text = "Источник оплаты";
            // 
            // PaymentSourceDbcComboBoxTbl
            // 
            this.PaymentSourceDbcComboBoxTbl.Location = new System.Drawing.Point(170, 93);
            this.PaymentSourceDbcComboBoxTbl.Name = "PaymentSourceDbcComboBoxTbl";
            this.PaymentSourceDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.PaymentSourceDbcComboBoxTbl.TabIndex = 7;
            this.PaymentSourceDbcComboBoxTbl.DataPath = "PaymentSource";
            // 
            // BankAccountForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 166);
            this.Controls.Add(this.MoLabel);
            this.Controls.Add(this.MoVCLibLinkBox);
            this.Controls.Add(this.BankLabel);
            this.Controls.Add(this.BankVCLibLinkBox);
            this.Controls.Add(this.AccountNumberLabel);
            this.Controls.Add(this.AccountNumberDbcTextBox);
            this.Controls.Add(this.PaymentSourceLabel);
            this.Controls.Add(this.PaymentSourceDbcComboBoxTbl);
            this.Name = "BankAccountForm";
            this.Text = "Расчётный счёт";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
