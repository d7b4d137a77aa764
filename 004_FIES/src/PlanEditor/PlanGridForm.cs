/*
 * Edits the rows of one plan in a DevExpress banded grid. Each row has a detail grid that spreads
 * each value's amount over twelve months. Section selectors above the grid filter the rows and
 * narrow each other's choices; BuildSectionSelectors fills them in BindControls. The first OnShown
 * builds the columns and a runtime proxy type, loads the rows, loads the period and plan rules,
 * and checks the rows against those rules. The resulting valueErrors table is shared by cell
 * drawing, the footer legend and the tooltips, which mark rows that match no rule and values whose
 * totals miss a required amount.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using FIES.Client.CustomClasses;
using FIES.Client.Properties;
using App.Shortcuts;
using Editors.Lookup;
using ArgumentList = Collections2.ArgumentList;
using ArgumentValue = NodeFlags.ArgumentValue;
using AccountState = NodeInterop.AccountState;
using BindingMode = NodeKinds.BindingMode;
using BindingResult = NodeCollections.BindingResult;
using DockMode = LayoutNamespace.DockMode;
using SizeMode = SizeNamespace.SizeMode;
using App.Actions;
using CompositeKeys;
using App.Contexts;
using ClientQueries;
using PlanGrid;
using ColumnKinds = ActionSource;
using MonthValue = Fields.IntegerField;
using MonthlyRecordBase = NodeInterop.AccountState;

namespace PlanEditor
{
	using SettingKeys = PlanGrid.FillMethod;
	using ValueHolder = Fields.DataField;
	using Resources = FIES.Client.Properties.Resources;
	/// <summary>
	/// A form that edits the items of a plan in a banded grid.
	/// </summary>
	public class PlanGridForm : PageBinding
	{

		/// <summary>
		/// Plan model edited by this form.
		/// </summary>
		public new ActionSource GetPlanModel()
		{
			// The base entity is cast directly, so an entity of any other type throws
			// InvalidCastException instead of returning null.
			return (ActionSource)base.GetEntity();
		}

		/// <summary>
		/// Creates a new PlanGridForm.
		/// </summary>
		public PlanGridForm() : base()
		{
			this.planRows = new List<PlanRow>();
			// The metadata collects section columns in BuildSectionSelectors and parameter columns
			// in BuildColumns; the proxy type is generated from it afterwards.
			this.metadata = new PlanMetadata(541);
			this.fillMethodBrushes = new Dictionary<Guid, Brush>();
			this.sectionEditors = new Dictionary<Guid, MonthEditor>();
			this.sectionPaths = new Dictionary<Guid, ArgumentList>();
			this.sectionRepositoryItems = new Dictionary<Guid, FIESRepositoryItemButtonEdit>();
			this.items = new List<object>();
			this.valueErrors = new Dictionary<Guid, List<PlanValueError>>();
			this.filterRules = new List<PlanFilterRule>();
			this.firstShow = true;
			this.components = null;
			// Grid event handlers are attached only after InitializeComponent, because the views
			// and the grid control do not exist before it runs.
			InitializeComponent();
			this.bandedGridView.InvalidValueException += new InvalidValueExceptionEventHandler(this.OnInvalidValueException);
			this.bandedGridView.CustomRowCellEditForEditing += new CustomRowCellEditEventHandler(this.OnCustomRowCellEditForEditing);
			this.bandedGridView.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnGridCustomDrawCell);
			this.gridViewMetadata.CustomDrawCell += new RowCellCustomDrawEventHandler(this.OnMetadataCustomDrawCell);
			this.bandedGridView.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.OnShowingEditor);
			this.gridControl.KeyDown += new KeyEventHandler(this.OnGridKeyDown);

			//	INITIALIZING BRUSHES FOR FILL METHODS
			foreach (SettingKeys fillMethod in PlanCatalog.GetFillMethods())
			{
				// One brush is created per fill method and keyed by the fill method's guid; the
				// stored number is read as a packed ARGB colour. Cell markers and the footer
				// legend look brushes up here, and Dispose releases them.
				this.fillMethodBrushes[fillMethod.GetKeyRef().GetGuid()] = new SolidBrush(Color.FromArgb(fillMethod.GetColor().GetNumber()));
			}
		}

		/// <summary>
		/// Colours the Observed cell of a month row by comparing the sum of its months with the
		/// value's amount: above the amount gives a red tint, equal gives green, and below gives a
		/// pale yellow.
		/// </summary>
		private void OnMetadataCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			GridView view = sender as GridView;
			if (view == null)
			{
				return;
			}
			// Rows of other types, and every column except Observed, keep their default
			// appearance.
			PlanValueProxy value = view.GetRow(e.RowHandle) as PlanValueProxy;
			if (value != null && e.Column.FieldName == "Observed")
			{
				if (value.PlanValue.GetMonths().GetTotal() > value.PlanValue.GetAmount().GetNumber())
				{
					e.Appearance.BackColor = Color.MistyRose;
				}
				else if (value.PlanValue.GetMonths().GetTotal() == value.PlanValue.GetAmount().GetNumber())
				{
					e.Appearance.BackColor = Color.Honeydew;
				}
				else   //	almost done
				{
					e.Appearance.BackColor = Color.Ivory;
				}
			}
		}

		/// <summary>
		/// Q_ columns hold a row's values per parameter; a row without a value for that parameter
		/// gets no editor, so the user cannot type into a cell that has nothing behind it.
		/// </summary>
		private void OnShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
		{
			object value = this.bandedGridView.GetFocusedValue();
			if (this.bandedGridView.FocusedColumn.FieldName.StartsWith("Q_") && value == null)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Marks Q_ cells: empty cells are grey, and cells whose value has validation errors get a
		/// red background or thin coloured stripes, one per fill method with an error.
		/// </summary>
		private void OnGridCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName.StartsWith("Q_"))
			{
				if (e.CellValue == null)
				{
					e.Appearance.BackColor = Color.FromArgb(230, 230, 230);
				}
				else
				{
					PlanItemProxy proxy = this.bandedGridView.GetRow(e.RowHandle) as PlanItemProxy;
					// Errors are matched by reference, so a cell is marked only when its value
					// object is the exact instance stored in the PlanValueError.
					object cellValue = proxy.GetValue(e.Column.FieldName);
					int markerIndex = 0;
					foreach (KeyValuePair<Guid, List<PlanValueError>> pair in this.valueErrors)
					{
						PlanValueError error = pair.Value.FirstOrDefault(candidate => (object)candidate.PlanValue == cellValue);
						if (error != null)
						{
							if (error.IsNoValue)
							{
								e.Appearance.BackColor = Color.MistyRose;
							}
							else
							{
								// Each stripe is 2 pixels wide and they start 3 pixels apart, so
								// the first stripe is at X, the second at X+3 and the third at
								// X+6. The lookup needs the error key to be a guid present in
								// fillMethodBrushes.
								e.Graphics.FillRectangle(this.fillMethodBrushes[pair.Key], e.Bounds.X + markerIndex * 3, e.Bounds.Y, 2, e.Bounds.Height);
								markerIndex++;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Section columns share one repository item per section, so the hidden filter is set again
		/// for each row just before editing starts, from that row's plan item and the section that
		/// owns the editor.
		/// </summary>
		private void OnCustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
		{
			if (e.RepositoryItem is FIESRepositoryItemButtonEdit)
			{
				// The row handle is converted to a data source index because sorting and grouping
				// make handles differ from positions in items.
				PlanItemProxy proxy = (PlanItemProxy)this.items[this.bandedGridView.GetDataSourceRowIndex(e.RowHandle)];
				FIESRepositoryItemButtonEdit editor = (FIESRepositoryItemButtonEdit)e.RepositoryItem;
				// The section is found by a reverse lookup of the editor in
				// sectionRepositoryItems; First throws if the editor is not one of those items.
				editor.HiddenFilter = PlanCatalog.GetHiddenFilter(proxy.PlanItem, this.sectionRepositoryItems.First(pair => pair.Value == editor).Key);
			}
		}

		private void OnInvalidValueException(object sender, InvalidValueExceptionEventArgs e)
		{
			// Replaces the grid's default message for a rejected cell value with a fixed text.
			e.ErrorText = "Wartość nieprawidłowa.";
		}

		protected override void BindControls()
		{
			this.editorName.SetBindingPath(ColumnKinds.NameField);
			this.RegisterControl(editorName);
			this.lookupPeriod.SetBindingPath(ColumnKinds.PeriodField);
			this.RegisterControl(lookupPeriod);
			this.lookupPlan.SetBindingPath(ColumnKinds.PlanField);
			this.RegisterControl(lookupPlan);
			// Section selectors are built after the three header bindings, and they fill the
			// metadata sections that BuildColumns and BuildNode later read.
			BuildSectionSelectors();
		}

		/// <summary>
		/// For each section, creates a selector for filtering and a repository item for editing
		/// grid cells, and stores both, with the section's binding path, under the section's guid.
		/// </summary>
		private void BuildSectionSelectors()
		{
			Dictionary<Guid, SectionDefinition> sections = PlanCatalog.GetSectionsById(541);
			IndexProvider indexProvider = PlanCatalog.GetIndexProvider(541);
			int pathIndex = 0;
			foreach (KeyValuePair<Guid, SectionDefinition> pair in sections)
			{
				SectionDefinition section = pair.Value;
				MonthEditor editor = new MonthEditor();
				editor.Width = 200;
				editor.SetEntityIndex((int)((AccountState)section.GetEntityKind()).GetId());
				editor.AddSelectionChangedHandler(new EventHandler(this.OnSectionSelectorChanged));
				editor.AddButtonClickedHandler(new EventHandler(this.OnSectionSelectorButtonClicked));
				editor.Tag = section;

				FIESRepositoryItemButtonEdit repositoryItem = new FIESRepositoryItemButtonEdit()
				{
					EntityIndex = (int)((AccountState)section.GetEntityKind()).GetId()
				};
				this.gridControl.RepositoryItems.Add(repositoryItem);

				this.sectionEditors[section.GetKeyRef().GetGuid()] = editor;
				// Paths are taken by position, so the n-th section enumerated receives the n-th
				// path from the index provider; this holds only while both share one order.
				this.sectionPaths[section.GetKeyRef().GetGuid()] = indexProvider.GetPath(pathIndex++);
				this.sectionRepositoryItems[section.GetKeyRef().GetGuid()] = repositoryItem;

				FlowLayoutPanel wrapPanel = new FlowLayoutPanel();
				wrapPanel.WrapContents = false;
				wrapPanel.AutoSize = true;
				wrapPanel.Controls.Add(new Label() { Text = section.GetCaption().GetText(), AutoSize = true, Padding = new System.Windows.Forms.Padding(20, 0, 10, 0) });
				wrapPanel.Controls.Add(editor);
				this.flowLayoutPanelMetadata.Controls.Add(wrapPanel);
				// Registering the section here makes it a metadata column, which BuildColumns
				// turns into a grid column in the group band.
				this.metadata.AddSection(section);
			}
		}

		private void OnSectionSelectorButtonClicked(object sender, EventArgs e)
		{

		}

		private void OnSectionSelectorChanged(object sender, EventArgs e)
		{
			// Choices are narrowed before the rows are reloaded, so the filter is built from the
			// selections as they stand after this change.
			UpdateSectionChoices((MonthEditor)sender);
			ReloadItems();
		}

		/// <summary>
		/// Collects every section's current selection in section order and asks the catalog for the
		/// allowed choices of each other selector, given those selections.
		/// </summary>
		private void UpdateSectionChoices(MonthEditor changedEditor)
		{
			Dictionary<int, SectionDefinition> sections = PlanCatalog.GetSectionsByOrder(541);
			// Unselected sections leave a null at their position, so positions in the array always
			// line up with the section order.
			object[] selectedIds = new object[sections.Count];
			int index = 0;
			foreach (KeyValuePair<int, SectionDefinition> pair in sections)
			{
				AccountState selected = this.sectionEditors[pair.Value.GetKeyRef().GetGuid()].GetSelectedValue();
				selectedIds[index++] = selected == null ? null : selected.GetId();
			}

			foreach (KeyValuePair<Guid, MonthEditor> pair in this.sectionEditors)
			{
				if (pair.Value.Equals(changedEditor))
				{
					// The editor that raised the change keeps its own choices; resetting them here
					// could drop the value the user just picked.
					continue;
				}

				pair.Value.SetChoices(PlanCatalog.GetSectionChoices(541, selectedIds, pair.Key));
			}
		}

		/// <summary>
		/// Builds an equality filter from the sections that have a selection, and hides those
		/// sections' columns because every shown row has the same value there.
		/// </summary>
		private NavigationContext BuildSectionFilter()
		{
			FilterBuilder filter = new FilterBuilder();
			//  FILTERS
			foreach (KeyValuePair<string, GridColumnMetadata> column in this.metadata.GetColumns())
			{
				if (column.Value.AttrObject is SectionDefinition)
				{
					SectionDefinition section = (SectionDefinition)column.Value.AttrObject;
					// RealColumn is set in BuildColumns, so this method relies on the columns
					// having been built first.
					MonthEditor editor = this.sectionEditors[section.GetKeyRef().GetGuid()];
					if (editor.GetSelectedValue() != null)
					{
						filter.Add(new CommandBinding(column.Value.ObjectPath, new ConstantValue(editor.GetSelectedValue())));
						column.Value.RealColumn.Visible = false;
					}
					else
					{
						column.Value.RealColumn.Visible = true;
					}
				}
			}

			if (filter.Count() == 0)
			{
				// Null means nothing is selected, which lets ReloadItems keep every row without
				// evaluating a filter.
				return null;
			}

			return filter;
		}

		/// <summary>
		/// Rebuilds the proxy list from all items of the plan model, keeping only items that pass
		/// the section filter, and rebinds the grid.
		/// </summary>
		private void ReloadItems()
		{
			this.items.Clear();
			NavigationContext filter = BuildSectionFilter();
			foreach (PlanMonthRecord item in GetPlanModel().GetItems())
			{
				//      CHECK OF FILTERS
				if (filter != null && !(bool)filter.Evaluate(item, null))
				{
					continue;
				}

				// Refresh is suppressed for each row; the grid is refreshed once after the loop.
				AddItem(item, false);
			}

			this.gridControl.DataSource = this.items;
			this.gridControl.RefreshDataSource();
		}

		/// <summary>
		/// Wraps a plan item in an instance of the generated proxy type, so proxyType must already
		/// be set by BuildColumns.
		/// </summary>
		private void AddItem(PlanMonthRecord item, bool refresh = false)
		{
			PlanItemProxy proxy = (PlanItemProxy)Activator.CreateInstance(this.proxyType);
			proxy.Metadata = this.metadata;
			proxy.PlanItem = item;
			// The handler runs when a proxy changes one of its underlying objects: a changed row
			// brings its values in line with its parameters, and a changed value starts validation
			// again.
			proxy.AddChangeBaseObjectHandler(new PlanItemProxy.ChangeBaseObjectEventHandler((changeSender, changeArgs) =>
			{
				if (changeArgs.BaseObject is PlanMonthRecord)
				{
					this.SynchronizePlanValues((PlanMonthRecord)changeArgs.BaseObject);
					proxy.RefreshData();
					// The proxy's position in items is its data source index, which is converted
					// back to the row handle currently shown.
					int rowHandle = this.bandedGridView.GetRowHandle(this.items.IndexOf(proxy));
					GridView detailView = (GridView)this.bandedGridView.GetDetailView(rowHandle, 0);
					if (detailView != null)
					{
						detailView.RefreshData();
					}
					// Collapsing and expanding the master row rebuilds the detail rows, so values
					// added or removed by SynchronizePlanValues show up.
					this.bandedGridView.CollapseMasterRow(rowHandle, 0);
					this.bandedGridView.ExpandMasterRow(rowHandle, 0);
					this.MarkChanged();
				}
				else if (changeArgs.BaseObject is PlanFieldKey)
				{
					this.ValidateAssignments();
				}
			}));
			this.items.Add(proxy);
			if (refresh)
			{
				this.gridControl.RefreshDataSource();
			}
		}

		/// <summary>
		/// Runs once, from the first OnShown: loads parameters into the metadata, creates the grid
		/// columns for the metadata, generates the proxy type and loads the rows.
		/// </summary>
		private void BuildColumns()
		{
			EntityQuery query = new EntityQuery("Group");
			query.Distinct = true;
			query.SetSelection(new BindingResult(BindingMode.Everything));
			((IParameterStore)query).AddOrderBy(PlanParameter.OrderField);
			EntityCollection parameters = query.Execute();
			foreach (PlanParameter parameter in parameters)
			{
				// Parameters must be in the metadata before its columns are read below and before
				// the proxy type is generated from it.
				this.metadata.AddParameter(parameter);
			}

			BandList bands = new BandList();

			this.gridColumnResourceDisplayName.Width = 80;

			// The four button images match the cases in OnValueButtonClick: 0 spreads the amount
			// evenly, 1 scales the months, 2 clears them and 3 does nothing.
			this.repositoryItemButtonEditValue.Buttons[0].Image = Resources.arrows_left_right;
			this.repositoryItemButtonEditValue.Buttons[1].Image = Resources.arrow_up;
			this.repositoryItemButtonEditValue.Buttons[2].Image = Resources.symbol_multiplication;
			this.repositoryItemButtonEditValue.Buttons[3].Image = Resources.comment_reply;

			// These handlers are attached here, and not in the constructor, and are attached only
			// once because BuildColumns runs only on the first show.
			this.bandedGridView.CustomDrawFooter += new RowObjectCustomDrawEventHandler(this.OnDrawFooter);
			this.gridControl.ViewRegistered += new ViewOperationEventHandler(this.OnViewRegistered);
			this.bandedGridView.MasterRowExpanded += new CustomMasterRowEventHandler(this.OnMasterRowExpanded);

			this.bandedGridView.OptionsView.ShowFooter = true;
			this.bandedGridView.EndGrouping += OnEndGrouping;

			foreach (KeyValuePair<string, GridColumnMetadata> column in this.metadata.GetColumns())
			{
				string[] pathParts = column.Value.ColumnPath.Split(new char[] { '/' });
				// The caption is the last segment of the column path; for example "A/B/C" gives
				// "C", while the full path picks the band below.
				string caption = pathParts.Last();

				BandedGridColumn bandColumn = new BandedGridColumn();
				bandColumn.AppearanceHeader.Options.UseTextOptions = true;
				bandColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
				bandColumn.Caption = caption;
				bandColumn.Visible = true;
				bandColumn.FieldName = column.Key;
				// The Tag holds the whole metadata pair, so handlers can get from a grid column
				// back to its metadata.
				bandColumn.Tag = column;

				column.Value.RealColumn = bandColumn;

				if (column.Value.AttrObject is SectionDefinition)
				{
					SectionDefinition section = (SectionDefinition)column.Value.AttrObject;
					// ColVIndex is set before and again after the column joins the band, so the
					// order in the group band follows the section order.
					bandColumn.ColVIndex = section.GetOrder().GetNumber();
					bandColumn.ColumnEdit = this.sectionRepositoryItems[section.GetKeyRef().GetGuid()];
					bandColumn.OptionsColumn.AllowGroup = DefaultBoolean.True;
					bandColumn.OptionsColumn.AllowSort = DefaultBoolean.True;
					bandColumn.SortMode = ColumnSortMode.DisplayText;
					this.gridBandGroup.Columns.Add(bandColumn);
					bandColumn.ColVIndex = section.GetOrder().GetNumber();
				}
				else
				{
					// Value columns go into a band nested under the resources band according to
					// their path; each gets a sum in group rows and cannot be grouped by.
					GridBand band = bands.GetColumnsBand(this.gridBandResources, column.Value.ColumnPath, true);
					band.AppearanceHeader.Options.UseTextOptions = true;
					band.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;

					this.bandedGridView.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, column.Key, bandColumn, ""));

					bandColumn.OptionsColumn.AllowGroup = DefaultBoolean.False;

					band.Columns.Add(bandColumn);
				}
			}
			// Month columns go into the detail view, which shows one row per value, and are summed
			// in group rows like the value columns.
			foreach (KeyValuePair<string, GridColumnMetadata> column in this.metadata.MonthMetadata.Columns)
			{
				GridColumn monthColumn = new GridColumn();
				monthColumn.AppearanceHeader.Options.UseTextOptions = true;
				monthColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
				monthColumn.Caption = column.Value.Name;
				monthColumn.Visible = true;
				monthColumn.FieldName = column.Key;
				monthColumn.Tag = column;

				column.Value.RealColumn = monthColumn;

				this.bandedGridView.GroupSummary.Add(new GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Sum, column.Key, monthColumn, ""));

				monthColumn.OptionsColumn.AllowGroup = DefaultBoolean.False;

				this.gridViewMetadata.Columns.Add(monthColumn);
			}
			// The proxy type is generated only after all columns exist, and ReloadItems must run
			// after it because AddItem creates instances of this type.
			this.proxyType = ProxyGenerator.CreateType<PlanItemProxy>(this.metadata, "FIES.Client.CustomClasses.PlanItemProxy");
			ReloadItems();

			this.bandedGridView.BestFitColumns(true);
		}

		/// <summary>
		/// Draws the default footer and then a legend of the fill methods, each a 2-pixel stripe in
		/// its colour followed by its name.
		/// </summary>
		private void OnDrawFooter(object sender, RowObjectCustomDrawEventArgs e)
		{
			e.Handled = true;
			e.Painter.DrawObject(e.Info);
			int offset = 30;
			foreach (SettingKeys fillMethod in PlanCatalog.GetFillMethods())
			{
				e.Graphics.FillRectangle(this.fillMethodBrushes[fillMethod.GetKeyRef().GetGuid()], e.Bounds.X + offset, e.Bounds.Y + 6, 2, e.Bounds.Height - 12);
				SizeF textSize = e.Graphics.MeasureString(fillMethod.GetName().GetText(), e.Appearance.Font);
				e.Graphics.DrawString(fillMethod.GetName().GetText(), e.Appearance.Font, e.Appearance.GetForeBrush(e.Cache), e.Bounds.X + offset + 10, e.Bounds.Y + (e.Bounds.Height - textSize.Height) / 2f);
				// Each entry moves the start by 20 plus the width of its text; starting at 30, a
				// name 50 pixels wide puts the next stripe at 100.
				offset += 20 + (int)textSize.Width;
			}
		}

		private void OnViewRegistered(object sender, ViewOperationEventArgs e)
		{

		}

		private void OnMasterRowExpanded(object sender, CustomMasterRowEventArgs e)
		{

		}

		/// <summary>
		/// Loads the rules for the model's period and plan, including each rule's requirements with
		/// fill method, parameter and amount.
		/// </summary>
		private void LoadFilterRules()
		{
			this.filterRules.Clear();
			ColumnKinds model = GetPlanModel();
			if (model.GetPeriod() == null || model.GetPlan() == null)
			{
				// Without both a period and a plan the rule list stays empty, and
				// ValidateAssignments then finds no rule for any row, so every value of every row
				// gets a no-value error.
				return;
			}
			EntityQuery query = new EntityQuery("GroupSection");
			query.SetSelection(new BindingResult(PlanCatalog.GetEntityType(546)));
			BindingResult fillMethodSelection = query.GetSelection();
			fillMethodSelection.Include(new ArgumentList(new ArgumentValue[2] { PlanFilterRule.RequirementsField, RuleRequirement.FillMethodField }));
			BindingResult parameterSelection = query.GetSelection();
			parameterSelection.Include(new ArgumentList(new ArgumentValue[3] { PlanFilterRule.RequirementsField, RuleRequirement.ParameterField, BindingMode.Everything }));
			BindingResult amountSelection = query.GetSelection();
			amountSelection.Include(new ArgumentList(new ArgumentValue[3] { PlanFilterRule.RequirementsField, RuleRequirement.AmountField, BindingMode.Everything }));
			FilterBuilder filter = new FilterBuilder();
			filter.Add(new CommandBinding(PlanFilterRule.PeriodField, new ConstantValue((AccountState)model.GetPeriod())));
			filter.Add(new CommandBinding(PlanFilterRule.PlanField, new ConstantValue((AccountState)model.GetPlan())));
			((IParameterStore)query).Filter = filter;
			EntityCollection rules = query.Execute();
			foreach (PlanFilterRule rule in rules)
			{
				this.filterRules.Add(rule);
			}
		}

		/// <summary>
		/// Checks rows against the rules in two passes, both comparing keys by position where a
		/// null on either side matches anything. The first pass flags every value of a row that
		/// matches no rule. The second pass totals the amounts of the rows each rule matches and
		/// flags values whose total misses a requirement.
		/// </summary>
		private bool ValidateAssignments()
		{
			this.valueErrors.Clear();
			IndexProvider ruleIndex = PlanCatalog.GetIndexProvider(546);
			IndexProvider itemIndex = PlanCatalog.GetIndexProvider(541);
			// Rule keys depend only on the rule, so they are computed once per rule guid during
			// the first pass.
			Dictionary<Guid, object[]> ruleKeysCache = new Dictionary<Guid, object[]>();
			foreach (PlanItemProxy proxy in this.items)
			{
				object[] itemKeys = PlanCatalog.NormalizeKeys((object[])((NavigationContext)itemIndex).Evaluate(proxy.PlanItem, null), PlanCatalog.KeyMode.Ids);
				bool unmatched = true;
				foreach (PlanFilterRule rule in this.filterRules)
				{
					object[] ruleKeys;
					if (!ruleKeysCache.TryGetValue(rule.GetKeyRef().GetGuid(), out ruleKeys))
					{
						ruleKeys = PlanCatalog.NormalizeKeys((object[])((NavigationContext)ruleIndex).Evaluate(rule, null), PlanCatalog.KeyMode.Ids);
						ruleKeysCache[rule.GetKeyRef().GetGuid()] = ruleKeys;
					}
					bool matches = true;
					for (int index = 0; index < ruleKeys.Length; index++)
					{
						// For example, rule keys [A, null] match item keys [A, B] and [A, null],
						// but not [C, B]. The item keys must be at least as long as the rule keys.
						if (ruleKeys[index] != null && itemKeys[index] != null && !ruleKeys[index].Equals(itemKeys[index]))
						{
							matches = false;
							break;
						}
					}

					if (matches)
					{
						unmatched = false;
						break;
					}
				}

				if (unmatched)
				{
					foreach (PlanFieldKey value in proxy.PlanItem.GetValues())
					{
						// Errors for rows that match no rule are stored under Guid.Empty; they are
						// all marked IsNoValue, so cell drawing tints them instead of looking up a
						// fill method brush.
						if (!this.valueErrors.ContainsKey(Guid.Empty))
						{
							this.valueErrors[Guid.Empty] = new List<PlanValueError>();
						}
						this.valueErrors[Guid.Empty].Add(new PlanValueError()
						{
							PlanValue = value,
							ValueError = "Nie oszacowano żadnych wartości w danym wierszu",
							IsNoValue = true
						});
					}
				}
			}
			foreach (PlanFilterRule rule in this.filterRules)
			{
				object[] ruleValues = (object[])((NavigationContext)ruleIndex).Evaluate(rule, null);
				// The keys are normalized from a clone, because the raw values are needed again
				// below to build the labels for the message.
				object[] ruleKeys = PlanCatalog.NormalizeKeys((object[])ruleValues.Clone(), PlanCatalog.KeyMode.Ids);
				List<PlanItemProxy> matchingItems = new List<PlanItemProxy>();
				Dictionary<CompositeKey, int> totals = new Dictionary<CompositeKey, int>();
				foreach (PlanItemProxy proxy in this.items)
				{
					object[] itemKeys = PlanCatalog.NormalizeKeys((object[])((NavigationContext)itemIndex).Evaluate(proxy.PlanItem, null), PlanCatalog.KeyMode.Ids);
					bool matches = true;
					for (int index = 0; index < ruleKeys.Length; index++)
					{
						if (ruleKeys[index] != null && itemKeys[index] != null && !ruleKeys[index].Equals(itemKeys[index]))
						{
							matches = false;
							break;
						}
					}

					if (matches)
					{
						matchingItems.Add(proxy);
						// The same amount is added under every fill method, so for one parameter
						// the totals are equal across fill methods; empty amounts count as 0.
						foreach (SettingKeys fillMethod in PlanCatalog.GetFillMethods())
						{
							foreach (PlanFieldKey value in proxy.PlanItem.GetValues())
							{
								CompositeKey key = new CompositeKey();
								key.GetKeys().Add(fillMethod.GetId());
								key.GetKeys().Add(value.GetParameter().GetId());
								if (!totals.ContainsKey(key))
								{
									totals[key] = 0;
								}

								totals[key] = totals[key] + (value.GetAmount().IsNull() ? 0 : value.GetAmount().GetNumber());
							}
						}
					}
				}
				if (matchingItems.Count > 0)
				{
					object[] labels = PlanCatalog.NormalizeKeys((object[])ruleValues.Clone(), PlanCatalog.KeyMode.Labels);
					// Labels are joined with HTML line breaks, since the tooltips that show this
					// message allow HTML.
					string message = string.Join<object>("<br>", labels.Where(label => label != null));
					foreach (RuleRequirement requirement in rule.GetRequirements())
					{
						CompositeKey key = new CompositeKey();
						key.GetKeys().Add(requirement.GetFillMethod().GetId());
						key.GetKeys().Add(requirement.GetParameter().GetId());
						// A requirement is checked only when it has an amount and some matching
						// row has a value for its parameter. For example, a requirement of 100
						// against two rows with 40 and 50 gives a total of 90, so both values are
						// flagged with NeedValue 100 and CurrentValue 90.
						if (!requirement.GetAmount().IsNull() && totals.ContainsKey(key) && requirement.GetAmount().GetNumber() != totals[key])
						{
							foreach (PlanItemProxy proxy in matchingItems)
							{
								foreach (PlanFieldKey value in proxy.PlanItem.GetValues())
								{
									if (value.GetParameter().GetId().Equals(requirement.GetParameter().GetId()))
									{
										Guid fillMethodId = (Guid)requirement.GetFillMethod().GetId();
										if (!this.valueErrors.ContainsKey(fillMethodId))
										{
											this.valueErrors[fillMethodId] = new List<PlanValueError>();
										}
										this.valueErrors[fillMethodId].Add(new PlanValueError()
										{
											PlanValue = value,
											ValueError = message,
											NeedValue = requirement.GetAmount().GetNumber(),
											CurrentValue = totals[key]
										});
										// Only the first value of each row for this parameter is
										// flagged.
										break;
									}
								}
							}
						}
					}
				}
			}
			// The result is always true; callers here rely only on the filled valueErrors.
			return true;
		}

		/// <summary>
		/// Builds the binding result used to load the plan with its items, values and sections.
		/// </summary>
		/// <param name="context">
		/// The context of the action that loads the data. </param>
		/// <returns>
		/// The binding result of the base class extended with the plan paths.
		/// </returns>
		public override BindingResult BuildNode(ActionContext context)
		{
			BindingResult result = base.BuildNode(context);
			result.Include(new ArgumentList(new ArgumentValue[2] { ColumnKinds.ItemsField, BindingMode.Everything }));
			result.Include(new ArgumentList(new ArgumentValue[3] { ColumnKinds.ItemsField, PlanMonthRecord.ValuesField, BindingMode.Everything }));
			result.Include(new ArgumentList(new ArgumentValue[4] { ColumnKinds.ItemsField, PlanMonthRecord.ValuesField, PlanFieldKey.ParameterField, PlanParameter.DefaultAmountField }));
			result.Include(new ArgumentList(new ArgumentValue[4] { ColumnKinds.ItemsField, PlanMonthRecord.ValuesField, PlanFieldKey.MonthsField, BindingMode.Everything }));
			ArgumentList itemsPath = new ArgumentList(ColumnKinds.ItemsField);
			foreach (KeyValuePair<string, GridColumnMetadata> column in this.metadata.GetColumns())
			{
				if (column.Value.AttrObject is SectionDefinition)
				{
					// Each section column's display path is loaded under the items as well, so the
					// section values in the grid can show their captions.
					result.Include(itemsPath.Combine(true, new ArgumentList[] { column.Value.AttrDisplayPath }));
				}
			}
			return result;
		}

		/// <summary>
		/// Builds the columns, the filter rules and the validation state when the form is first shown.
		/// </summary>
		public override void OnShown()
		{
			// The setup runs once, on the first show with a model. The order matters: BuildColumns
			// loads the rows, LoadFilterRules loads the rules, and ValidateAssignments needs both.
			if (GetPlanModel() != null)
			{
				if (this.firstShow)
				{
                    // The plan lookup is editable only when the module check on this line reports
                    // registration.
                    lookupPlan.SetLocked(!CALDANIX.Client.LocalAdminClientModule.IsRegistered());
					this.firstShow = false;

					//  BUILDING VARIABLE COLUMNS
					BuildColumns();
					//  LOADING FILTER RULES
					LoadFilterRules();
					//  BUILD LOCAL ASSESMENT CONTEXT
					ValidateAssignments();
				}
			}
			// The base OnShown runs on every show, with or without a model.
			base.OnShown();
		}

		/// <summary>
		/// Makes a row's values match the parameters the catalog requires for it: missing
		/// parameters get a new value and parameters no longer required lose theirs.
		/// </summary>
		private void SynchronizePlanValues(PlanMonthRecord item)
		{
			List<PlanParameter> requiredParameters = PlanCatalog.GetRequiredParameters(item, false);
			List<PlanFieldKey> obsoleteValues = new List<PlanFieldKey>();

			foreach (PlanFieldKey value in item.GetValues())
			{
				if (!requiredParameters.Contains(value.GetParameter()))
				{
					// Obsolete values are collected first and removed after the loops, so the
					// value collection is not changed while it is being enumerated.
					obsoleteValues.Add(value);
				}
			}
			foreach (PlanParameter parameter in requiredParameters)
			{
				PlanParameter current = parameter;
				// Existing values are matched to parameters by id, so a parameter that already has
				// a value does not get a second one.
				if (item.GetValues().FirstOrDefault(existing => ((PlanFieldKey)existing).GetParameter().GetId().Equals(current.GetId())) == null)
				{
					PlanFieldKey value = (PlanFieldKey)item.GetValues().AddNew();
					value.SetParameter((PlanParameter)current.GetReference());
					if (!current.GetDefaultAmount().IsNull() && current.GetDefaultAmount().IsNonZero())
					{
						// A month record is created only when the parameter has a non-zero default
						// amount; other new values start without months.
						value.SetMonths((MonthlyRecordBase)value.GetContext().Create(545, true));
					}
				}
			}
			foreach (PlanFieldKey value in obsoleteValues)
			{
				item.GetValues().Remove(value);
			}
		}

		private void OnGridKeyDown(object sender, KeyEventArgs e)
		{
			// KeyData is compared exactly, so Insert or Delete with a modifier key is ignored.
			if (e.KeyData == Keys.Insert)
			{
				AddNewItem();
			}
			else if (e.KeyData == Keys.Delete && !this.bandedGridView.IsEditing)
			{
				// Delete removes the row only outside an editor, so Delete inside a cell still
				// edits the text.
				this.bandedGridView.DeleteRow(this.bandedGridView.FocusedRowHandle);
			}
		}

		/// <summary>
		/// Creates a plan item that inherits the grouped column values of the focused row and the
		/// current section selections, so the new row appears in the same group and passes the
		/// section filter.
		/// </summary>
		private void AddNewItem()
		{
			PlanItemProxy focusedProxy = (PlanItemProxy)this.bandedGridView.GetRow(this.bandedGridView.FocusedRowHandle);
			PlanMonthRecord item = (PlanMonthRecord)GetPlanModel().GetItems().AddNew();
			if (focusedProxy != null)
			{
				foreach (BandedGridColumn groupedColumn in this.bandedGridView.GroupedColumns)
				{
					// A grouped column is mapped back to its metadata through RealColumn; First
					// throws if a grouped column has no metadata.
					GridColumnMetadata column = focusedProxy.Metadata.GetColumns().First(pair => pair.Value.RealColumn == groupedColumn).Value;

					AccountState groupValue = (AccountState)focusedProxy.PlanItem.GetValue(column.ObjectPath);
                    item.SetValue(column.ObjectPath, groupValue);
				}
			}
			foreach (KeyValuePair<Guid, MonthEditor> pair in this.sectionEditors)
			{
				if (pair.Value.GetSelectedValue() != null)
				{
					object current = item.GetValue(this.sectionPaths[pair.Key]);
					// A section selection fills only a path that is still empty, so values copied
					// from the focused row's groups take precedence.
					if (current == null)
					{
                        item.SetValue(this.sectionPaths[pair.Key], pair.Value.GetSelectedValue());
					}
				}
			}
			this.AddItem(item, true);
			// Values are synchronized after the proxy exists, and when focusedProxy is null only
			// the section selections are applied to the new item.
			SynchronizePlanValues(item);
			if (focusedProxy != null)
			{
				focusedProxy.RefreshData();
			}
			this.bandedGridView.RefreshRow(this.bandedGridView.FocusedRowHandle);
		}

		private void OnMultiselectionClick(object sender, EventArgs e)
		{
			// Unsaved edits need a confirmation: Yes saves first and stops if saving fails, No
			// cancels, and only then is the module opened for this plan.
			if (this.HasChanges() || GetPlanModel().IsChanged() || GetPlanModel().IsNew)
			{
				if (MessageBox.Show(this, "Wprowadzone dane zostaną utracone, czy kontynuować?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (!base.SaveChanges())
					{
						return;
					}
				}
				else
				{
					return;
				}
			}
			ModuleNavigator.Open(GetPlanModel().Key(), false, "5");
		}

		private void OnDetailsClick(object sender, EventArgs e)
		{
			this.gridControl.ShowRibbonPrintPreview();
		}

		private void OnValueButtonClick(object sender, ButtonPressedEventArgs e)
		{
			// The buttons belong to the detail view, so the focused detail view is searched;
			// without one nothing happens and nothing is marked changed.
			GridView detailView = this.bandedGridView.ViewRepository.Views.FirstOrDefault(view => view.IsDetailView && view.IsFocusedView) as GridView;
			if (detailView == null)
			{
				return;
			}
			PlanValueProxy value = detailView.GetFocusedRow() as PlanValueProxy;
			switch (e.Button.Index)
			{
				case 0:
					ResetDistribution(value);
					break;
				case 1:
					{
						int total = value.PlanValue.GetMonths().GetTotal();
						// With no months filled in, scaling would divide by zero, so the amount is
						// spread evenly instead.
						if (total == 0)
						{
							ResetDistribution(value);
						}
						else
						{
							// For example, with an amount of 100 and only January, February and
							// March at 10 each, the total is 30 and the difference is 70, so each
							// becomes 10 + 70 * 10 / 30 = 33 by integer division, for a total of
							// 99.
							int difference = value.PlanValue.GetAmount().GetNumber() - total;
							MonthValue[] monthValues = GetMonthValues(value.PlanValue);
							foreach (MonthValue month in monthValues)
							{
								// Each month grows in proportion to its share of the old total, so
								// months at 0 stay at 0 before the correction below.
								month.SetNumber(month.GetNumber() + difference * month.GetNumber() / total);
							}
							// The units lost to truncation are added back one per month, starting
							// from January. Continuing the example, 1 remains, so January ends at
							// 34 and the total is 100. A negative remainder is taken back one per
							// non-empty month in the same order.
							int remaining = value.PlanValue.GetAmount().GetNumber() - value.PlanValue.GetMonths().GetTotal();
							foreach (MonthValue month in monthValues)
							{
								if (remaining < 0 && month.GetNumber() > 0)
								{
									month.SetNumber(month.GetNumber() - 1);
									remaining++;
								}
								else
								{
									month.SetNumber(month.GetNumber() + TakeOne(ref remaining));
								}
							}
						}
					}
					break;
				case 2:
					foreach (MonthValue month in GetMonthValues(value.PlanValue))
					{
						month.SetNumber(0);
					}
					break;
				case 3:
					// Button 3 changes no months, but the row is still marked changed and
					// refreshed below.
					break;
			}
			// Every handled button marks the form changed and redraws only the focused detail row.
			this.MarkChanged();
			detailView.RefreshRow(detailView.FocusedRowHandle);
		}

		private void ResetDistribution(PlanValueProxy value)
		{
			DistributeEvenly(value.PlanValue);
		}

		/// <summary>
		/// Splits the amount into twelve equal parts and gives the remainder to the first months,
		/// one unit each. For example, 100 gives a share of 8 and a rest of 4, so January to April
		/// get 9 and May to December get 8, totalling 100.
		/// </summary>
		private void DistributeEvenly(PlanFieldKey value)
		{
			int share = value.GetAmount().GetNumber() / 12;
			int rest = value.GetAmount().GetNumber() - share * 12;
			foreach (MonthValue month in GetMonthValues(value))
			{
				month.SetNumber(share + TakeOne(ref rest));
			}
		}

		/// <summary>
		/// The months are returned from January to December, and the remainder loops depend on that
		/// order to give the extra units to the earliest months.
		/// </summary>
		private static MonthValue[] GetMonthValues(PlanFieldKey value)
		{
			MonthlyValues months = value.GetMonths();
			return new MonthValue[]
			{
				months.January(), months.February(), months.March(), months.April(),
				months.May(), months.June(), months.July(), months.August(),
				months.September(), months.October(), months.November(), months.December()
			};
		}

		/// <summary>
		/// Hands out one unit while the counter is positive and decrements it; a zero or negative
		/// counter yields 0 and stays unchanged.
		/// </summary>
		private int TakeOne(ref int rest)
		{
			if (rest > 0)
			{
				rest = rest - 1;
				return 1;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Builds a tooltip for a grid cell that lists its validation errors, grouped by fill
		/// method, with the current and needed totals for requirement errors.
		/// </summary>
		private void OnGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			GridHitInfo hitInfo = bandedGridView.CalcHitInfo(e.ControlMousePosition);
			if (hitInfo.HitTest != GridHitTest.RowCell)
			{
				return;
			}
			GridColumn column = hitInfo.Column;
			PlanItemProxy proxy = this.bandedGridView.GetRow(hitInfo.RowHandle) as PlanItemProxy;

			// A tooltip already supplied for this position is kept.
			if (e.Info != null)
			{
				return;
			}

			List<BaseToolTipItem> toolTipItems = new List<BaseToolTipItem>();
			List<SettingKeys> fillMethods = PlanCatalog.GetFillMethods();
			foreach (KeyValuePair<Guid, List<PlanValueError>> pair in this.valueErrors)
			{
				// Errors are matched to the cell by value reference, as in OnGridCustomDrawCell.
				IEnumerable<PlanValueError> errors = pair.Value.Where(error => (object)error.PlanValue == proxy.GetValue(column.FieldName));
				bool first = true;
				foreach (PlanValueError error in errors)
				{
					if (first)
					{
						first = false;
						// The title with the fill method name and coloured mark is added once per
						// error group; the Guid.Empty group matches no fill method and gets no
						// title.
						foreach (SettingKeys fillMethod in fillMethods)
						{
							if (fillMethod.GetKeyRef().GetGuid() == pair.Key)
							{
								Color color = Color.FromArgb(fillMethod.GetColor().GetNumber());
								toolTipItems.Add(new ToolTipTitleItem()
								{
									Text = string.Format("Sposób wypełnienia<br><color='_argb({1},{2},{3},{4})'>&sect;</color> {0}", fillMethod.GetName().GetText(), color.A, color.R, color.G, color.B),
									AllowHtmlText = DefaultBoolean.True
								});
								break;
							}
						}
					}

					toolTipItems.Add(new ToolTipItem()
					{
						Text = error.ValueError,
						AllowHtmlText = DefaultBoolean.True
					});
					if (!error.IsNoValue)
					{
						toolTipItems.Add(new ToolTipItem()
						{
							Text = string.Format("Obecnie oszacowano: {0}", error.CurrentValue),
							AllowHtmlText = DefaultBoolean.True
						});
						toolTipItems.Add(new ToolTipItem()
						{
							Text = string.Format("Aby osiągnąć pożądane wyniki, należy oszacować: {0}", error.NeedValue),
							AllowHtmlText = DefaultBoolean.True
						});
					}
					toolTipItems.Add(new ToolTipSeparatorItem());
				}
			}

			if (toolTipItems.Count > 0)
			{
				// Each error ends with a separator, so the last one is removed to avoid a trailing
				// line.
				toolTipItems.RemoveAt(toolTipItems.Count - 1);
				SuperToolTip superToolTip = new SuperToolTip();
				foreach (BaseToolTipItem toolTipItem in toolTipItems)
				{
					superToolTip.Items.Add(toolTipItem);
				}

				ToolTipControlInfo info = new ToolTipControlInfo("1", "2");
				info.SuperTip = superToolTip;
				e.Info = info;
			}
		}

		private void OnToolTipCustomDraw(object sender, ToolTipControllerCustomDrawEventArgs e)
		{

		}

		private void OnToolTipCalcSize(object sender, ToolTipControllerCalcSizeEventArgs e)
		{

		}

		private void OnToolTipBeforeShow(object sender, ToolTipControllerShowEventArgs e)
		{

		}

		private void OnPlanButtonClicked(object sender, EventArgs e)
		{
			// Reloads the rules after the plan button is clicked; valueErrors stay as they are
			// until ValidateAssignments runs again.
			LoadFilterRules();
		}

		private void OnPeriodButtonClicked(object sender, EventArgs e)
		{
			// Reloads the rules after the period button is clicked, in the same way as
			// OnPlanButtonClicked.
			LoadFilterRules();
		}

		private void OnPreviewClick(object sender, EventArgs e)
		{
			this.gridControl.ShowRibbonPrintPreview();
		}

		private void OnPeriodsClick(object sender, EventArgs e)
		{
			// Confirms unsaved edits in the same way as OnMultiselectionClick and then opens the
			// same module for this plan.
			if (this.HasChanges() || GetPlanModel().IsChanged() || GetPlanModel().IsNew)
			{
				if (MessageBox.Show(this, "Wprowadzone dane zostaną utracone, czy kontynuować?", "Potwierdzenie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					if (!base.SaveChanges())
					{
						return;
					}
				}
				else
				{
					return;
				}
			}
			ModuleNavigator.Open(GetPlanModel().Key(), false, "5");
		}

		private void OnFindClick(object sender, EventArgs e)
		{
			this.bandedGridView.ShowFindPanel();
		}

		private void OnRevertClick(object sender, EventArgs e)
		{
			// Every value of every plan item is reset, including items that are hidden by the
			// section filter.
			foreach (PlanMonthRecord item in GetPlanModel().GetItems())
			{
				foreach (PlanFieldKey value in item.GetValues())
				{
					DistributeEvenly(value);
				}
			}
		}

		private void OnDeleteClick(object sender, EventArgs e)
		{
			// Negative handles are group rows, so only a focused data row is deleted.
			if (this.bandedGridView.FocusedRowHandle >= 0)
			{
				this.bandedGridView.DeleteRow(this.bandedGridView.FocusedRowHandle);
			}
		}

		private void OnAddClick(object sender, EventArgs e)
		{
			AddNewItem();
		}

		private void OnRowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
		{
			// The grid's delete is carried into the model by removing the plan item from the
			// plan's items and marking the form changed.
			PlanItemProxy proxy = e.Row as PlanItemProxy;
			if (proxy != null)
			{
                GetPlanModel().GetItems().Remove(proxy.PlanItem);
				this.MarkChanged();
				base.RefreshBindings();
			}
		}

		private void OnValidateRow(object sender, ValidateRowEventArgs e)
		{

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			if (disposing)
			{
				// The brushes are created in the constructor and owned by this form, so they are
				// released here with the designer components.
				foreach (Brush brush in this.fillMethodBrushes.Values)
				{
					brush.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Lays out the header, the selector panel and the grid; the level node makes
		/// gridViewMetadata the detail view of bandedGridView, and the value editor's four buttons
		/// receive their images in BuildColumns.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			SerializableAppearanceObject serializableAppearanceObject1 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject2 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject3 = new SerializableAppearanceObject();
			SerializableAppearanceObject serializableAppearanceObject4 = new SerializableAppearanceObject();
			GridLevelNode gridLevelNode1 = new GridLevelNode();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlanGridForm));
			this.gridViewMetadata = new GridView();
			this.gridColumnResourceDisplayName = new GridColumn();
			this.repositoryItemButtonEditValue = new RepositoryItemButtonEdit();
			this.gridColumnLog = new GridColumn();
			this.gridColumnObserved = new GridColumn();
			this.gridControl = new GridControl();
			this.bandedGridView = new AdvBandedGridView();
			this.gridBandGroup = new GridBand();
			this.gridBandResources = new GridBand();
			this.gridColumnSectorName = new BandedGridColumn();
			this.repositoryItemButtonEditSectionName = new RepositoryItemButtonEdit();
			this.toolTipController = new ToolTipController(this.components);
			this.labelName = new Label();
			this.editorName = new ValueTextBox();
			this.labelPeriod = new Label();
			this.lookupPlan = new LookupBox();
			this.labelPlan = new Label();
			this.imageList = new ImageList(this.components);
			this.splitContainerMain = new SplitContainer();
			this.flowLayoutPanelMetadata = new FlowLayoutPanel();
			this.toolStripCatalog = new ToolStrip();
			this.toolStripBtnAdd = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.toolStripBtnDelete = new ToolStripButton();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.toolStripBtnRevert = new ToolStripButton();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.toolStripBtnFind = new ToolStripButton();
			this.toolStripSeparator5 = new ToolStripSeparator();
			this.toolStripBtnPreview = new ToolStripButton();
			this.toolStripSeparator6 = new ToolStripSeparator();
			this.lookupPeriod = new LookupBox();
			this.buttonMultiselection = new Button();
			this.buttonDetails = new Button();
			this.toolStripBtnPeriods = new ToolStripButton();
			this.toolStripSeparator8 = new ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMetadata)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditValue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSectionName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
			this.splitContainerMain.Panel1.SuspendLayout();
			this.splitContainerMain.Panel2.SuspendLayout();
			this.splitContainerMain.SuspendLayout();
			this.toolStripCatalog.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridViewMetadata
			// 
			this.gridViewMetadata.Columns.AddRange(new GridColumn[] { this.gridColumnResourceDisplayName, this.gridColumnLog, this.gridColumnObserved });
			this.gridViewMetadata.GridControl = this.gridControl;
			this.gridViewMetadata.Name = "gridViewMetadata";
			this.gridViewMetadata.OptionsView.ShowGroupPanel = false;
			// 
			// gridColumnResourceDisplayName
			// 
			this.gridColumnResourceDisplayName.Caption = "...";
			this.gridColumnResourceDisplayName.ColumnEdit = this.repositoryItemButtonEditValue;
			this.gridColumnResourceDisplayName.FieldName = "ResourceDisplayName";
			this.gridColumnResourceDisplayName.Name = "ResourceDisplayName";
			this.gridColumnResourceDisplayName.OptionsColumn.AllowGroup = DefaultBoolean.False;
			this.gridColumnResourceDisplayName.OptionsColumn.AllowMove = false;
			this.gridColumnResourceDisplayName.OptionsColumn.Printable = DefaultBoolean.False;
			this.gridColumnResourceDisplayName.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
			this.gridColumnResourceDisplayName.Visible = true;
			this.gridColumnResourceDisplayName.VisibleIndex = 0;
			// 
			// repositoryItemButtonEditValue
			// 
			this.repositoryItemButtonEditValue.AutoHeight = false;
			this.repositoryItemButtonEditValue.Buttons.AddRange(new EditorButton[] {
				new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject1, "", null, null, true),
				new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject2, "", null, null, true),
				new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject3, "", null, null, true),
				new EditorButton(ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new KeyShortcut(Keys.None), serializableAppearanceObject4, "", null, null, true)});
			this.repositoryItemButtonEditValue.Name = "repositoryItemButtonEditSectionsCEOG";
			this.repositoryItemButtonEditValue.TextEditStyle = TextEditStyles.DisableTextEditor;
			this.repositoryItemButtonEditValue.ButtonClick += new ButtonPressedEventHandler(this.OnValueButtonClick);
			// 
			// gridColumnLog
			// 
			this.gridColumnLog.Caption = "Log";
			this.gridColumnLog.FieldName = "Log";
			this.gridColumnLog.Name = "gridColumnLog";
			this.gridColumnLog.Visible = true;
			this.gridColumnLog.VisibleIndex = 1;
			// 
			// gridColumnObserved
			// 
			this.gridColumnObserved.Caption = "Oszacowano";
			this.gridColumnObserved.FieldName = "Observed";
			this.gridColumnObserved.Name = "gridColumnObserved";
			this.gridColumnObserved.Visible = true;
			this.gridColumnObserved.VisibleIndex = 2;
			// 
			// gridControl
			// 
			this.gridControl.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
			gridLevelNode1.LevelTemplate = this.gridViewMetadata;
			gridLevelNode1.RelationName = "GridLevelCatalog";
			this.gridControl.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
			this.gridControl.Location = new Point(0, 40);
			this.gridControl.MainView = this.bandedGridView;
			this.gridControl.Name = "gridSectionCEOG";
			this.gridControl.RepositoryItems.AddRange(new RepositoryItem[] { this.repositoryItemButtonEditSectionName, this.repositoryItemButtonEditValue });
			this.gridControl.Size = new Size(665, 323);
			this.gridControl.TabIndex = 0;
			this.gridControl.ToolTipController = this.toolTipController;
			this.gridControl.ViewCollection.AddRange(new BaseView[] { this.bandedGridView, this.gridViewMetadata });
			// 
			// bandedGridView
			// 
			this.bandedGridView.Bands.AddRange(new GridBand[] { this.gridBandGroup, this.gridBandResources });
			this.bandedGridView.Columns.AddRange(new BandedGridColumn[] { this.gridColumnSectorName });
			this.bandedGridView.GridControl = this.gridControl;
			this.bandedGridView.Name = "bandedGridViewSectionsCEOG";
			this.bandedGridView.OptionsBehavior.AllowAddRows = DefaultBoolean.True;
			this.bandedGridView.OptionsBehavior.AllowDeleteRows = DefaultBoolean.True;
			this.bandedGridView.OptionsDetail.ShowDetailTabs = false;
			this.bandedGridView.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.OnRowDeleting);
			this.bandedGridView.ValidateRow += new ValidateRowEventHandler(this.OnValidateRow);
			// 
			// gridBandGroup
			// 
			this.gridBandGroup.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBandGroup.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridBandGroup.Caption = "Grupowanie";
			this.gridBandGroup.Name = "gridBandRelationshipCEOG";
			this.gridBandGroup.VisibleIndex = 0;
			this.gridBandGroup.Width = 322;
			// 
			// gridBandResources
			// 
			this.gridBandResources.AppearanceHeader.Options.UseTextOptions = true;
			this.gridBandResources.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			this.gridBandResources.Caption = "Zasoby";
			this.gridBandResources.Name = "gridBandCEOG";
			this.gridBandResources.VisibleIndex = 1;
			this.gridBandResources.Width = 384;
			// 
			// gridColumnSectorName
			// 
			this.gridColumnSectorName.Caption = "gridColumnSectorName";
			this.gridColumnSectorName.Name = "gridColumnSectorName";
			this.gridColumnSectorName.Visible = true;
			// 
			// repositoryItemButtonEditSectionName
			// 
			this.repositoryItemButtonEditSectionName.AutoHeight = false;
			this.repositoryItemButtonEditSectionName.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			this.repositoryItemButtonEditSectionName.Name = "repositoryItemButtonEditSectionNameCEOG";
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 30000;
			this.toolTipController.ToolTipType = ToolTipType.SuperTip;
			this.toolTipController.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.OnGetActiveObjectInfo);
			this.toolTipController.BeforeShow += new ToolTipControllerBeforeShowEventHandler(this.OnToolTipBeforeShow);
			this.toolTipController.CalcSize += new ToolTipControllerCalcSizeEventHandler(this.OnToolTipCalcSize);
			this.toolTipController.CustomDraw += new ToolTipControllerCustomDrawEventHandler(this.OnToolTipCustomDraw);
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new Point(8, 41);
			this.labelName.Name = "LEA_Name";
			this.labelName.Size = new Size(70, 13);
			this.labelName.TabIndex = 0;
			this.labelName.Text = "Nazwa planu:";
			// 
			// editorName
			// 
			this.editorName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right);
			this.editorName.Location = new Point(120, 38);
			this.editorName.Name = "EditorLEA_Name";
			this.editorName.Size = new Size(396, 20);
			this.editorName.TabIndex = 0;
			// 
			// labelPeriod
			// 
			this.labelPeriod.AutoSize = true;
			this.labelPeriod.Location = new Point(8, 15);
			this.labelPeriod.Name = "LEA_sectortype";
			this.labelPeriod.Size = new Size(95, 13);
			this.labelPeriod.TabIndex = 2;
			this.labelPeriod.Text = "Analizowany okres:";
			// 
			// lookupPlan
			// 
			this.lookupPlan.AllowDrop = true;
			this.lookupPlan.Anchor = ((AnchorStyles.Top | AnchorStyles.Left)
                    | AnchorStyles.Right);
			this.lookupPlan.ButtonText = "";
			this.lookupPlan.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.lookupPlan.Location = new Point(244, 12);
			this.lookupPlan.Name = "aTPE_BName";
			this.lookupPlan.Size = new Size(272, 20);
			this.lookupPlan.TabIndex = 11;
			this.lookupPlan.ButtonClicked += new EventHandler(this.OnPlanButtonClicked);
			// 
			// labelPlan
			// 
			this.labelPlan.AutoSize = true;
			this.labelPlan.Location = new Point(214, 15);
			this.labelPlan.Name = "lBPE_BName";
			this.labelPlan.Size = new Size(24, 13);
			this.labelPlan.TabIndex = 12;
			this.labelPlan.Text = "Plan:";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((ImageListStreamer)(resources.GetObject("panel separationCE.ImageStream")));
			this.imageList.TransparentColor = Color.Transparent;
			this.imageList.Images.SetKeyName(0, "view_detail.png");
			// 
			// splitContainerMain
			// 
			this.splitContainerMain.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right);
			this.splitContainerMain.Location = new Point(11, 64);
			this.splitContainerMain.Name = "splMainEdit";
			this.splitContainerMain.Orientation = Orientation.Horizontal;
			// 
			// splitContainerMain.Panel1
			// 
			this.splitContainerMain.Panel1.Controls.Add(this.flowLayoutPanelMetadata);
			// 
			// splitContainerMain.Panel2
			// 
			this.splitContainerMain.Panel2.Controls.Add(this.toolStripCatalog);
			this.splitContainerMain.Panel2.Controls.Add(this.gridControl);
			this.splitContainerMain.Size = new Size(665, 454);
			this.splitContainerMain.SplitterDistance = 87;
			this.splitContainerMain.TabIndex = 13;
			// 
			// flowLayoutPanelMetadata
			// 
			this.flowLayoutPanelMetadata.Dock = DockStyle.Fill;
			this.flowLayoutPanelMetadata.Location = new Point(0, 0);
			this.flowLayoutPanelMetadata.Name = "flowLayoutPanelMetadata";
			this.flowLayoutPanelMetadata.Size = new Size(665, 87);
			this.flowLayoutPanelMetadata.TabIndex = 0;
			// 
			// toolStripCatalog
			// 
			this.toolStripCatalog.ImageScalingSize = new Size(30, 30);
			this.toolStripCatalog.Items.AddRange(new ToolStripItem[] {
				this.toolStripBtnAdd,
				this.toolStripSeparator1,
				this.toolStripBtnDelete,
				this.toolStripSeparator2,
				this.toolStripBtnRevert,
				this.toolStripSeparator3,
				this.toolStripBtnFind,
				this.toolStripSeparator5,
				this.toolStripBtnPeriods,
				this.toolStripSeparator6,
				this.toolStripBtnPreview,
				this.toolStripSeparator8});
			this.toolStripCatalog.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripCatalog.Location = new Point(0, 0);
			this.toolStripCatalog.Name = "toolStripCatalog";
			this.toolStripCatalog.Size = new Size(665, 37);
			this.toolStripCatalog.TabIndex = 1;
			this.toolStripCatalog.Text = "toolStripCatalog";
			// 
			// toolStripBtnAdd
			// 
			this.toolStripBtnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnAdd.Image = Resources.Plus__Orange;
			this.toolStripBtnAdd.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnAdd.Name = "toolStripBtnAdd";
			this.toolStripBtnAdd.Size = new Size(34, 34);
			this.toolStripBtnAdd.Text = "Nowy okres";
			this.toolStripBtnAdd.Click += new EventHandler(this.OnAddClick);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 37);
			// 
			// toolStripBtnDelete
			// 
			this.toolStripBtnDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnDelete.Image = Resources.DeleteRed;
			this.toolStripBtnDelete.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnDelete.Name = "toolStripBtnDelete";
			this.toolStripBtnDelete.Size = new Size(34, 34);
			this.toolStripBtnDelete.Text = "Usuń okres";
			this.toolStripBtnDelete.Click += new EventHandler(this.OnDeleteClick);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(6, 37);
			// 
			// toolStripBtnRevert
			// 
			this.toolStripBtnRevert.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnRevert.Image = Resources.arrows3;
			this.toolStripBtnRevert.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnRevert.Name = "toolStripBtnRevert";
			this.toolStripBtnRevert.Size = new Size(34, 34);
			this.toolStripBtnRevert.Text = "Przywróc wartości";
			this.toolStripBtnRevert.Click += new EventHandler(this.OnRevertClick);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(6, 37);
			// 
			// toolStripBtnFind
			// 
			this.toolStripBtnFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnFind.Image = Resources.Magnifier2;
			this.toolStripBtnFind.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnFind.Name = "toolStripBtnFind";
			this.toolStripBtnFind.Size = new Size(34, 34);
			this.toolStripBtnFind.Text = "Wyszukaj";
			this.toolStripBtnFind.Click += new EventHandler(this.OnFindClick);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new Size(6, 37);
			// 
			// toolStripBtnPreview
			// 
			this.toolStripBtnPreview.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPreview.Image = Resources.DocumentPrintPreview;
			this.toolStripBtnPreview.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnPreview.Name = "toolStripBtnPreview";
			this.toolStripBtnPreview.Size = new Size(34, 34);
			this.toolStripBtnPreview.Text = "Podgląd wydruku";
			this.toolStripBtnPreview.Click += new EventHandler(this.OnPreviewClick);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new Size(6, 37);
			// 
			// lookupPeriod
			// 
			this.lookupPeriod.AllowDrop = true;
			this.lookupPeriod.ButtonText = "";
			this.lookupPeriod.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
			this.lookupPeriod.Location = new Point(120, 12);
			this.lookupPeriod.Name = "aOBE_BName";
			this.lookupPeriod.Size = new Size(88, 20);
			this.lookupPeriod.TabIndex = 14;
			this.lookupPeriod.ButtonClicked += new EventHandler(this.OnPeriodButtonClicked);
			// 
			// buttonMultiselection
			// 
			this.buttonMultiselection.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.buttonMultiselection.Location = new Point(576, 12);
			this.buttonMultiselection.Name = "buttonMultiselection";
			this.buttonMultiselection.Size = new Size(100, 46);
			this.buttonMultiselection.TabIndex = 15;
			this.buttonMultiselection.Text = "Potwierdzenie";
			this.buttonMultiselection.UseVisualStyleBackColor = true;
			this.buttonMultiselection.Click += new EventHandler(this.OnMultiselectionClick);
			// 
			// buttonDetails
			// 
			this.buttonDetails.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.buttonDetails.ImageIndex = 0;
			this.buttonDetails.ImageList = this.imageList;
			this.buttonDetails.Location = new Point(523, 12);
			this.buttonDetails.Name = "b6cf1c1afdb74b609c3755dc063ec236";
			this.buttonDetails.Size = new Size(47, 46);
			this.buttonDetails.TabIndex = 16;
			this.buttonDetails.UseVisualStyleBackColor = true;
			this.buttonDetails.Click += new EventHandler(this.OnDetailsClick);
			// 
			// toolStripBtnPeriods
			// 
			this.toolStripBtnPeriods.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.toolStripBtnPeriods.Image = Resources.calendar_alt;
			this.toolStripBtnPeriods.ImageTransparentColor = Color.Magenta;
			this.toolStripBtnPeriods.Name = "toolStripButton1";
			this.toolStripBtnPeriods.Size = new Size(34, 34);
			this.toolStripBtnPeriods.Text = "Okresy";
			this.toolStripBtnPeriods.Click += new EventHandler(this.OnPeriodsClick);
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new Size(6, 37);
			// 
			// PlanGridForm
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.buttonDetails);
			this.Controls.Add(this.buttonMultiselection);
			this.Controls.Add(this.lookupPeriod);
			this.Controls.Add(this.splitContainerMain);
			this.Controls.Add(this.lookupPlan);
			this.Controls.Add(this.labelPlan);
			this.Controls.Add(this.labelPeriod);
			this.Controls.Add(this.editorName);
			this.Controls.Add(this.labelName);
			this.SetDockMode(DockMode.None);
			this.SetSizeMode(SizeMode.None);
			this.MinimumSize = new Size(613, 66);
			this.Name = "DataItemSection";
			this.Size = new Size(687, 521);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewMetadata)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditValue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bandedGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEditSectionName)).EndInit();
			this.splitContainerMain.Panel1.ResumeLayout(false);
			this.splitContainerMain.Panel2.ResumeLayout(false);
			this.splitContainerMain.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
			this.splitContainerMain.ResumeLayout(false);
			this.toolStripCatalog.ResumeLayout(false);
			this.toolStripCatalog.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		/// <summary>
		/// After the grouping changes, each grouped column is hidden and every other column is
		/// shown, including section columns that BuildSectionFilter hid; then all groups are
		/// expanded.
		/// </summary>
		private static void OnEndGrouping(object sender, EventArgs e)
		{
			BandedGridView view = (BandedGridView)sender;
			foreach (BandedGridColumn column in view.Columns)
			{
				if (!view.GroupedColumns.Contains(column))
				{
					column.Visible = true;
				}
			}
			foreach (BandedGridColumn column in view.GroupedColumns)
			{
				column.Visible = false;
			}
			view.ExpandAllGroups();
		}

		private List<PlanRow> planRows;
		/// <summary>
		/// Holds the section and parameter columns that drive column building, proxy generation and
		/// the section filter.
		/// </summary>
		private PlanMetadata metadata;
		private Dictionary<Guid, Brush> fillMethodBrushes;
		/// <summary>
		/// Section selectors, keyed by section guid; the same guid keys sectionPaths and
		/// sectionRepositoryItems.
		/// </summary>
		private Dictionary<Guid, MonthEditor> sectionEditors;
		private Dictionary<Guid, ArgumentList> sectionPaths;
		/// <summary>
		/// One cell editor per section, keyed by section guid and looked up in reverse by
		/// OnCustomRowCellEditForEditing.
		/// </summary>
		private Dictionary<Guid, FIESRepositoryItemButtonEdit> sectionRepositoryItems;
		/// <summary>
		/// Proxies bound as the grid's data source; a proxy's index here is its data source row
		/// index.
		/// </summary>
		private List<object> items;
		/// <summary>
		/// Validation errors keyed by fill method guid, with Guid.Empty for rows that match no
		/// rule; rebuilt by each ValidateAssignments call.
		/// </summary>
		private Dictionary<Guid, List<PlanValueError>> valueErrors;
		private List<PlanFilterRule> filterRules;
		/// <summary>
		/// Ensures the column building and first validation in OnShown run only once.
		/// </summary>
		private bool firstShow;
		/// <summary>
		/// Runtime proxy type built in BuildColumns; it stays null until then, and AddItem needs
		/// it.
		/// </summary>
		private Type proxyType;
		private System.ComponentModel.IContainer components;

		private GridControl gridControl;
		private GridView gridViewMetadata;
		private AdvBandedGridView bandedGridView;
		private GridBand gridBandGroup;
		private GridBand gridBandResources;
		private BandedGridColumn gridColumnSectorName;
		private GridColumn gridColumnResourceDisplayName;
		private RepositoryItemButtonEdit repositoryItemButtonEditValue;
		private GridColumn gridColumnLog;
		private GridColumn gridColumnObserved;
		private RepositoryItemButtonEdit repositoryItemButtonEditSectionName;
		private ToolTipController toolTipController;
		private Label labelName;
		private ValueTextBox editorName;
		private Label labelPeriod;
		private LookupBox lookupPlan;
		private Label labelPlan;
		private ImageList imageList;
		private SplitContainer splitContainerMain;
		private FlowLayoutPanel flowLayoutPanelMetadata;
		private ToolStrip toolStripCatalog;
		private ToolStripButton toolStripBtnAdd;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton toolStripBtnDelete;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripButton toolStripBtnRevert;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripButton toolStripBtnFind;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton toolStripBtnPreview;
		private ToolStripSeparator toolStripSeparator6;
		private LookupBox lookupPeriod;
		private Button buttonMultiselection;
		private Button buttonDetails;
		private ToolStripButton toolStripBtnPeriods;
		private ToolStripSeparator toolStripSeparator8;
	}
}
