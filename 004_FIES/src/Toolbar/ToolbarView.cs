/*
 * A one-row WinForms strip with a caption in a fixed column followed by twelve text boxes, each
 * bound to one month field of the DisplayFormat entity. BindControls ties each control to its
 * field and registers it with the base binding. Editing any text box refreshes whichever page is
 * currently selected, if that page is a PageBinding. The isLoad flag lets RefreshState run its
 * one-time initialisation only on its first call.
 */
#region

using System;
using System.Windows.Forms;
using App.Editing;
using App.Shortcuts;
using Collections2;
using LayoutNamespace;
using NodeFlags;
using Protect_System;
using SizeNamespace;

#endregion

namespace Toolbar
{
    public partial class ToolbarView : PageBinding
    {
        /// <summary>
        /// The cast throws InvalidCastException if the base entity is not a DisplayFormat.
        /// </summary>
        private DisplayFormat CurrentFormat
        {
            get { return (DisplayFormat) base.GetEntity(); }
        }
        
        public ToolbarView()
        {
            // isLoad is set before InitializeComponent so that the first RefreshState finds it
            // true.
            isLoad = true;
            components = null;
            InitializeComponent();
        }

        protected override void BindControls()
        {
            // The caption is bound to an argument list of the format key and the name field, not
            // to a single field.
            navigationGrid.SetBinding(new ArgumentList(new ArgumentValue[] { DisplayFormat.FormatKey, ValueFormat.NameField }));
            RegisterControl(navigationGrid);
            tradebookGrid1.SetBinding(DisplayFormat.January);
            RegisterControl(tradebookGrid1);
            tradebookGrid2.SetBinding(DisplayFormat.February);
            RegisterControl(tradebookGrid2);
            tradebookGrid3.SetBinding(DisplayFormat.March);
            RegisterControl(tradebookGrid3);
            tradebookGrid4.SetBinding(DisplayFormat.April);
            RegisterControl(tradebookGrid4);
            tradebookGrid5.SetBinding(DisplayFormat.May);
            RegisterControl(tradebookGrid5);
            tradebookGrid6.SetBinding(DisplayFormat.June);
            RegisterControl(tradebookGrid6);
            // Field numbers do not follow month order: tradebookGrid8 holds July, 20 September, 7
            // October, 16 November and 21 December. InitializeComponent places them in columns in
            // this same order.
            tradebookGrid8.SetBinding(DisplayFormat.July);
            RegisterControl(tradebookGrid8);
            tradebookGrid9.SetBinding(DisplayFormat.August);
            RegisterControl(tradebookGrid9);
            tradebookGrid20.SetBinding(DisplayFormat.September);
            RegisterControl(tradebookGrid20);
            tradebookGrid7.SetBinding(DisplayFormat.October);
            RegisterControl(tradebookGrid7);
            tradebookGrid16.SetBinding(DisplayFormat.November);
            RegisterControl(tradebookGrid16);
            tradebookGrid21.SetBinding(DisplayFormat.December);
            RegisterControl(tradebookGrid21);
        }
        
        private void InitOpenTradebookRecords(){}
        public override void RefreshState()
        {
            base.RefreshState();
            if (this.isLoad == true)
            {
                // The flag is cleared before the init runs, so a nested RefreshState does not
                // repeat it.
                this.isLoad = false;
                InitOpenTradebookRecords();
            }
            
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The twelve 100-percent columns share equally whatever width is left after the 230-pixel
        /// caption column.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.navigationGrid = new CaptionLabel();
            this.tradebookGrid1 = new NavigationTextBox();
            this.tradebookGrid2 = new NavigationTextBox();
            this.tradebookGrid3 = new NavigationTextBox();
            this.tradebookGrid4 = new NavigationTextBox();
            this.tradebookGrid5 = new NavigationTextBox();
            this.tradebookGrid6 = new NavigationTextBox();
            this.tradebookGrid8 = new NavigationTextBox();
            this.tradebookGrid9 = new NavigationTextBox();
            this.tradebookGrid20 = new NavigationTextBox();
            this.tradebookGrid7 = new NavigationTextBox();
            this.tradebookGrid16 = new NavigationTextBox();
            this.tradebookGrid21 = new NavigationTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.mainTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainTableLayoutPanel
            // 
            this.mainTableLayoutPanel.ColumnCount = 13;
            this.mainTableLayoutPanel.ColumnStyles.Clear();
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            this.mainTableLayoutPanel.RowCount = 1;
            this.mainTableLayoutPanel.RowStyles.Clear();
            this.mainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.mainTableLayoutPanel.Controls.Add(this.navigationGrid, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid1, 1, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid2, 2, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid3, 3, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid4, 4, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid5, 5, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid6, 6, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid8, 7, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid9, 8, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid20, 9, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid7, 10, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid16, 11, 0);
            this.mainTableLayoutPanel.Controls.Add(this.tradebookGrid21, 12, 0);
            // 
            // navigationGrid
            // 
            this.navigationGrid.Name = StringTable.GetString(692);
            this.navigationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigationGrid.Padding = new System.Windows.Forms.Padding(3);
            // 
            // tradebookGrid1
            // 
            this.tradebookGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tradebookGrid1.Name = "tradebookGrid1";
            this.tradebookGrid1.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            // 
            // tradebookGrid2
            // 
            this.tradebookGrid2.Name = "tradebookGrid2";
            this.tradebookGrid2.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid3
            // 
            this.tradebookGrid3.Name = "tradebookGrid3";
            this.tradebookGrid3.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid4
            // 
            this.tradebookGrid4.Name = "tradebookGrid4";
            this.tradebookGrid4.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid4.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid5
            // 
            this.tradebookGrid5.Name = "tradebookGrid5";
            this.tradebookGrid5.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid6
            // 
            this.tradebookGrid6.Name = "tradebookGrid6";
            this.tradebookGrid6.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid6.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid8
            // 
            this.tradebookGrid8.Name = "t24F0475627014eca901256c413310dE";
            this.tradebookGrid8.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid8.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid9
            // 
            this.tradebookGrid9.Name = "tradebookGrid9";
            this.tradebookGrid9.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid9.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid20
            // 
            this.tradebookGrid20.Name = "tradebookGrid20";
            this.tradebookGrid20.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid20.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid7
            // 
            this.tradebookGrid7.Name = "tradebookGrid7";
            this.tradebookGrid7.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid7.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid16
            // 
            this.tradebookGrid16.Name = "tradebookGrid16";
            this.tradebookGrid16.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid16.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tradebookGrid21
            // 
            this.tradebookGrid21.Name = "tradebookGrid21";
            this.tradebookGrid21.AddChangedHandler(new System.EventHandler(this.OnGridNavigated));
            this.tradebookGrid21.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // ToolbarView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Controls.Add(this.mainTableLayoutPanel);
            this.SetDockMode(DockMode.None);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SetSizeMode(SizeMode.None);
            this.Name = "CustomQuery2Form";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.mainTableLayoutPanel.ResumeLayout(false);
            this.mainTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        private void OnGridNavigated(object sender, EventArgs e)
        {
           // A selected page that is missing or not a PageBinding is ignored.
           if (base.GetSelectedPage() != null && base.GetSelectedPage() is PageBinding)
            {
                var selectedForm = base.GetSelectedPage() as PageBinding;
                selectedForm.RefreshState();
            }
        }
    }
}
