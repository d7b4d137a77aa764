namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.COEFFICIENT")]
    partial class CoefficientForm
    {
        public CoefficientForm()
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.NameLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.CoefficientTypeLabel = new System.Windows.Forms.Label();
            this.typeDbcComboBoxTbl = new PriteTra.UI.DbcComboBoxTbl();
            this.CoefficientValueLabel = new System.Windows.Forms.Label();
            this.CoefficientValueFIESNumBox = new PriteTra.UI.FIESNumBox();
            this.label2 = new System.Windows.Forms.Label();
            this.percentNumBox2 = new PriteTra.UI.FIESNumBox();
            this.label3 = new System.Windows.Forms.Label();
            this.roundingNumberNumBox3 = new PriteTra.UI.FIESNumBox();
            this.D_BEGINLabel = new System.Windows.Forms.Label();
            this.D_BEGINIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.D_ENDLabel = new System.Windows.Forms.Label();
            this.D_ENDIESDateBox3 = new PriteTra.UI.VCLibDateBox();
            this.label5 = new System.Windows.Forms.Label();
            this.MOLinkBox1 = new PriteTra.UI.VCLibLinkBox();
            this.label6 = new System.Windows.Forms.Label();
            this.calcTypedbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.IsCalcCheckBox = new PriteTra.UI.DbcCheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.statsDbcBitCheckedListBox = new PriteTra.UI.DbcBitCheckedListBox();
            this.statViewlinkLabel = new System.Windows.Forms.LinkLabel();
            this.tariffbutton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.conditionFilter = new PriteTra.UIControls.Filter.DbcFilterEditor();
            this.coefsListView = new PriteTra.UI.ObjectsListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.addButton = new System.Windows.Forms.Button();
            this.dellButton = new System.Windows.Forms.Button();
            this.upButton = new System.Windows.Forms.Button();
            this.downButton = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Text = "Коэффициент";
            this.tabPage1.UseVisualStyleBackColor = true;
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
            this.tabPage1.Controls.Add(this.NameLabel);
            this.tabPage1.Controls.Add(this.NameDbcTextBox);
            // 
            // CoefficientTypeLabel
            // 
            this.CoefficientTypeLabel.Location = new System.Drawing.Point(12, 42);
            this.CoefficientTypeLabel.Name = "CoefficientTypeLabel";
            this.CoefficientTypeLabel.Size = new System.Drawing.Size(150, 17);
            this.CoefficientTypeLabel.Text = "Тип коэффициента";
            // 
            // typeDbcComboBoxTbl
            // 
            this.typeDbcComboBoxTbl.Location = new System.Drawing.Point(170, 39);
            this.typeDbcComboBoxTbl.Name = "typeDbcComboBoxTbl";
            this.typeDbcComboBoxTbl.Size = new System.Drawing.Size(310, 23);
            this.typeDbcComboBoxTbl.TabIndex = 3;
            this.typeDbcComboBoxTbl.DataPath = "CoefficientType";
            this.tabPage1.Controls.Add(this.CoefficientTypeLabel);
            this.tabPage1.Controls.Add(this.typeDbcComboBoxTbl);
            // 
            // CoefficientValueLabel
            // 
            this.CoefficientValueLabel.Location = new System.Drawing.Point(12, 69);
            this.CoefficientValueLabel.Name = "CoefficientValueLabel";
            this.CoefficientValueLabel.Size = new System.Drawing.Size(150, 17);
            this.CoefficientValueLabel.Text = "Значение";
            // 
            // CoefficientValueFIESNumBox
            // 
            this.CoefficientValueFIESNumBox.Location = new System.Drawing.Point(170, 66);
            this.CoefficientValueFIESNumBox.Name = "CoefficientValueFIESNumBox";
            this.CoefficientValueFIESNumBox.Size = new System.Drawing.Size(310, 23);
            this.CoefficientValueFIESNumBox.TabIndex = 5;
            this.CoefficientValueFIESNumBox.DataPath = "CoefficientValue";
            this.tabPage1.Controls.Add(this.CoefficientValueLabel);
            this.tabPage1.Controls.Add(this.CoefficientValueFIESNumBox);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(150, 17);
            this.label2.Text = "Процент";
            // 
            // percentNumBox2
            // 
            this.percentNumBox2.Location = new System.Drawing.Point(170, 93);
            this.percentNumBox2.Name = "percentNumBox2";
            this.percentNumBox2.Size = new System.Drawing.Size(310, 23);
            this.percentNumBox2.TabIndex = 7;
            this.percentNumBox2.DataPath = "PercentValue";
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.percentNumBox2);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 17);
            this.label3.Text = "Округление";
            // 
            // roundingNumberNumBox3
            // 
            this.roundingNumberNumBox3.Location = new System.Drawing.Point(170, 120);
            this.roundingNumberNumBox3.Name = "roundingNumberNumBox3";
            this.roundingNumberNumBox3.Size = new System.Drawing.Size(310, 23);
            this.roundingNumberNumBox3.TabIndex = 9;
            this.roundingNumberNumBox3.DataPath = "RoundingAmount";
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.roundingNumberNumBox3);
            // 
            // D_BEGINLabel
            // 
            this.D_BEGINLabel.Location = new System.Drawing.Point(12, 150);
            this.D_BEGINLabel.Name = "D_BEGINLabel";
            this.D_BEGINLabel.Size = new System.Drawing.Size(150, 17);
            this.D_BEGINLabel.Text = "Дата начала";
            // 
            // D_BEGINIESDateBox3
            // 
            this.D_BEGINIESDateBox3.Location = new System.Drawing.Point(170, 147);
            this.D_BEGINIESDateBox3.Name = "D_BEGINIESDateBox3";
            this.D_BEGINIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_BEGINIESDateBox3.TabIndex = 11;
            this.D_BEGINIESDateBox3.DataPath = "DateBegin";
            this.tabPage1.Controls.Add(this.D_BEGINLabel);
            this.tabPage1.Controls.Add(this.D_BEGINIESDateBox3);
            // 
            // D_ENDLabel
            // 
            this.D_ENDLabel.Location = new System.Drawing.Point(12, 177);
            this.D_ENDLabel.Name = "D_ENDLabel";
            this.D_ENDLabel.Size = new System.Drawing.Size(150, 17);
            this.D_ENDLabel.Text = "Дата окончания";
            // 
            // D_ENDIESDateBox3
            // 
            this.D_ENDIESDateBox3.Location = new System.Drawing.Point(170, 174);
            this.D_ENDIESDateBox3.Name = "D_ENDIESDateBox3";
            this.D_ENDIESDateBox3.Size = new System.Drawing.Size(310, 23);
            this.D_ENDIESDateBox3.TabIndex = 13;
            this.D_ENDIESDateBox3.DataPath = "DateEnd";
            this.tabPage1.Controls.Add(this.D_ENDLabel);
            this.tabPage1.Controls.Add(this.D_ENDIESDateBox3);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 204);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 17);
            this.label5.Text = "МО";
            // 
            // MOLinkBox1
            // 
            this.MOLinkBox1.Location = new System.Drawing.Point(170, 201);
            this.MOLinkBox1.Name = "MOLinkBox1";
            this.MOLinkBox1.Size = new System.Drawing.Size(310, 23);
            this.MOLinkBox1.TabIndex = 15;
            this.MOLinkBox1.DataPath = "Mo";
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.MOLinkBox1);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 231);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 17);
            this.label6.Text = "Способ расчёта";
            // 
            // calcTypedbcComboBox
            // 
            this.calcTypedbcComboBox.Location = new System.Drawing.Point(170, 228);
            this.calcTypedbcComboBox.Name = "calcTypedbcComboBox";
            this.calcTypedbcComboBox.Size = new System.Drawing.Size(310, 23);
            this.calcTypedbcComboBox.TabIndex = 17;
            this.calcTypedbcComboBox.DataPath = "CalcType";
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.calcTypedbcComboBox);
            // 
            // IsCalcCheckBox
            // 
            this.IsCalcCheckBox.Location = new System.Drawing.Point(170, 255);
            this.IsCalcCheckBox.Name = "IsCalcCheckBox";
            this.IsCalcCheckBox.Size = new System.Drawing.Size(310, 20);
            this.IsCalcCheckBox.TabIndex = 19;
            this.IsCalcCheckBox.Text = "Рассчитывается";
            this.IsCalcCheckBox.DataPath = "IsCalc";
            this.tabPage1.Controls.Add(this.IsCalcCheckBox);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 285);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 17);
            this.label7.Text = "Уровни статистики";
            // 
            // statsDbcBitCheckedListBox
            // 
            this.statsDbcBitCheckedListBox.Location = new System.Drawing.Point(170, 282);
            this.statsDbcBitCheckedListBox.Name = "statsDbcBitCheckedListBox";
            this.statsDbcBitCheckedListBox.Size = new System.Drawing.Size(310, 64);
            this.statsDbcBitCheckedListBox.TabIndex = 20;
            this.statsDbcBitCheckedListBox.DataPath = "StatGroupLevels";
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.statsDbcBitCheckedListBox);
            // 
            // statViewlinkLabel
            // 
            this.statViewlinkLabel.Location = new System.Drawing.Point(170, 352);
            this.statViewlinkLabel.Name = "statViewlinkLabel";
            this.statViewlinkLabel.Size = new System.Drawing.Size(150, 17);
            this.statViewlinkLabel.TabIndex = 21;
            this.statViewlinkLabel.TabStop = true;
            this.statViewlinkLabel.Text = "Статистика";
            // 
            // tariffbutton
            // 
            this.tariffbutton.Location = new System.Drawing.Point(330, 349);
            this.tariffbutton.Name = "tariffbutton";
            this.tariffbutton.Size = new System.Drawing.Size(150, 23);
            this.tariffbutton.TabIndex = 22;
            this.tariffbutton.Text = "Тарифы";
            this.tariffbutton.UseVisualStyleBackColor = true;
            this.tabPage1.Controls.Add(this.statViewlinkLabel);
            this.tabPage1.Controls.Add(this.tariffbutton);
            // 
            // tabPage2
            // 
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Text = "Условия";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(150, 17);
            this.label9.Text = "Условие";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(170, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(310, 23);
            this.textBox1.TabIndex = 1;
            // 
            // conditionFilter
            // 
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Location = new System.Drawing.Point(170, 39);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Name = "conditionFilter";
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).Size = new System.Drawing.Size(310, 60);
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).TabIndex = 2;
            ((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter).DataPath = "CustomLexem";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Tag = "Name";
            this.columnHeader1.Text = "Наименование";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Tag = "Condition";
            this.columnHeader19.Text = "Условие";
            this.columnHeader19.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Tag = "CoefficientValue";
            this.columnHeader2.Text = "Значение";
            this.columnHeader2.Width = 88;
            // 
            // coefsListView
            // 
            this.coefsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader19,
            this.columnHeader2});
            this.coefsListView.Location = new System.Drawing.Point(12, 105);
            this.coefsListView.Name = "coefsListView";
            this.coefsListView.Size = new System.Drawing.Size(468, 200);
            this.coefsListView.TabIndex = 3;
            this.coefsListView.DataPath = "CoefficientSubitems";
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(12, 311);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(110, 23);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "Добавить";
            this.addButton.UseVisualStyleBackColor = true;
            // 
            // dellButton
            // 
            this.dellButton.Location = new System.Drawing.Point(131, 311);
            this.dellButton.Name = "dellButton";
            this.dellButton.Size = new System.Drawing.Size(110, 23);
            this.dellButton.TabIndex = 5;
            this.dellButton.Text = "Удалить";
            this.dellButton.UseVisualStyleBackColor = true;
            // 
            // upButton
            // 
            this.upButton.Location = new System.Drawing.Point(250, 311);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(110, 23);
            this.upButton.TabIndex = 6;
            this.upButton.Text = "Вверх";
            this.upButton.UseVisualStyleBackColor = true;
            // 
            // downButton
            // 
            this.downButton.Location = new System.Drawing.Point(369, 311);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(110, 23);
            this.downButton.TabIndex = 7;
            this.downButton.Text = "Вниз";
            this.downButton.UseVisualStyleBackColor = true;
            this.tabPage2.Controls.Add(this.label9);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add((PriteTra.UIControls.Filter.DbcFilterEditor)this.conditionFilter);
            this.tabPage2.Controls.Add(this.coefsListView);
            this.tabPage2.Controls.Add(this.addButton);
            this.tabPage2.Controls.Add(this.dellButton);
            this.tabPage2.Controls.Add(this.upButton);
            this.tabPage2.Controls.Add(this.downButton);
            // 
            // CoefficientForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.tabControl1);
            this.Name = "CoefficientForm";
            this.Text = "Коэффициент";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
