namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.SMO_COEF_GROUP")]
    partial class SmoCoefGroupForm
    {
        public SmoCoefGroupForm()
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
            this.label1 = new System.Windows.Forms.Label();
            this.commentTextBox = new PriteTra.UI.DbcTextBox();
            this.moLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.DUVEDLabel = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.del_button = new System.Windows.Forms.Button();
            this.addAny_button = new System.Windows.Forms.Button();
            this.fillYearBtn = new System.Windows.Forms.Button();
            this.createBtn = new System.Windows.Forms.Button();
            this.SmoItemsDbcDataGridView = new FIES.Client.DbcDataGridView();
            this.clearSortbutton = new System.Windows.Forms.Button();
            this.datestartDateBox = new PriteTra.UI.VCLibDateBox();
            this.yearLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label8 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 17);
            this.label1.Text = "Комментарий";
            // 
            // commentTextBox
            // 
            this.commentTextBox.Location = new System.Drawing.Point(170, 12);
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Size = new System.Drawing.Size(310, 23);
            this.commentTextBox.TabIndex = 1;
            this.commentTextBox.DataPath = "Comment";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 42);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "МО";
            // 
            // moLinkBox
            // 
            this.moLinkBox.Location = new System.Drawing.Point(170, 39);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(310, 23);
            this.moLinkBox.TabIndex = 3;
            this.moLinkBox.DataPath = "Mo";
            // 
            // DUVEDLabel
            // 
            this.DUVEDLabel.Location = new System.Drawing.Point(12, 69);
            this.DUVEDLabel.Name = "DUVEDLabel";
            this.DUVEDLabel.Size = new System.Drawing.Size(150, 17);
            this.DUVEDLabel.Text = "Значения по месяцам";
            // 
            // SmoItemsDbcDataGridView
            // 
            this.SmoItemsDbcDataGridView.Location = new System.Drawing.Point(12, 88);
            this.SmoItemsDbcDataGridView.Name = "SmoItemsDbcDataGridView";
            this.SmoItemsDbcDataGridView.Size = new System.Drawing.Size(468, 150);
            this.SmoItemsDbcDataGridView.TabIndex = 5;
            this.SmoItemsDbcDataGridView.DataPath = "SmoCoefMonthValues";
            this.SmoItemsDbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "JanuaryColumn", HeaderText = "Январь", DataPropertyName = "January" });
            this.SmoItemsDbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "FebruaryColumn", HeaderText = "Февраль", DataPropertyName = "February" });
            this.SmoItemsDbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "MarchColumn", HeaderText = "Март", DataPropertyName = "March" });
            this.SmoItemsDbcDataGridView.Columns.Add(new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "AprilColumn", HeaderText = "Апрель", DataPropertyName = "April" });
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 17);
            this.label8.Text = "Дата начала";
            // 
            // datestartDateBox
            // 
            this.datestartDateBox.Location = new System.Drawing.Point(170, 242);
            this.datestartDateBox.Name = "datestartDateBox";
            this.datestartDateBox.Size = new System.Drawing.Size(310, 23);
            this.datestartDateBox.TabIndex = 7;
            this.datestartDateBox.DataPath = "DateStart";
            // 
            // yearLinkBox
            // 
            this.yearLinkBox.Location = new System.Drawing.Point(170, 269);
            this.yearLinkBox.Name = "yearLinkBox";
            this.yearLinkBox.Size = new System.Drawing.Size(310, 23);
            this.yearLinkBox.TabIndex = 8;
            this.yearLinkBox.DataPath = "PlanPeriod";
            // 
            // del_button
            // 
            this.del_button.Location = new System.Drawing.Point(12, 296);
            this.del_button.Name = "del_button";
            this.del_button.Size = new System.Drawing.Size(150, 23);
            this.del_button.Text = "Удалить";
            this.del_button.TabIndex = 9;
            // 
            // addAny_button
            // 
            this.addAny_button.Location = new System.Drawing.Point(168, 296);
            this.addAny_button.Name = "addAny_button";
            this.addAny_button.Size = new System.Drawing.Size(150, 23);
            this.addAny_button.Text = "Добавить";
            this.addAny_button.TabIndex = 10;
            // 
            // fillYearBtn
            // 
            this.fillYearBtn.Location = new System.Drawing.Point(324, 296);
            this.fillYearBtn.Name = "fillYearBtn";
            this.fillYearBtn.Size = new System.Drawing.Size(150, 23);
            this.fillYearBtn.Text = "Заполнить год";
            this.fillYearBtn.TabIndex = 11;
            // 
            // createBtn
            // 
            this.createBtn.Location = new System.Drawing.Point(480, 296);
            this.createBtn.Name = "createBtn";
            this.createBtn.Size = new System.Drawing.Size(150, 23);
            this.createBtn.Text = "Создать";
            this.createBtn.TabIndex = 12;
            // 
            // clearSortbutton
            // 
            this.clearSortbutton.Location = new System.Drawing.Point(636, 296);
            this.clearSortbutton.Name = "clearSortbutton";
            this.clearSortbutton.Size = new System.Drawing.Size(150, 23);
            this.clearSortbutton.Text = "Сбросить сортировку";
            this.clearSortbutton.TabIndex = 13;
            // 
            // SmoCoefGroupForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 369);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.commentTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.moLinkBox);
            this.Controls.Add(this.DUVEDLabel);
            this.Controls.Add(this.SmoItemsDbcDataGridView);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.datestartDateBox);
            this.Controls.Add(this.yearLinkBox);
            this.Controls.Add(this.del_button);
            this.Controls.Add(this.addAny_button);
            this.Controls.Add(this.fillYearBtn);
            this.Controls.Add(this.createBtn);
            this.Controls.Add(this.clearSortbutton);
            this.Name = "SmoCoefGroupForm";
            this.Text = "Группа коэффициентов СМО";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
