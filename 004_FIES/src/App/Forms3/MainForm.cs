/*
 * Edits an exchange record. Four text or lookup fields are each bound to a ColumnKeys entry, and a
 * list view shows the Items columns. The list view is given two indexes and the Browse and Clear
 * links.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Shortcuts;
using Collections2;
using LayoutNamespace;
using NodeFlags;
using Editors.Lookup;

namespace App.Forms3
{
	public class MainForm : PageBinding
	{
		public MainForm()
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
			tBoxExchangeCode.SetBinding(ColumnKeys.ExchangeCode);
			Add(tBoxExchangeCode);

			tBoxBA.SetBinding(ColumnKeys.BaId);
			Add(tBoxBA);

			tBoxDescription.SetBinding(ColumnKeys.Description);
			Add(tBoxDescription);

			tBoxUrl.SetBinding(ColumnKeys.WebUrl);
			Add(tBoxUrl);

			// Both indexes start with DataKeys.Id; the first adds LineEntry.Code and the second
			// LineEntry.Alarm, matching the Code and Alarm columns in that order.
			Items.SetColumns(new ArgumentList(ColumnKeys.Items));
			IndexProvider indexes = new IndexProvider();
			indexes.Add(new ArgumentList(new ArgumentValue[] { DataKeys.Id, LineEntry.Code }));
			indexes.Add(new ArgumentList(new ArgumentValue[] { DataKeys.Id, LineEntry.Alarm }));
			Items.Indexes = indexes;
			// The two link labels sit in gBoxLogo beside the list; this class attaches no click
			// handlers to them itself.
			Items.BrowseLink = labLogoBrowse;
			Items.ClearLink = labLogoClear;
			Add(Items);
		}

		protected override void Dispose(bool disposing)
		{
			// Unlike ConfigDialog, InitializeComponent here creates a Container, so components is
			// non-null once construction ends and is disposed here.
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
			components = new Container();
			this.label1 = new Label();
			tBoxExchangeCode = new ValueTextBox();
			tBoxBA = new ValueTextBox();
			this.label2 = new Label();
			this.label3 = new Label();
			tBoxDescription = new LookupBox();
			this.label4 = new Label();
			tBoxUrl = new LookupBox();
			this.label5 = new Label();
			this.gBoxLogo = new GroupBox();
			this.labLogoBrowse = new LinkLabel();
			this.labLogoClear = new LinkLabel();
			Items = new ListViewEnh();
			this.clmWIN = new ColumnHeader();
			this.colmGier = new ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(errorProvider)).BeginInit();
			this.gBoxLogo.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 65);
			this.label1.Name = "label1";
			this.label1.Size = new Size(83, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code:";
			
			// 
			// tBoxExchangeCode
			// 
			tBoxExchangeCode.Location = new Point(120, 62);
			tBoxExchangeCode.Name = "tBoxExchangeCode";
			tBoxExchangeCode.Size = new Size(481, 20);
			tBoxExchangeCode.TabIndex = 0;
			// 
			// tBoxBA
			// 
			tBoxBA.Location = new Point(120, 36);
			tBoxBA.Name = "tBoxBA";
			tBoxBA.Size = new Size(204, 20);
			tBoxBA.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(8, 39);
			this.label2.Name = "label2";
			this.label2.Size = new Size(26, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Trading Days";
			
			// 
			// tBoxDescription
			// 
			tBoxDescription.AllowDrop = true;
			tBoxDescription.DragDropStartString = "http://";
			tBoxDescription.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			tBoxDescription.ShowButton = true;
			tBoxDescription.Location = new Point(120, 10);
			tBoxDescription.Name = "tBoxDescription";
			tBoxDescription.Size = new Size(481, 20);
			tBoxDescription.TabIndex = 9;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(8, 13);
			this.label3.Name = "label3";
			this.label3.Size = new Size(42, 13);
			this.label3.TabIndex = 10;
			this.label3.Text = "Description";
			
			// 
			// tBoxUrl
			// 
			tBoxUrl.AllowDrop = true;
			tBoxUrl.DragDropStartString = "http://";
			tBoxUrl.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			tBoxUrl.Location = new Point(120, 88);
			tBoxUrl.Name = "tBoxUrl";
			tBoxUrl.Size = new Size(481, 20);
			tBoxUrl.TabIndex = 11;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(8, 91);
			this.label4.Name = "label4";
			this.label4.Size = new Size(106, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "Web page url:";
			
			// 
			// gBoxLogo
			// 
			this.gBoxLogo.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
			    | AnchorStyles.Left)
			    | AnchorStyles.Right));
			this.gBoxLogo.Controls.Add(this.label5);
			this.gBoxLogo.Controls.Add(this.labLogoBrowse);
			this.gBoxLogo.Controls.Add(this.labLogoClear);
			this.gBoxLogo.Controls.Add(Items);
			this.gBoxLogo.Location = new Point(11, 132);
			this.gBoxLogo.Name = "gBoxLogo";
			this.gBoxLogo.Size = new Size(590, 222);
			this.gBoxLogo.TabIndex = 14;
			this.gBoxLogo.TabStop = false;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(6, 12);
			this.label5.Name = "label5";
			this.label5.Size = new Size(106, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "( Enter values like this: 8 USD, 0.4 %, 0 USD, 15 USD )";
			// 
			// labLogoBrowse
			// 
			this.labLogoBrowse.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labLogoBrowse.AutoSize = true;
			this.labLogoBrowse.Location = new Point(478, 12);
			this.labLogoBrowse.Name = "labLogoBrowse";
			this.labLogoBrowse.Size = new Size(57, 13);
			this.labLogoBrowse.TabIndex = 2;
			this.labLogoBrowse.TabStop = true;
			this.labLogoBrowse.Text = "Browse";
			// 
			// labLogoClear
			// 
			this.labLogoClear.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.labLogoClear.AutoSize = true;
			this.labLogoClear.Location = new Point(534, 12);
			this.labLogoClear.Name = "labLogoClear";
			this.labLogoClear.Size = new Size(50, 13);
			this.labLogoClear.TabIndex = 3;
			this.labLogoClear.TabStop = true;
			this.labLogoClear.Text = "Clear";
			// 
			// Items
			// 
			Items.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
			    | AnchorStyles.Left)
			    | AnchorStyles.Right));
			Items.BackColor = SystemColors.Info;
			Items.Columns.AddRange(new ColumnHeader[] { this.clmWIN, this.colmGier });
			Items.AlternateBackColor = SystemColors.Info;
			Items.Font = new Font("Microsoft Sans Serif", 8.25F);
			Items.SettingsKey = "Items";
			Items.FullRowSelect = true;
			Items.GridLines = true;
			Items.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			Items.HideSelection = false;
			Items.Location = new Point(6, 31);
			Items.MultiSelect = false;
			Items.Name = "Items";
			Items.Account = null;
			Items.ShowItemToolTips = true;
			Items.Size = new Size(578, 185);
			Items.FilterText = null;
			Items.TabIndex = 0;
			Items.UseCompatibleStateImageBehavior = false;
			Items.View = View.Details;
			Items.Navigation = null;
			// 
			// clmWIN
			// 
			this.clmWIN.Text = "Code:";
			this.clmWIN.Width = 300;
			// 
			// colmGier
			// 
			this.colmGier.Text = "Alarm";
			this.colmGier.Width = 169;
			// 
			// MainForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.gBoxLogo);
			this.Controls.Add(this.label4);
			this.Controls.Add(tBoxUrl);
			this.Controls.Add(this.label3);
			this.Controls.Add(tBoxDescription);
			this.Controls.Add(this.label2);
			this.Controls.Add(tBoxBA);
			this.Controls.Add(this.label1);
			this.Controls.Add(tBoxExchangeCode);
			this.SetDockMode(DockMode.None);
			this.SetSizeMode(SizeNamespace.SizeMode.Default);
			this.MinimumSize = new Size(613, 66);
			this.Name = "GExchangeEdit";
			this.Size = new Size(613, 369);
			((System.ComponentModel.ISupportInitialize)(errorProvider)).EndInit();
			this.gBoxLogo.ResumeLayout(false);
			this.gBoxLogo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private IContainer components;
		private Label label1;
		private ValueTextBox tBoxExchangeCode;
		private ValueTextBox tBoxBA;
		private Label label2;
		private Label label3;
		private LookupBox tBoxDescription;
		private Label label4;
		private LookupBox tBoxUrl;
		private Label label5;
		private ListViewEnh Items;
		private GroupBox gBoxLogo;
		private LinkLabel labLogoBrowse;
		private LinkLabel labLogoClear;
		private ColumnHeader clmWIN;
		private ColumnHeader colmGier;
		#endregion

	}
}
