/*
 * Edits a MarketDataConfig item. InitializeComponent builds three labelled inputs, and
 * BindControls binds each input to one config key before adding it to the base PageBinding.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Shortcuts;
using LayoutNamespace;

namespace App.Dialogs
{
	public class ConfigDialog : PageBinding
	{
		/// <summary>
		/// Casts the base item to MarketDataConfig; the cast throws InvalidCastException when the
		/// bound item is of another type.
		/// </summary>
		private MarketDataConfig MasterItem
		{
			get { return (MarketDataConfig)base.MasterItem; }
		}

		public ConfigDialog()
		{
			#region Properties
			components = null;
			#endregion

			InitializeComponent();
		}

		#region Add Components
		/// <summary>
		/// Korisnički unos sadüaja panela
		/// </summary>
		protected override void BindControls()
		{
			cb.SetBinding(MarketDataConfig.InstanceId);
			base.Add(cb);

			tBoxMaxSend.SetBinding(MarketDataConfig.MaxSend);
			base.Add(tBoxMaxSend);

			tBoxMaxTimeSpanMs.SetBinding(MarketDataConfig.MaxTimeSpanMs);
			base.Add(tBoxMaxTimeSpanMs);

		}

		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null and only base.Dispose
			// runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Designer generisan kod
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.cb = new DropTextBox();
			this.label2 = new Label();
			tBoxMaxSend = new DatePicker();
			this.label3 = new Label();
			tBoxMaxTimeSpanMs = new DatePicker();
			((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 10);
			this.label1.Name = "label1";
			this.label1.Size = new Size(219, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Exchange Order Book";
			// 
			// cb
			// 
			cb.AllowDrop = true;
			cb.DragDropStartString = "http://";
			cb.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			cb.Location = new Point(240, 10);
			cb.Name = "";
			cb.Size = new Size(224, 20);
			cb.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(12, 35);
			this.label2.Name = "label2";
			this.label2.Size = new Size(95, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Max Send";
			// 
			// tBoxMaxSend
			// 
			tBoxMaxSend.IsInt = true;
			tBoxMaxSend.Location = new Point(240, 35);
			tBoxMaxSend.Name = "";
			tBoxMaxSend.Size = new Size(143, 20);
			tBoxMaxSend.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(12, 60);
			this.label3.Name = "label3";
			this.label3.Size = new Size(101, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Max Time span ms";
			// 
			// tBoxMaxTimeSpanMs
			// 
			tBoxMaxTimeSpanMs.IsInt = true;
			tBoxMaxTimeSpanMs.Location = new Point(240, 60);
			tBoxMaxTimeSpanMs.Name = "";
			tBoxMaxTimeSpanMs.Size = new Size(143, 20);
			tBoxMaxTimeSpanMs.TabIndex = 5;
			// 
			// ConfigDialog
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.label1);
			this.Controls.Add(cb);
			this.Controls.Add(this.label2);
			this.Controls.Add(tBoxMaxSend);
			this.Controls.Add(this.label3);
			this.Controls.Add(tBoxMaxTimeSpanMs);
			this.SetDockMode(DockMode.None);
			this.SetSizeMode(SizeNamespace.SizeMode.Default);
			this.Name = "GMarketDataConfigEdit";
			this.Size = new Size(490, 97);
			((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private Label label1, label2, label3;
		private DropTextBox cb;
		private DatePicker tBoxMaxSend, tBoxMaxTimeSpanMs;
		#endregion

	}
}
