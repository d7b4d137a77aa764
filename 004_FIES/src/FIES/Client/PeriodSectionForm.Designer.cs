namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PERIOD_SECTION")]
    partial class PeriodSectionForm
    {
        public PeriodSectionForm()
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
            this.DateBeginVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.DateEndVCLibDateBox = new PriteTra.UI.VCLibDateBox();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PriorityFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.PeriodAliasDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.PeriodSectionVCLibLinkBox = new PriteTra.UI.VCLibLinkBox();
            this.PeriodSectionsDbcListView2 = new PriteTra.UI.DbcListView2();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.PeriodAliasLabel = new System.Windows.Forms.Label();
            this.PeriodSectionLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PeriodsBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
            this.SuspendLayout();
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 15);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(150, 17);
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(170, 12);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            this.DateBeginVCLibDateBox.DataPath = "DateBegin";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.Location = new System.Drawing.Point(12, 42);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(150, 17);
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(170, 39);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(310, 23);
            this.DateEndVCLibDateBox.TabIndex = 3;
            this.DateEndVCLibDateBox.DataPath = "DateEnd";
            // 
            // NameLabel
            // 
            this.NameLabel.Location = new System.Drawing.Point(12, 69);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(150, 17);
            this.NameLabel.Text = "Наименование";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameDbcTextBox.TabIndex = 5;
            this.NameDbcTextBox.DataPath = "Name";
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.Location = new System.Drawing.Point(12, 96);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(150, 17);
            this.PriorityLabel.Text = "Приоритет";
            // 
            // PriorityFIESNumBox
            // 
            this.PriorityFIESNumBox.Location = new System.Drawing.Point(170, 93);
            this.PriorityFIESNumBox.Name = "PriorityFIESNumBox";
            this.PriorityFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.PriorityFIESNumBox.TabIndex = 7;
            this.PriorityFIESNumBox.DataPath = "Priority";
            // 
            // PeriodAliasLabel
            // 
            this.PeriodAliasLabel.Location = new System.Drawing.Point(12, 123);
            this.PeriodAliasLabel.Name = "PeriodAliasLabel";
            this.PeriodAliasLabel.Size = new System.Drawing.Size(150, 17);
            this.PeriodAliasLabel.Text = "Псевдоним периода";
            // 
            // PeriodAliasDbcTextBox
            // 
            this.PeriodAliasDbcTextBox.Location = new System.Drawing.Point(170, 120);
            this.PeriodAliasDbcTextBox.Name = "PeriodAliasDbcTextBox";
            this.PeriodAliasDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.PeriodAliasDbcTextBox.TabIndex = 9;
            this.PeriodAliasDbcTextBox.DataPath = "PeriodAlias";
            // 
            // PeriodSectionLabel
            // 
            this.PeriodSectionLabel.Location = new System.Drawing.Point(12, 150);
            this.PeriodSectionLabel.Name = "PeriodSectionLabel";
            this.PeriodSectionLabel.Size = new System.Drawing.Size(150, 17);
            this.PeriodSectionLabel.Text = "Раздел периода";
            // 
            // PeriodSectionVCLibLinkBox
            // 
            this.PeriodSectionVCLibLinkBox.Location = new System.Drawing.Point(170, 147);
            this.PeriodSectionVCLibLinkBox.Name = "PeriodSectionVCLibLinkBox";
            this.PeriodSectionVCLibLinkBox.Size = new System.Drawing.Size(310, 23);
            this.PeriodSectionVCLibLinkBox.TabIndex = 11;
            this.PeriodSectionVCLibLinkBox.DataPath = "PeriodSection";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 177);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Разделы периода";
            // 
            // PeriodSectionsDbcListView2
            // 
            this.PeriodSectionsDbcListView2.Location = new System.Drawing.Point(12, 196);
            this.PeriodSectionsDbcListView2.Name = "PeriodSectionsDbcListView2";
            this.PeriodSectionsDbcListView2.Size = new System.Drawing.Size(468, 150);
            this.PeriodSectionsDbcListView2.TabIndex = 13;
            this.PeriodSectionsDbcListView2.DataPath = "PeriodSections";
            // 
            // PeriodsBitCheckedListBox
            // 
            this.PeriodsBitCheckedListBox.Location = new System.Drawing.Point(170, 350);
            this.PeriodsBitCheckedListBox.Name = "PeriodsBitCheckedListBox";
            this.PeriodsBitCheckedListBox.Size = new System.Drawing.Size(310, 80);
            this.PeriodsBitCheckedListBox.TabIndex = 14;
            this.PeriodsBitCheckedListBox.DataPath = "Periods";
            // 
            // PeriodSectionForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 480);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(this.PriorityLabel);
            this.Controls.Add(this.PriorityFIESNumBox);
            this.Controls.Add(this.PeriodAliasLabel);
            this.Controls.Add(this.PeriodAliasDbcTextBox);
            this.Controls.Add(this.PeriodSectionLabel);
            this.Controls.Add(this.PeriodSectionVCLibLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.PeriodSectionsDbcListView2);
            this.Controls.Add(this.PeriodsBitCheckedListBox);
            this.Name = "PeriodSectionForm";
            this.Text = "Раздел периода";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
