namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PAYMENT_ORDER")]
    partial class PaymentOrderForm
    {
        public PaymentOrderForm()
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
            this.OrderDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.NumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PaymentReceiverDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PaymentSumFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PurposeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.ContractDetailsDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.OrderDateLabel = new System.Windows.Forms.Label();
            this.NumberLabel = new System.Windows.Forms.Label();
            this.PaymentReceiverLabel = new System.Windows.Forms.Label();
            this.PaymentSumLabel = new System.Windows.Forms.Label();
            this.PurposeLabel = new System.Windows.Forms.Label();
            this.ContractDetailsLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // OrderDateLabel
            // 
            this.OrderDateLabel.Location = new System.Drawing.Point(12, 15);
            this.OrderDateLabel.Name = "OrderDateLabel";
            this.OrderDateLabel.Size = new System.Drawing.Size(150, 17);
            this.OrderDateLabel.Text = "Дата поручения";
            // 
            // OrderDateVCLibDateBox
            // 
            this.OrderDateVCLibDateBox.Location = new System.Drawing.Point(170, 12);
            this.OrderDateVCLibDateBox.Name = "OrderDateVCLibDateBox";
            this.OrderDateVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.OrderDateVCLibDateBox.TabIndex = 1;
            this.OrderDateVCLibDateBox.DataPath = "OrderDate";
            // 
            // NumberLabel
            // 
            this.NumberLabel.Location = new System.Drawing.Point(12, 42);
            this.NumberLabel.Name = "NumberLabel";
            this.NumberLabel.Size = new System.Drawing.Size(150, 17);
            this.NumberLabel.Text = "Номер";
            // 
            // NumberDbcTextBox
            // 
            this.NumberDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.NumberDbcTextBox.Name = "NumberDbcTextBox";
            this.NumberDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NumberDbcTextBox.TabIndex = 3;
            this.NumberDbcTextBox.DataPath = "Number";
            // 
            // PaymentReceiverLabel
            // 
            this.PaymentReceiverLabel.Location = new System.Drawing.Point(12, 69);
            this.PaymentReceiverLabel.Name = "PaymentReceiverLabel";
            this.PaymentReceiverLabel.Size = new System.Drawing.Size(150, 17);
            this.PaymentReceiverLabel.Text = "Получатель";
            // 
            // PaymentReceiverDbcTextBox
            // 
            this.PaymentReceiverDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.PaymentReceiverDbcTextBox.Name = "PaymentReceiverDbcTextBox";
            this.PaymentReceiverDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PaymentReceiverDbcTextBox.TabIndex = 5;
            this.PaymentReceiverDbcTextBox.DataPath = "PaymentReceiver";
            // 
            // PaymentSumLabel
            // 
            this.PaymentSumLabel.Location = new System.Drawing.Point(12, 96);
            this.PaymentSumLabel.Name = "PaymentSumLabel";
            this.PaymentSumLabel.Size = new System.Drawing.Size(150, 17);
            this.PaymentSumLabel.Text = "Сумма";
            // 
            // PaymentSumFIESNumBox
            // 
            this.PaymentSumFIESNumBox.Location = new System.Drawing.Point(170, 93);
            this.PaymentSumFIESNumBox.Name = "PaymentSumFIESNumBox";
            this.PaymentSumFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PaymentSumFIESNumBox.TabIndex = 7;
            this.PaymentSumFIESNumBox.DataPath = "PaymentSum";
            // 
            // PurposeLabel
            // 
            this.PurposeLabel.Location = new System.Drawing.Point(12, 123);
            this.PurposeLabel.Name = "PurposeLabel";
            this.PurposeLabel.Size = new System.Drawing.Size(150, 17);
            this.PurposeLabel.Text = "Назначение";
            // 
            // PurposeDbcTextBox
            // 
            this.PurposeDbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.PurposeDbcTextBox.Name = "PurposeDbcTextBox";
            this.PurposeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PurposeDbcTextBox.TabIndex = 9;
            this.PurposeDbcTextBox.DataPath = "Purpose";
            // 
            // ContractDetailsLabel
            // 
            this.ContractDetailsLabel.Location = new System.Drawing.Point(12, 150);
            this.ContractDetailsLabel.Name = "ContractDetailsLabel";
            this.ContractDetailsLabel.Size = new System.Drawing.Size(150, 17);
            this.ContractDetailsLabel.Text = "Реквизиты договора";
            // 
            // ContractDetailsDbcTextBox
            // 
            this.ContractDetailsDbcTextBox.Location = new System.Drawing.Point(170, 147);
            this.ContractDetailsDbcTextBox.Name = "ContractDetailsDbcTextBox";
            this.ContractDetailsDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.ContractDetailsDbcTextBox.TabIndex = 11;
            this.ContractDetailsDbcTextBox.DataPath = "ContractDetails";
            // 
            // PaymentOrderForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 220);
            this.Controls.Add(this.OrderDateLabel);
            this.Controls.Add(this.OrderDateVCLibDateBox);
            this.Controls.Add(this.NumberLabel);
            this.Controls.Add(this.NumberDbcTextBox);
            this.Controls.Add(this.PaymentReceiverLabel);
            this.Controls.Add(this.PaymentReceiverDbcTextBox);
            this.Controls.Add(this.PaymentSumLabel);
            this.Controls.Add(this.PaymentSumFIESNumBox);
            this.Controls.Add(this.PurposeLabel);
            this.Controls.Add(this.PurposeDbcTextBox);
            this.Controls.Add(this.ContractDetailsLabel);
            this.Controls.Add(this.ContractDetailsDbcTextBox);
            this.Name = "PaymentOrderForm";
            this.Text = "Платёжное поручение";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
