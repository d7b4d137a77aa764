namespace FIES.Client.DataForms.Financial_Forms {
    partial class TpFinTariffGrid {
        public TpFinTariffGrid() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.periodLb = new PriteTra.UI.LinkBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.showAllBtn = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView();
            this.categoryBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.tariffBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.volumeBand = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.label1.Text = "Период";
            // 
            // periodLb
            // 
            this.periodLb.Location = new System.Drawing.Point(72, 9);
            this.periodLb.Name = "periodLb";
            this.periodLb.Size = new System.Drawing.Size(220, 23);
            this.periodLb.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(304, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 17);
            this.label2.Text = "Дата";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(348, 9);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(120, 23);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // showAllBtn
            // 
            this.showAllBtn.Location = new System.Drawing.Point(480, 8);
            this.showAllBtn.Name = "showAllBtn";
            this.showAllBtn.Size = new System.Drawing.Size(110, 25);
            this.showAllBtn.TabIndex = 2;
            this.showAllBtn.Text = "Показать все";
            this.showAllBtn.UseVisualStyleBackColor = true;
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(596, 8);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(110, 25);
            this.printButton.TabIndex = 3;
            this.printButton.Text = "Печать";
            this.printButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.periodLb);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.showAllBtn);
            this.panel1.Controls.Add(this.printButton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 41);
            this.panel1.TabIndex = 0;
            // 
            // categoryBand
            // 
            this.categoryBand.Caption = "Категория";
            // 
            // tariffBand
            // 
            this.tariffBand.Caption = "Тариф";
            // 
            // volumeBand
            // 
            this.volumeBand.Caption = "Объём";
            // 
            // mainGridView
            // 
            this.mainGridView.Bands.Add(this.categoryBand);
            this.mainGridView.Bands.Add(this.tariffBand);
            this.mainGridView.Bands.Add(this.volumeBand);
            this.mainGridView.GridControl = this.gctrl;
            // 
            // gctrl
            // 
            this.gctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctrl.Name = "gctrl";
            this.gctrl.TabIndex = 1;
            this.gctrl.View = System.Windows.Forms.View.Details;
            // 
            // TpFinTariffGrid
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gctrl);
            this.Controls.Add(this.panel1);
            this.Name = "TpFinTariffGrid";
            this.Text = "Тарифное меню";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
