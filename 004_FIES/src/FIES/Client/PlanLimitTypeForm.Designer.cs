namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_LIMIT_TYPE")]
    partial class PlanLimitTypeForm
    {
        public PlanLimitTypeForm()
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
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dbcTextBox1 = new PriteTra.UI.DbcTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new DevExpress.XtraEditors.ColorEdit();
            this.ParamOrderVCLibNumBox = new PriteTra.UI.DbcNumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.aliasTextBox = new PriteTra.UI.DbcTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 15);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 1;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Текст ошибки";
            // 
            // dbcTextBox1
            // 
            this.dbcTextBox1.Location = new System.Drawing.Point(170, 39);
            this.dbcTextBox1.Name = "dbcTextBox1";
            this.dbcTextBox1.Size = new System.Drawing.Size(310, 23);
            this.dbcTextBox1.TabIndex = 3;
            this.dbcTextBox1.DataPath = "UserErrorText";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Цвет";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(170, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(310, 23);
            this.label3.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(150, 17);
            this.label4.Text = "Порядок";
            // 
            // ParamOrderVCLibNumBox
            // 
            this.ParamOrderVCLibNumBox.Location = new System.Drawing.Point(170, 93);
            this.ParamOrderVCLibNumBox.Name = "ParamOrderVCLibNumBox";
            this.ParamOrderVCLibNumBox.Size = new System.Drawing.Size(310, 23);
            this.ParamOrderVCLibNumBox.TabIndex = 7;
            this.ParamOrderVCLibNumBox.DataPath = "DisplayOrder";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 123);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "Псевдоним";
            // 
            // aliasTextBox
            // 
            this.aliasTextBox.Location = new System.Drawing.Point(170, 120);
            this.aliasTextBox.Name = "aliasTextBox";
            this.aliasTextBox.Size = new System.Drawing.Size(310, 23);
            this.aliasTextBox.TabIndex = 9;
            this.aliasTextBox.DataPath = "TypeAlias";
            // 
            // PlanLimitTypeForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 193);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dbcTextBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.ParamOrderVCLibNumBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.aliasTextBox);
            this.Name = "PlanLimitTypeForm";
            this.Text = "Тип лимита";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
