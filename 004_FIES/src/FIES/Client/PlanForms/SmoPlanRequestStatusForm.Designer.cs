using System;
using System.Collections.Generic;
using System.Linq;
using EntityFactories;
using FIES.Client.CustomClasses;
using PlanItem = FiesPlanItems.PathSegments;
using PlanValue = PlanValues.PlanValue;

namespace FIES.Client.PlanForms
{
    /// <summary>
    /// An insurer's status of a plan request (FIES.SMO_PLAN_REQUEST_STATUS): the request's card
    /// through its link, the status the insurer gives it (apply, unlock) and the request's values.
    /// </summary>
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.SMO_PLAN_REQUEST_STATUS")]
    partial class SmoPlanRequestStatusForm
    {
        public SmoPlanRequestStatusForm()
        {
            InitializeComponent();
            applyStripButton.Click += (sender, e) => SetStatus(BasePlanRequestForm.StatusApplied);
            unlockStripButton.Click += (sender, e) => SetStatus(BasePlanRequestForm.StatusOnReview);
        }

        public override string StatusString
        {
            get { return "Вы находитесь в форме статуса заявки для СМО"; }
        }

        public override void LoadRecord(EntityRecord record)
        {
            base.LoadRecord(record);
            RefreshValues();
        }

        /// <summary>Shows the values of the request's items, a column a parameter.</summary>
        private void RefreshValues()
        {
            _metadata = new PlanMetadata();
            var request = currentInfo == null ? null : currentInfo.GetFields()["PlanRequest"].Value as PlanRequests.PlanRequestEntity;
            var items = request == null ? new List<PlanItem>() : request.GetPlanItems().Cast<PlanItem>().ToList();
            foreach (PlanItem item in items)
                foreach (PlanValue value in item.PlanValues)
                    if (value.GetPlanParameter() != null)
                        _metadata.AddParameter(value.GetPlanParameter());
            Type rowType = ProxyGenerator.CreateType<PlanRequestRow>(_metadata, "FIES.Client.PlanForms.PlanRequestRowSmo");
            var rows = new List<object>();
            foreach (PlanItem item in items)
            {
                var row = (PlanRequestRow)Activator.CreateInstance(rowType);
                row.Metadata = _metadata;
                row.PlanItem = item;
                rows.Add(row);
            }
            PlanValueSmosView.SetData(_metadata, rows);
        }

        /// <summary>Gives the request the insurer's status; it is saved with OK.</summary>
        private void SetStatus(int status)
        {
            if (currentInfo == null)
                return;
            dbcControllers.WriteValues();
            currentInfo.GetFields()["Status"].SetValue(status);
            RefreshData();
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.filterPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.CustomControlsPanel = new System.Windows.Forms.Panel();
            this.DbcControlsPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.descrTextBox = new PriteTra.UI.DbcTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.moLinkBox = new PriteTra.UI.FIESLinkBox();
            this.label2 = new System.Windows.Forms.Label();
            this.yearLinkBox = new PriteTra.UI.FIESLinkBox();
            this.PlanRequestNumberLabel = new System.Windows.Forms.Label();
            this.PlanRequestNumberDbcTextBox = new PriteTra.UI.DbcTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.StatusDbcComboBox = new PriteTra.UI.DbcComboBoxTbl();
            this.PlanValueSmosView = new FIES.Client.CustomControls.DevExpressDbcPlanView();
            this.findeStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.viewByMonthStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.printStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.ShowErrorItemsToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.checkAllStripButton = new System.Windows.Forms.ToolStripButton();
            this.uncheckAllItemStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.applyStripButton = new System.Windows.Forms.ToolStripButton();
            this.separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.unlockStripButton = new System.Windows.Forms.ToolStripButton();
            this.DbcControlsPanel.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 17);
            this.label1.Text = "Описание";
            // 
            // descrTextBox
            // 
            this.descrTextBox.Location = new System.Drawing.Point(190, 12);
            this.descrTextBox.Name = "descrTextBox";
            this.descrTextBox.Size = new System.Drawing.Size(330, 23);
            this.descrTextBox.TabIndex = 0;
            this.descrTextBox.DataPath = "PlanRequest.RequestDescription";
            this.DbcControlsPanel.Controls.Add(this.label1);
            this.DbcControlsPanel.Controls.Add(this.descrTextBox);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(170, 17);
            this.label8.Text = "Медицинская организация";
            // 
            // moLinkBox
            // 
            this.moLinkBox.Location = new System.Drawing.Point(190, 39);
            this.moLinkBox.Name = "moLinkBox";
            this.moLinkBox.Size = new System.Drawing.Size(330, 23);
            this.moLinkBox.TabIndex = 1;
            this.moLinkBox.DataPath = "PlanRequest.Mo";
            this.DbcControlsPanel.Controls.Add(this.label8);
            this.DbcControlsPanel.Controls.Add(this.moLinkBox);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(170, 17);
            this.label2.Text = "Год";
            // 
            // yearLinkBox
            // 
            this.yearLinkBox.Location = new System.Drawing.Point(190, 66);
            this.yearLinkBox.Name = "yearLinkBox";
            this.yearLinkBox.Size = new System.Drawing.Size(330, 23);
            this.yearLinkBox.TabIndex = 2;
            this.yearLinkBox.DataPath = "PlanRequest.PlanPeriod";
            this.DbcControlsPanel.Controls.Add(this.label2);
            this.DbcControlsPanel.Controls.Add(this.yearLinkBox);
            // 
            // PlanRequestNumberLabel
            // 
            this.PlanRequestNumberLabel.Location = new System.Drawing.Point(12, 96);
            this.PlanRequestNumberLabel.Name = "PlanRequestNumberLabel";
            this.PlanRequestNumberLabel.Size = new System.Drawing.Size(170, 17);
            this.PlanRequestNumberLabel.Text = "Номер заявки";
            // 
            // PlanRequestNumberDbcTextBox
            // 
            this.PlanRequestNumberDbcTextBox.Location = new System.Drawing.Point(190, 93);
            this.PlanRequestNumberDbcTextBox.Name = "PlanRequestNumberDbcTextBox";
            this.PlanRequestNumberDbcTextBox.Size = new System.Drawing.Size(330, 23);
            this.PlanRequestNumberDbcTextBox.TabIndex = 3;
            this.PlanRequestNumberDbcTextBox.DataPath = "PlanRequest.Number";
            this.DbcControlsPanel.Controls.Add(this.PlanRequestNumberLabel);
            this.DbcControlsPanel.Controls.Add(this.PlanRequestNumberDbcTextBox);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(170, 17);
            this.label3.Text = "Статус";
            // 
            // StatusDbcComboBox
            // 
            this.StatusDbcComboBox.Location = new System.Drawing.Point(190, 120);
            this.StatusDbcComboBox.Name = "StatusDbcComboBox";
            this.StatusDbcComboBox.Size = new System.Drawing.Size(330, 23);
            this.StatusDbcComboBox.TabIndex = 4;
            this.StatusDbcComboBox.DataPath = "Status";
            this.DbcControlsPanel.Controls.Add(this.label3);
            this.DbcControlsPanel.Controls.Add(this.StatusDbcComboBox);
            this.descrTextBox.ReadOnly = true;
            this.PlanRequestNumberDbcTextBox.ReadOnly = true;
            this.moLinkBox.ReadOnly = true;
            this.moLinkBox.AllowDropDown = false;
            this.yearLinkBox.ReadOnly = true;
            this.yearLinkBox.AllowDropDown = false;
            // 
            // DbcControlsPanel
            // 
            this.DbcControlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.DbcControlsPanel.Height = 150;
            this.DbcControlsPanel.Name = "DbcControlsPanel";
            // 
            // CustomControlsPanel
            // 
            this.CustomControlsPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CustomControlsPanel.Height = 28;
            this.CustomControlsPanel.Name = "CustomControlsPanel";
            this.CustomControlsPanel.Controls.Add(this.filterPanel);
            this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterPanel.Name = "filterPanel";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Top;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.findeStripButton,
            this.separator4,
            this.viewByMonthStripButton,
            this.separator5,
            this.printStripButton,
            this.separator6,
            this.ShowErrorItemsToolStripButton,
            this.checkAllStripButton,
            this.uncheckAllItemStripButton,
            this.separator7,
            this.applyStripButton,
            this.separator8,
            this.unlockStripButton});
            // 
            // findeStripButton
            // 
            this.findeStripButton.Name = "findeStripButton";
            this.findeStripButton.Text = "Найти";
            // 
            // separator4
            // 
            this.separator4.Name = "separator4";
            // 
            // viewByMonthStripButton
            // 
            this.viewByMonthStripButton.Name = "viewByMonthStripButton";
            this.viewByMonthStripButton.Text = "По месяцам";
            // 
            // separator5
            // 
            this.separator5.Name = "separator5";
            // 
            // printStripButton
            // 
            this.printStripButton.Name = "printStripButton";
            this.printStripButton.Text = "Печать";
            // 
            // separator6
            // 
            this.separator6.Name = "separator6";
            // 
            // ShowErrorItemsToolStripButton
            // 
            this.ShowErrorItemsToolStripButton.Name = "ShowErrorItemsToolStripButton";
            this.ShowErrorItemsToolStripButton.Text = "Ошибки";
            // 
            // checkAllStripButton
            // 
            this.checkAllStripButton.Name = "checkAllStripButton";
            this.checkAllStripButton.Text = "Отметить все";
            // 
            // uncheckAllItemStripButton
            // 
            this.uncheckAllItemStripButton.Name = "uncheckAllItemStripButton";
            this.uncheckAllItemStripButton.Text = "Снять отметки";
            // 
            // separator7
            // 
            this.separator7.Name = "separator7";
            // 
            // applyStripButton
            // 
            this.applyStripButton.Name = "applyStripButton";
            this.applyStripButton.Text = "Согласовать";
            // 
            // separator8
            // 
            this.separator8.Name = "separator8";
            // 
            // unlockStripButton
            // 
            this.unlockStripButton.Name = "unlockStripButton";
            this.unlockStripButton.Text = "Разблокировать";
            // 
            // PlanValueSmosView
            // 
            this.PlanValueSmosView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PlanValueSmosView.Name = "PlanValueSmosView";
            // 
            // SmoPlanRequestStatusForm
            // 
            this.ClientSize = new System.Drawing.Size(860, 560);
            this.Controls.Add(this.PlanValueSmosView);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.CustomControlsPanel);
            this.Controls.Add(this.DbcControlsPanel);
            this.Name = "SmoPlanRequestStatusForm";
            this.Text = "Статус заявки для СМО";
            this.DbcControlsPanel.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
