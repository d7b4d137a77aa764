/*
 * Shows the child nodes of a bound budget node as a scrolling list of rows, each a record panel
 * with a remove button, under a header row of captions. OnInitialize counts the hierarchy levels
 * and builds the include paths that BuildNode hands to the base class. RefreshState then lays out
 * the header once, fills one row per child on its first pass, and marks the page dirty when any
 * live node in the store is modified. The add button loads chosen items as node trees under the
 * root and appends rows, and remove buttons drop a child and its descendants. Row positions equal
 * child indices, and the header's layout numbers firstDataColumn, levelCount and childCount are
 * passed into each row panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel.Design;
using System.IO;
using VCLib.Common;
using VCLib.Client;
using DevExpress.XtraEditors.Repository;
using CALDANIX.Entities;
using App.Actions;
using ClientQueries;
using Queries;
using ComparisonKind = CompareOperator;
using SelectionList = App.Collections.AccountStateCollection;

namespace RowEditor
{
	public partial class FieldListPanel : App.Shortcuts.PageBinding
	{
		/// <summary>
		/// Casts the base binding's data object; a null object yields null, which RefreshState
		/// checks before any layout work.
		/// </summary>
		public NodeModel.BudgetNode RootNode() { return (NodeModel.BudgetNode) base.GetDataObject(); }

		/// <summary>
		/// Starts with the scroll bar treated as hidden and the first load pending, so the first
		/// RefreshState with a root fills the rows.
		/// </summary>
		public FieldListPanel()
			: base()
		{
			this.scrollBarHidden = true;
			this.needsInitialLoad = true;
			this.rootItems = new NodeCollections.BindingResult();
			this.gridConfigured = false;
			this.components = null;


			this.InitializeComponent();
			this.scrollTable.AutoScrollMargin = new Size(100, 100);
			// Each resize re-checks whether the row table overflows, so the header spacer can
			// track the scroll bar.
			this.scrollTable.SizeChanged += new EventHandler(this.OnScrollTableSizeChanged);
			this.DoubleBuffered = true;
		}


		/// <summary>
		/// Keeps header columns aligned with the rows: when the row table is shorter than it would
		/// like to be, a vertical scroll bar appears, so the spacer at the header's right end takes
		/// the scroll bar's width; otherwise it collapses to 0. The flag makes each change happen
		/// once per transition, and the spacer is null until EnsureGridConfigured finds a template.
		/// </summary>
		private void OnScrollTableSizeChanged(object sender, EventArgs args)
		{
			if (scrollTable.Size.Height >= scrollTable.PreferredSize.Height)
			{
				if (!scrollBarHidden)
				{
					scrollBarHidden = true;
					if (scrollBarSpacer != null) scrollBarSpacer.Width = 0;
				}
			}
			else
			{
				if (scrollBarHidden)
				{
					scrollBarHidden = false;
					if (scrollBarSpacer != null) scrollBarSpacer.Width = SystemInformation.VerticalScrollBarWidth;
				}
			}
		}


		protected override void OnInitialize()
		{
			// Counted here because EnsureGridConfigured and every row panel take their column
			// layout from this value.
			levelCount = CountLevels();

			// Each ArgumentList is a path from the root through owner and children to a related
			// field; the list is kept so BuildNode can append it on every build.
			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.EntriesKey,
				DataRecord.AmountField

					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.CodeKey

					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.NameKey

					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.OrderKey

					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.SourceKey,
				ColumnKeys.ItemsField
				
					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.RecordsKey,
				DataRecord.AmountField
					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.RecordsKey,
				DataRecord.KeyField,
				DataKeys.ValueField,
				LineEntry.PositionField
					}));

			this.rootItems.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] 
				{
				NodeModel.BudgetNode.OwnerKey,
				NodeModel.BudgetNode.ChildrenKey,
				NodeModel.BudgetNode.ParentKey,
				NodeModel.BudgetNode.TitleKey

					}));

		}


		/// <summary>
		/// Extends the base result with one path from the source to its parent and current fields,
		/// then with every path built in OnInitialize; while rootItems is still empty, it adds
		/// nothing more.
		/// </summary>
		public override NodeCollections.BindingResult BuildNode(ActionContext context)
		{
			NodeCollections.BindingResult result = base.BuildNode(context);

			result.Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
				NodeModel.BudgetNode.SourceKey,
				ColumnKeys.TableField, 
				AccountFields.ParentField,
				NodeKinds.BindingMode.CurrentField

				}));

			result.AddRange(this.rootItems);

			return result;
		}


		public override void RefreshState()
		{
			if (RootNode() != null)
			{
                 EnsureGridConfigured();

				// Rows come from the children only once; rows added later come from
				// OnAddButtonClick, which calls AddNodeRow itself.
				if (needsInitialLoad)
				{
					needsInitialLoad = false;
					foreach (NodeModel.BudgetNode child in RootNode().Children)
						AddNodeRow(child);
				}

				// One modified node that is not deleted is enough to mark the page dirty; deleted
				// nodes are ignored even if they changed.
				foreach (NodeModel.BudgetNode node in RootNode().Store().Nodes())
				{

					if (!((NodeInterop.AccountState) node).IsDeleted() && ((ChangeTracker) (node.State())).IsModified())
					{
						base.SetDirty();
						break;
					}

				}
			}


            base.RefreshState();
		}


		/// <summary>
		/// Draws a left and a bottom border for each cell except those in the last two rows.
		/// </summary>
		private void OnScrollTableCellPaint(object sender, TableLayoutCellPaintEventArgs args)
		{
			if (args.Row < this.scrollTable.RowCount - 2)
			{
				args.Graphics.DrawLine(Pens.Black, args.CellBounds.X, args.CellBounds.Y,
				args.CellBounds.X, args.CellBounds.Y + args.CellBounds.Height);
				args.Graphics.DrawLine(Pens.Black, args.CellBounds.X, args.CellBounds.Y +
				args.CellBounds.Height, args.CellBounds.X + args.CellBounds.Width, args.CellBounds.Y + args.CellBounds.Height);
			}
		}


		/// <summary>
		/// Runs its body at most once, guarded by gridConfigured. Moving the add button into the
		/// header's first cell frees row 0 of the row table for the first child. The row table gets
		/// a 40-pixel button column and a full-width panel column.
		/// </summary>
		private void EnsureGridConfigured()
		{
			if (!gridConfigured)
			{
				gridConfigured = true;
				this.addButton.FlatStyle = FlatStyle.Popup;
				this.headerTable.Controls.Add(this.addButton, 0, 0);
				this.addButton.Dock = DockStyle.Fill;

				this.scrollTable.AutoScroll = true;
				this.scrollTable.RowCount += 1;
				this.scrollTable.ColumnCount = 2;

				this.headerTable.RowStyles.Clear();
				this.scrollTable.RowStyles.Clear();
				this.scrollTable.ColumnStyles.Clear();

				this.scrollTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
				this.scrollTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

                this.headerTable.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));

				this.firstDataColumn = 0;

				// Without an account template, the header keeps just the add button and
				// firstDataColumn stays 0.
				if (this.RootNode().Account != null 
					&& (this.RootNode().Account.Template() != null))
				{

					this.headerTable.ColumnStyles.Clear();
					this.headerTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));

					// Header columns: 0 holds the add button, and 1 to levelCount share the level
					// caption (levelCount-1 narrow columns plus one 60% column). Then come one
					// percent column per template column, one for the value caption, and an
					// auto-size spacer column.
					for (int column = 0; column < this.levelCount - 1; column++)
						this.headerTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30));
					this.headerTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60));

					this.childCount = this.RootNode().Account.Template().Columns().Count;

					// By precedence this is 40/childCount, then plus 1: with 2 template columns,
					// each of the 3 percent columns gets 21.
					float columnWidth = 40 / ((float) this.childCount) + 1;
					for (int column = 0; column < this.childCount + 1; column++)
						this.headerTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, columnWidth));
					this.headerTable.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize, 0));

					// Example: levelCount 3 and childCount 2 put the level caption over columns 1
					// to 3, the template captions in 4 and 5, and the value caption in 6, which is
					// firstDataColumn.
					this.firstDataColumn = this.levelCount + this.childCount + 1;
					this.headerTable.ColumnCount = this.firstDataColumn + 3;

					Label levelHeader = new Label()
					{
						Text = Protect_System.StringTable.Get(295),
						Dock = DockStyle.Fill,
						Font = new Font(this.Font, FontStyle.Bold),
						TextAlign = ContentAlignment.MiddleCenter,
						BorderStyle = BorderStyle.FixedSingle
					};

					this.headerTable.Controls.Add(levelHeader, 1, 0);

					if (this.levelCount > 1) this.headerTable.SetColumnSpan(levelHeader, this.levelCount);

					int columnIndex = this.levelCount + 1;
					// Sorting reorders the template's own column list by position, so the captions
					// follow that order.
					this.RootNode().Account.Template().Columns()
						.Sort(new CriterionList(new NodeFlags.ArgumentValue[] 
							{            LineEntry.PositionField	}));
					foreach (LineEntry entry in this.RootNode().Account.Template().Columns())
					{

						Label columnHeader = new Label()
						{
							Text = entry.Definition().Caption(),
							Dock = DockStyle.Fill,
							Font = new Font(this.Font, FontStyle.Bold),
							TextAlign = ContentAlignment.MiddleCenter,
							BorderStyle = BorderStyle.FixedSingle
						};

						this.headerTable.Controls.Add(columnHeader, columnIndex++, 0);
					}

					Label valueHeader = new Label()
					{
						Text = Protect_System.StringTable.Get(735),
						Dock = DockStyle.Fill,
						Font = new Font(this.Font, FontStyle.Bold),
						TextAlign = ContentAlignment.MiddleCenter,
						BorderStyle = BorderStyle.FixedSingle
					};

					this.headerTable.Controls.Add(valueHeader, columnIndex++, 0);

					// Starts at width 0; OnScrollTableSizeChanged widens it while the scroll bar
					// shows.
					Label spacer = new Label()
					{
						Text = Protect_System.StringTable.Get(102),
						Width = 0
					};
					this.scrollBarSpacer = spacer;

					this.headerTable.Controls.Add(this.scrollBarSpacer, columnIndex, 0);



				}

			}
		}


		/// <summary>
		/// Builds one aggregate query over LevelField. It is filtered through a subquery on the
		/// same table that matches the account's key in IdField and compares each row with an
		/// aliased copy by greater DepthField and equal GroupField. The first cell of the result is
		/// the level count; a DBNull value gives 0, and any other value is cast straight to int.
		/// </summary>
		private int CountLevels()
		{
			ConfigEntry query = new ConfigEntry();
			((IParameterStore) query).SetTableName(Protect_System.StringTable.Get(36));
			query.Selection = new AggregateExpression((NodeFlags.ArgumentValue) ColumnKeys.LevelField);

			SubQuery source = new SubQuery();
			((IParameterStore) source).SetTableName(Protect_System.StringTable.Get(36));

			FilterBuilder filter = new FilterBuilder();
			filter.Add((NodeFlags.ArgumentValue) new CommandBinding(
				(NodeFlags.ArgumentValue) new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.IdField),
				(NodeFlags.ArgumentValue) new ValueHolder((object) ((NodeInterop.AccountState) this.RootNode().Account).Key())));

			Collections2.ArgumentList depth = new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.DepthField);
			Collections2.ArgumentList otherDepth = new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.DepthField);
			otherDepth.SetAlias(1);
			filter.Add((NodeFlags.ArgumentValue) new CommandBinding((NodeFlags.ArgumentValue) depth, (NodeFlags.ArgumentValue) otherDepth, ComparisonKind.GreaterThan));

			Collections2.ArgumentList group = new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.GroupField);
			Collections2.ArgumentList otherGroup = new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.GroupField);
			otherGroup.SetAlias(1);
			filter.Add((NodeFlags.ArgumentValue) new CommandBinding((NodeFlags.ArgumentValue) group, (NodeFlags.ArgumentValue) otherGroup, ComparisonKind.Equal));

			((IParameterStore) source).Filter = filter;
			((IParameterStore) query).Filter = source;

			ValueTable table = ((IParameterStore) query).Load();

            object value = table.GetValue(0, 0);
            if (value is DBNull) return (0);
            return (int) (value);

		}


		/// <summary>
		/// Creates a child under parent, loads it from item and registers it in the parent's store.
		/// It then recurses depth-first into the item's sub-items and adds one value record per key
		/// of the item. It returns the new top node so the caller can add its row.
		/// </summary>
		private NodeModel.BudgetNode AddNodeFromItem(
			ColumnKeys item,
			NodeModel.BudgetNode parent)
		{
			NodeModel.BudgetNode node = (NodeModel.BudgetNode)
				parent.Children.AddNew();
			node.LoadFrom(item);
			parent.Store().Nodes().Add(node);			
			
			foreach (ColumnKeys subItem in item.SubItems())
				AddNodeFromItem(subItem, node);

			if (item.KeyList().Count > 0)
				foreach (DataKeys key in item.KeyList())
				{
					DataRecord record = 
						(DataRecord)
						node.Values().AddNew();
					record.Assign(key);
				}

			return node;
		}


		/// <summary>
		/// Adds one row for node at the row index equal to its position in the root's children,
		/// with the remove button in column 0 and a record panel in column 1. The panel's binding
		/// text is formatted with that same index, and the button's Tag carries it for
		/// OnRemoveButtonClick.
		/// </summary>
		private void AddNodeRow(NodeModel.BudgetNode node)
		{
			this.scrollTable.RowCount += 1;
			App.Forms.RecordPanel panel = new App.Forms.RecordPanel();
			panel.FirstDataColumn = this.firstDataColumn;
			panel.LevelCount = this.levelCount;
			panel.ChildCount = this.childCount;
			panel.Root = this.RootNode();
			int index = this.RootNode().Children.IndexOf(node);

			panel.SetBinding(TextArgumentFactory.Create
				(string.Format(Protect_System.StringTable.Get(716), index)));

			panel.AutoSize = false;
			panel.Dock = DockStyle.Fill;
			panel.Margin = new Padding(20, 5, 0, 5);

			this.RegisterControl(panel);
			panel.RefreshLayout();

			Button removeButton = new Button()
			{
				Text = Protect_System.StringTable.Get(102),
				ImageList = this.iconList,
				ImageIndex = 1,
				Width = 40,
				Height = 40
			};
			removeButton.Top = (int) (((float) panel.PreferredSize.Height - 30) / 2);
			removeButton.Anchor = AnchorStyles.None;
			removeButton.Tag = index;
			removeButton.FlatStyle = FlatStyle.Popup;
			removeButton.Click += new EventHandler(this.OnRemoveButtonClick);

			int row = this.RootNode().Children.IndexOf(node);

			this.scrollTable.Controls.Add(removeButton, 0, row);
			this.scrollTable.Controls.Add(panel, 1, row);

		}


		/// <summary>
		/// Removes the child at the Tag index from the root and, with its descendants, from the
		/// store. The screen then drops the last button and panel, not the clicked ones: rows are
		/// tied to positions, so after the children shift down, RefreshItems leaves each remaining
		/// row on the child now at its index. This relies on the row table's last two controls
		/// being the last row's button and panel.
		/// </summary>
		private void OnRemoveButtonClick(object sender, EventArgs args)
		{
			System.Windows.Forms.Button button = (Button)sender;
			int index = (int)button.Tag;
			NodeModel.BudgetNode node = (NodeModel.BudgetNode) RootNode().Children[index];
			RootNode().Children.RemoveAt(index);
			this.RemoveFromStore(node);

			this.scrollTable.Controls.RemoveAt(this.scrollTable.Controls.Count - 1);
			this.scrollTable.Controls.RemoveAt(this.scrollTable.Controls.Count - 1);
			this.scrollTable.RowCount -= 1;

			this.RefreshItems();

		}


		/// <summary>
		/// Recursive, so a node's whole subtree leaves the store; the node's own Children list is
		/// left as is.
		/// </summary>
		private void RemoveFromStore(NodeModel.BudgetNode node)
		{
			node.Store().Nodes().Remove(node);


			foreach (NodeModel.BudgetNode child in node.Children)
				RemoveFromStore(child);
		}


		/// <summary>
		/// Lets the user pick several items owned by the root's account, then loads each one by
		/// key, at most one row, with children, values and items up to 10 levels deep. Only an
		/// exact single hit becomes a node tree under the root and a new row. When anything was
		/// picked, the page is marked changed and refreshed, even if nothing loaded. Exceptions are
		/// logged and swallowed, so rows already added stay.
		/// </summary>
		private void OnAddButtonClick(object sender, EventArgs args)
		{
			try
			{
				ChoiceItem choice = new ChoiceItem();
				((IMenuCommandInfo) choice).Name = Protect_System.StringTable.Get(36);
				choice.MultiSelect = true;
				choice.Binding = new CommandBinding((NodeFlags.ArgumentValue) ColumnKeys.OwnerIdField,
					(NodeFlags.ArgumentValue) new ValueHolder((object) ((NodeInterop.AccountState) this.RootNode().Account).Key()));

				SelectionList selection = WindowManager.ShowChoice(choice, (NodeCollections.BindingResult) null);

				if (selection.Count > 0)
				{
					foreach (ColumnKeys item in selection)
					{
						EntityQuery query = new EntityQuery(Protect_System.StringTable.Get(36));
						query.SetIncludes(new NodeCollections.BindingResult());

						query.Includes().Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
							new DepthArgument(DepthKind.Recursive, DepthScope.Children, 10),
							ColumnKeys.ChildrenField,
							DataKeys.ValueField
								
						}));

						query.Includes().Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
							new DepthArgument(DepthKind.Recursive, DepthScope.Children, 10),
							ColumnKeys.ItemsField
								
						}));

						query.Includes().Add(new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] {
							ColumnKeys.ChildrenField,
							DataKeys.ValueField
								
						}));

						query.Includes().Add(new Collections2.ArgumentList((NodeKinds.BindingMode) ColumnKeys.ItemsField));

						((IParameterStore) query).Filter = new CommandBinding((NodeFlags.ArgumentValue) ColumnKeys.IdField,
							(NodeFlags.ArgumentValue) new ValueHolder((object) ((NodeInterop.AccountState) item).Key()));

						query.LoadChildren = true;

						((IParameterStore) query).Top = 1;

						SelectionList found = query.Execute();
						if (found.Count == 1)
						{

							ColumnKeys foundItem = 
	(ColumnKeys) found.GetAt(0);
							NodeModel.BudgetNode node = 
	AddNodeFromItem(foundItem,  this.RootNode());
							// Suspending layout around each row avoids a relayout while its two
							// controls are added.
							this.scrollTable.SuspendLayout();
							AddNodeRow(node);
							this.scrollTable.ResumeLayout();
						}
					}
					base.MarkChanged();
					this.RefreshItems();
					this.RefreshBindings();
				}
			}
			catch (Exception ex)
			{
				ErrorLog.Write(ex);
			}
		}


		/// <summary>
		/// Defaults count as an unsaved change, so the page is marked dirty right after the base
		/// applies them.
		/// </summary>
		protected override void ApplyDefaults()
		{
			base.ApplyDefaults();
			base.SetDirty();
		}


		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Designer layout. The add button starts in cell (0,0) of the row table and is moved into
		/// the header by EnsureGridConfigured, which also replaces these column and row styles.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldListPanel));
			this.containerPanel = new System.Windows.Forms.Panel();
			this.scrollTable = new TableLayoutGrid();
			this.addButton = new System.Windows.Forms.Button();
			this.iconList = new System.Windows.Forms.ImageList(this.components);
			this.headerTable = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.containerPanel.SuspendLayout();
			this.scrollTable.SuspendLayout();
			this.SuspendLayout();
			// 
			// containerPanel
			// 
			this.containerPanel.Controls.Add(this.scrollTable);
			this.containerPanel.Controls.Add(this.headerTable);
			this.containerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.containerPanel.Location = new System.Drawing.Point(0, 0);
			this.containerPanel.Name = Protect_System.StringTable.Get(228);
			this.containerPanel.Size = new System.Drawing.Size(776, 519);
			this.containerPanel.TabIndex = 0;
			// 
			// scrollTable
			// 
			this.scrollTable.ColumnCount = 1;
			this.scrollTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.scrollTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.scrollTable.Controls.Add(this.addButton, 0, 0);
			this.scrollTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scrollTable.Location = new System.Drawing.Point(0, 40);
			this.scrollTable.Margin = new System.Windows.Forms.Padding(1);
			this.scrollTable.Name = Protect_System.StringTable.Get(677);
			this.scrollTable.RowCount = 1;
			this.scrollTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.scrollTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.scrollTable.Size = new System.Drawing.Size(776, 479);
			this.scrollTable.TabIndex = 2;
			this.scrollTable.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.OnScrollTableCellPaint);
			// 
			// addButton
			// 
			this.addButton.ImageKey = Protect_System.StringTable.Get(718);
			this.addButton.ImageList = this.iconList;
			this.addButton.Location = new System.Drawing.Point(3, 3);
			this.addButton.Name = Protect_System.StringTable.Get(736);
			this.addButton.Size = new System.Drawing.Size(35, 34);
			this.addButton.TabIndex = 1;
			this.addButton.UseVisualStyleBackColor = true;
			this.addButton.Click += new System.EventHandler(this.OnAddButtonClick);
			// 
			// iconList
			// 
			this.iconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(Protect_System.StringTable.Get(634))));
			this.iconList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconList.Images.SetKeyName(0, Protect_System.StringTable.Get(718));
			this.iconList.Images.SetKeyName(1, Protect_System.StringTable.Get(719));
			// 
			// headerTable
			// 
			this.headerTable.ColumnCount = 1;
			this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.headerTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.headerTable.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerTable.Location = new System.Drawing.Point(0, 0);
			this.headerTable.Margin = new System.Windows.Forms.Padding(1);
			this.headerTable.Name = Protect_System.StringTable.Get(717);
			this.headerTable.RowCount = 1;
			this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.headerTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.headerTable.Size = new System.Drawing.Size(776, 40);
			this.headerTable.TabIndex = 1;
			// 
			// FieldListPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.containerPanel);
			this.SetDockMode(LayoutNamespace.DockMode.None);
			this.SetSizeMode(SizeNamespace.SizeMode.None);
			this.MinimumSize = new System.Drawing.Size(613, 66);
			this.Name = Protect_System.StringTable.Get(737);
			this.Size = new System.Drawing.Size(776, 519);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.containerPanel.ResumeLayout(false);
			this.scrollTable.ResumeLayout(false);
			this.ResumeLayout(false);

		}

	}
}
