namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.KOSGU")]
    partial class KosguForm
    {
        public KosguForm()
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
            this.CodeDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.EditDateVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.KosguGroupDbcLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.KosguArticleDbcLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.KosguSubArticleDbcLinkBox = new PriteTra.UI.DbcLinkBox2();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.EditDateLabel = new System.Windows.Forms.Label();
            this.KosguGroupLabel = new System.Windows.Forms.Label();
            this.KosguArticleLabel = new System.Windows.Forms.Label();
            this.KosguSubArticleLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.RequirePayListDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.SuspendLayout();
            // 
            // CodeLabel
            // 
            this.CodeLabel.Location = new System.Drawing.Point(12, 15);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(150, 17);
            this.CodeLabel.Text = "Код";
            // 
            // CodeDbcTextBox
            // 
            this.CodeDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.CodeDbcTextBox.Name = "CodeDbcTextBox";
            this.CodeDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.CodeDbcTextBox.TabIndex = 1;
            this.CodeDbcTextBox.DataPath = "Code";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 42);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 3;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 69);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(170, 66);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateBeginVCLibDateBox.TabIndex = 5;
            this.DateBeginVCLibDateBox.DataPath = "DateBegin";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.Location = new System.Drawing.Point(12, 96);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(150, 17);
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(170, 93);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateEndVCLibDateBox.TabIndex = 7;
            this.DateEndVCLibDateBox.DataPath = "DateEnd";
            // 
            // EditDateLabel
            // 
            this.EditDateLabel.Location = new System.Drawing.Point(12, 123);
            this.EditDateLabel.Name = "EditDateLabel";
            this.EditDateLabel.Size = new System.Drawing.Size(150, 17);
            this.EditDateLabel.Text = "Дата изменения";
            // 
            // EditDateVCLibDateBox
            // 
            this.EditDateVCLibDateBox.Location = new System.Drawing.Point(170, 120);
            this.EditDateVCLibDateBox.Name = "EditDateVCLibDateBox";
            this.EditDateVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.EditDateVCLibDateBox.TabIndex = 9;
            this.EditDateVCLibDateBox.DataPath = "EditDate";
            // 
            // KosguGroupLabel
            // 
            this.KosguGroupLabel.Location = new System.Drawing.Point(12, 150);
            this.KosguGroupLabel.Name = "KosguGroupLabel";
            this.KosguGroupLabel.Size = new System.Drawing.Size(150, 17);
            this.KosguGroupLabel.Text = "Группа КОСГУ";
            // 
            // KosguGroupDbcLinkBox
            // 
            this.KosguGroupDbcLinkBox.Location = new System.Drawing.Point(170, 147);
            this.KosguGroupDbcLinkBox.Name = "KosguGroupDbcLinkBox";
            this.KosguGroupDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.KosguGroupDbcLinkBox.TabIndex = 11;
            this.KosguGroupDbcLinkBox.DataPath = "KosguGroup";
            // 
            // KosguArticleLabel
            // 
            this.KosguArticleLabel.Location = new System.Drawing.Point(12, 177);
            this.KosguArticleLabel.Name = "KosguArticleLabel";
            this.KosguArticleLabel.Size = new System.Drawing.Size(150, 17);
            this.KosguArticleLabel.Text = "Статья КОСГУ";
            // 
            // KosguArticleDbcLinkBox
            // 
            this.KosguArticleDbcLinkBox.Location = new System.Drawing.Point(170, 174);
            this.KosguArticleDbcLinkBox.Name = "KosguArticleDbcLinkBox";
            this.KosguArticleDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.KosguArticleDbcLinkBox.TabIndex = 13;
            this.KosguArticleDbcLinkBox.DataPath = "KosguArticle";
            // 
            // KosguSubArticleLabel
            // 
            this.KosguSubArticleLabel.Location = new System.Drawing.Point(12, 204);
            this.KosguSubArticleLabel.Name = "KosguSubArticleLabel";
            this.KosguSubArticleLabel.Size = new System.Drawing.Size(150, 17);
            this.KosguSubArticleLabel.Text = "Подстатья КОСГУ";
            // 
            // KosguSubArticleDbcLinkBox
            // 
            this.KosguSubArticleDbcLinkBox.Location = new System.Drawing.Point(170, 201);
            this.KosguSubArticleDbcLinkBox.Name = "KosguSubArticleDbcLinkBox";
            this.KosguSubArticleDbcLinkBox.Size = new System.Drawing.Size(310, 23);
            this.KosguSubArticleDbcLinkBox.TabIndex = 15;
            this.KosguSubArticleDbcLinkBox.DataPath = "KosguSubArticle";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Требуется ведомость";
            // 
            // RequirePayListDbcComboBox
            // 
            this.RequirePayListDbcComboBox.Location = new System.Drawing.Point(170, 228);
            this.RequirePayListDbcComboBox.Name = "RequirePayListDbcComboBox";
            this.RequirePayListDbcComboBox.Size = new System.Drawing.Size(310, 23);
            this.RequirePayListDbcComboBox.TabIndex = 17;
            this.RequirePayListDbcComboBox.DataPath = "RequirePayList";
            // 
            // KosguForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 301);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.CodeDbcTextBox);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.EditDateLabel);
            this.Controls.Add(this.EditDateVCLibDateBox);
            this.Controls.Add(this.KosguGroupLabel);
            this.Controls.Add(this.KosguGroupDbcLinkBox);
            this.Controls.Add(this.KosguArticleLabel);
            this.Controls.Add(this.KosguArticleDbcLinkBox);
            this.Controls.Add(this.KosguSubArticleLabel);
            this.Controls.Add(this.KosguSubArticleDbcLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RequirePayListDbcComboBox);
            this.Name = "KosguForm";
            this.Text = "КОСГУ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
