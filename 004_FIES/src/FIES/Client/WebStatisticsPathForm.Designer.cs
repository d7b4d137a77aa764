namespace FIES.Client
{
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.WEB_STATISTICS_PATH")]
    partial class WebStatisticsPathForm
    {
        public WebStatisticsPathForm()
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
            this.IconDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameEnDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.NameRuDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.rolesList = new PriteTra.UI.FIESForms.PersiveMembershipControl();
            this.RouteDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.IconLabel = new System.Windows.Forms.Label();
            this.NameEnLabel = new System.Windows.Forms.Label();
            this.NameRuLabel = new System.Windows.Forms.Label();
            this.RouteLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // IconLabel
            // 
            this.IconLabel.Location = new System.Drawing.Point(12, 15);
            this.IconLabel.Name = "IconLabel";
            this.IconLabel.Size = new System.Drawing.Size(150, 17);
            this.IconLabel.Text = "Значок";
            // 
            // IconDbcTextBox
            // 
            this.IconDbcTextBox.Location = new System.Drawing.Point(170, 12);
            this.IconDbcTextBox.Name = "IconDbcTextBox";
            this.IconDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.IconDbcTextBox.TabIndex = 1;
            this.IconDbcTextBox.DataPath = "Icon";
            // 
            // NameEnLabel
            // 
            this.NameEnLabel.Location = new System.Drawing.Point(12, 42);
            this.NameEnLabel.Name = "NameEnLabel";
            this.NameEnLabel.Size = new System.Drawing.Size(150, 17);
            this.NameEnLabel.Text = "Наименование (англ.)";
            // 
            // NameEnDbcTextBox
            // 
            this.NameEnDbcTextBox.Location = new System.Drawing.Point(170, 39);
            this.NameEnDbcTextBox.Name = "NameEnDbcTextBox";
            this.NameEnDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameEnDbcTextBox.TabIndex = 3;
            this.NameEnDbcTextBox.DataPath = "NameEn";
            // 
            // NameRuLabel
            // 
            this.NameRuLabel.Location = new System.Drawing.Point(12, 69);
            this.NameRuLabel.Name = "NameRuLabel";
            this.NameRuLabel.Size = new System.Drawing.Size(150, 17);
            this.NameRuLabel.Text = "Наименование";
            // 
            // NameRuDbcTextBox
            // 
            this.NameRuDbcTextBox.Location = new System.Drawing.Point(170, 66);
            this.NameRuDbcTextBox.Name = "NameRuDbcTextBox";
            this.NameRuDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.NameRuDbcTextBox.TabIndex = 5;
            this.NameRuDbcTextBox.DataPath = "NameRu";
            // 
            // rolesList
            // 
            this.rolesList.Location = new System.Drawing.Point(12, 93);
            this.rolesList.Name = "rolesList";
            this.rolesList.Size = new System.Drawing.Size(468, 150);
            this.rolesList.TabIndex = 6;
            this.rolesList.DataPath = "WebStatisticsPathRoles";
            // 
            // RouteLabel
            // 
            this.RouteLabel.Location = new System.Drawing.Point(12, 250);
            this.RouteLabel.Name = "RouteLabel";
            this.RouteLabel.Size = new System.Drawing.Size(150, 17);
            this.RouteLabel.Text = "Маршрут";
            // 
            // RouteDbcTextBox
            // 
            this.RouteDbcTextBox.Location = new System.Drawing.Point(170, 247);
            this.RouteDbcTextBox.Name = "RouteDbcTextBox";
            this.RouteDbcTextBox.Size = new System.Drawing.Size(310, 23);
            this.RouteDbcTextBox.TabIndex = 8;
            this.RouteDbcTextBox.DataPath = "Route";
            // 
            // WebStatisticsPathForm
            // 
            this.ClientSize = new System.Drawing.Size(492, 320);
            this.Controls.Add(this.IconLabel);
            this.Controls.Add(this.IconDbcTextBox);
            this.Controls.Add(this.NameEnLabel);
            this.Controls.Add(this.NameEnDbcTextBox);
            this.Controls.Add(this.NameRuLabel);
            this.Controls.Add(this.NameRuDbcTextBox);
            this.Controls.Add(this.rolesList);
            this.Controls.Add(this.RouteLabel);
            this.Controls.Add(this.RouteDbcTextBox);
            this.Name = "WebStatisticsPathForm";
            this.Text = "Раздел веб-статистики";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
