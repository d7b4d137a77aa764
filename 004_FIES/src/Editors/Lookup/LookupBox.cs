/*
 * Lookup text box whose search is narrowed by other editors' values, and which clears its value
 * when those editors change. Register maps each source editor to a binding target and subscribes
 * to its changes; CollectValues and CreateSourceFilter turn the mappings into criteria and result
 * columns. ProcessLookup either raises Resolving and runs a filtered query, or goes to
 * CompleteLookup. CompleteLookup shows a search window for a direct lookup (F3 or OnRaisedGuarded)
 * or defers to the base lookup. directLookup is shared state, set only during those calls and
 * reset in finally.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion

namespace Editors.Lookup
{

	public class LookupBox
	:
		App.Controls.IHintTextBox
	{

		#region Fields

		/// <summary>
		/// Created on the first Register. Null means no sources, and every reader checks for that.
		/// </summary>
		private Dictionary<
			MonthEditor,
			Collections2.ArgumentList> sourceMappings;

		/// <summary>
		/// True only while F3 or OnRaisedGuarded is running ProcessLookup. It selects the
		/// search-window path in CompleteLookup.
		/// </summary>
		private bool directLookup;

		#endregion

		#region Events

		public event EventHandler Searched;

		public event LookupHandlers.ResolvingEventHandler Resolving;

		#endregion

		#region Constructors

		/// <summary>
		/// Handlers go on the inner edit control, because double-click and keys reach that control.
		/// </summary>
		public LookupBox()
		{

			((App.Hosting.IHostEditor)this).EditControl.DoubleClick
				+= this.OnEditorDoubleClick;
			((App.Hosting.IHostEditor)this).EditControl.KeyDown
				+= this.OnEditorKeyDown;
		}

		#endregion

#region Class Methods

		public void Attach(
			MonthEditor eventNameInLookupForm,
			NodeKinds.BindingMode eventNameInTargetForm)
		{

			Register(
				eventNameInLookupForm,
				new Collections2.ArgumentList(eventNameInTargetForm));
		}

		/// <summary>
		/// A null target throws. A duplicate editor throws from Dictionary.Add before the handler
		/// is added, so no handler is left registered for it.
		/// </summary>
		public void Register(
			MonthEditor eventName,
			Collections2.ArgumentList target)
		{

			if (target == null) {

				throw new ArgumentNullException(
					"target");
			}

			if (sourceMappings == null)
			{
				sourceMappings = new Dictionary<
					MonthEditor,
					Collections2.ArgumentList>();
			}

			sourceMappings.Add(
				eventName,
				target);

			eventName.AddValueChanged(
				new EventHandler(this.lookupForm_SuccessfulOperation));
		}

		/// <summary>
		/// Skipped while the search window is showing. The current value's field at the mapped
		/// target is compared with the source's new value, and a mismatch clears the box: a record
		/// in folder A is cleared when the folder source changes to B. Errors are logged, not
		/// rethrown.
		/// </summary>
		private void lookupForm_SuccessfulOperation(
			object sender,
			EventArgs e)
		{

			try {

				if (!IsShowing) {

					MonthEditor fromControl =
						(MonthEditor)sender;

					Collections2.ArgumentList target =
						sourceMappings[fromControl];

					if (this.GetValue() != null) {

						NodeInterop.AccountState mainBean = this.GetValue().GetValue(target) as NodeInterop.AccountState;

						if (!NodeInterop.AccountState.AreEqual(
							mainBean,
							fromControl.GetValue())) {

							base.GetValueAccessor().
								SetValue(
								base.GetDataSource(),
								null);

							base.OnValueChanged();
						}
					}
				}
			}
			catch (Exception ex)
			{

				ErrorLog.Write(ex);
			}
		}

		/// <summary>
		/// Returns null when no source has a value, so callers know there is nothing to add.
		/// Otherwise it adds one binding per source that has a value.
		/// </summary>
		protected virtual FilterBuilder CollectValues()
		{

			FilterBuilder result = null;

			if (sourceMappings != null) {

				foreach (KeyValuePair<
					MonthEditor,
					Collections2.ArgumentList> mapping in sourceMappings) {

					if (mapping.Key.GetValue() != null) {

						if (result == null) {

							result = new FilterBuilder();
						}

						result.Add(
							new CommandBinding(
							mapping.Value,
							new ValueHolder(
							mapping.Key.GetValue())));
					}
				}
			}

			return result;
		}

		protected virtual ChoiceItem CreateRequest(
			App.Contexts.NavigationContext eventName)
		{

			// The base search item is shared and reused, so each call overwrites the settings of
			// the last one.
			base.GetSearchItem().Context =
				eventName;

			base.GetSearchItem().Result =
				CreateSourceFilter(base.GetActionContext());

			if (base.GetBaseResult() != null) {

				base.GetSearchItem().Result.AddRange(
					base.GetBaseResult());
			}

			base.GetSearchItem().SelectedValue =
				this.GetValue();

			base.GetSearchItem().ShowAll = base.GetShowAll();

			// If a value is already selected, the window shows the filtered list rather than
			// everything.
			if (this.GetValue() != null) {

				base.GetSearchItem().ShowAll = false;
			}

			base.GetSearchItem().IsLookup = true;

			return base.GetSearchItem();
		}

		/// <summary>
		/// Adds every mapped target. With an action context the target is added directly; without
		/// one, it is wrapped in a data-source condition.
		/// </summary>
		public override NodeCollections.BindingResult CreateSourceFilter(
			App.Actions.ActionContext expressionToUse)
		{

			NodeCollections.BindingResult result =
				base.CreateSourceFilter(expressionToUse);

			if (sourceMappings != null &&
				sourceMappings.Count > 0) {

				if (result == null) {

					result = new NodeCollections.BindingResult();
				}

				foreach (Collections2.ArgumentList target in sourceMappings.Values) {

					if (expressionToUse != null)
					{
						result.Add(
							target);
					}
					else {

						result.Add(
							base.GetDataSource().CreateCondition(
							true,
							new Collections2.ArgumentList[] {
							target,
						}));
					}
				}
			}

			return result;
		}

		#endregion

		#region Overrides

		#region Protected

		protected override void OnRaisedGuarded(
			object sender,
			EventArgs e)
		{

			try
			{

				// Reset in finally, so a failed lookup cannot leave later lookups in direct mode.
				directLookup = true;

				ProcessLookup();
			}
			catch (Exception ex)
			{

				ErrorLog.Write(
					ex);
			}
			finally
			{

				directLookup = false;
			}
		}

		protected override void ProcessLookup()
		{

			if (Resolving != null) {

				LookupEvents.ResolvingEventArgs e = new LookupEvents.ResolvingEventArgs(
					base.GetText());

				Resolving(
					this,
					e);

				// In direct mode the Resolving handlers still run, but their filter is ignored.
				if (directLookup ||
					e.GetFilter() == null) {

					CompleteLookup();
				}
				else {

					LookupWithFilter(
						e);
				}
			}
			else {

				CompleteLookup();
			}
		}

		#endregion

		#endregion

		#region Private Methods

		private void LookupWithFilter(
			LookupEvents.ResolvingEventArgs e)
		{

			FilterBuilder filter =
				e.GetFilter();

			// Base criteria are added to the filter object the handler returned.
			if (base.GetCriteria() != null) {

				filter.Add(
					base.GetCriteria());
			}

			EntityQuery eventArgs = new EntityQuery(
				this.GetDataName(),
				filter);

			if (base.GetDisplayKey() != null) {

				eventArgs.GetSelection().Add(
					base.GetDisplayKey());
			}
			else {

				// Falls back to the name column when no display key is set.
				eventArgs.GetSelection().Add(
					NodeInterop.AccountState.NameProperty);
			}

			eventArgs.GetSelection().AddRange(
				base.GetSearchItem().Result);

			((ClientQueries.IParameterStore)eventArgs).Top = 2;

			App.Collections.AccountStateCollection result =
				eventArgs.Execute();

			NodeInterop.AccountState newBean = null;

			// One row becomes the value. Two mean at least two matches, so a picker opens on the
			// same filter. None leaves newBean null, which clears the box.
			if (result.Count == 1) {

				newBean = result.GetAt(0);

			}
			else {

				if (result.Count == 2) {

					ChoiceItem newItem = new ChoiceItem();

					((IMenuCommandInfo)newItem).Name =
						this.GetDataName();

					((IMenuCommandInfo)newItem).Caption =
						e.GetCaption();

					newItem.Context = filter;

					newItem.Result = eventArgs.GetSelection();

					newItem.ShowAll = false;

					newBean = WindowManager.ShowPicker(
						newItem);
				}
			}

			this.SetAccount(
				newBean,
				false);
		}

		private void CompleteLookup()
		{

			if (Searched != null) {

				Searched(
					this,
					new EventArgs());
			}

			// The original criteria are saved here and restored at the end, so source values do
			// not pile up across lookups.
			App.Contexts.NavigationContext indexEventArgument = base.GetSearchItem().Criteria;

			FilterBuilder collected =
				CollectValues();

			if (collected != null) {

				// Without existing criteria, the collected filter is used alone; otherwise the two
				// are combined in a new builder.
				if (indexEventArgument == null) {

					base.GetSearchItem().Criteria = collected;
				}
				else {

					FilterBuilder indexEventArgument2 =
						new FilterBuilder();

					indexEventArgument2.Add(
						collected);

					indexEventArgument2.Add(
						base.GetSearchItem().Criteria);

					base.GetSearchItem().Criteria = indexEventArgument2;
				}
			}

			if (directLookup) {

				object result =
					WindowManager.Show(
					CreateRequest(
					base.GetCriteria()),
					true);

				// A collection yields its first record, and a single record is taken as is.
				// Anything else, including null or an empty collection, leaves the value
				// unchanged.
				if (result is App.Collections.AccountStateCollection) {

					App.Collections.AccountStateCollection beans =
						(App.Collections.AccountStateCollection) result;

					if (beans.Count > 0) {

						SetAccount(
							beans.GetAt(0),
							false);
					}
				}
				else {

					if (result is NodeInterop.AccountState) {

						SetAccount(
							(NodeInterop.AccountState) result,
							false);
					}
				}
			}
			else {

				// An invalid value is cleared before the base lookup runs.
				if (!base.IsValueValid()) {

					SetAccount(
						null,
						true);
				}

				base.ProcessLookup();
			}

			base.GetSearchItem().Criteria = indexEventArgument;
		}

		/// <summary>
		/// Opens an edit dialog for the current record when the box is editable and has a value. A
		/// session is created on first use. Only a successful save raises the change, inside
		/// BeginUpdate/EndUpdate.
		/// </summary>
		private void OnEditorDoubleClick(
			object sender,
			EventArgs e)
		{

			try
			{

				if (base.IsEditable() &&
					this.GetValue() != null) {

					if (base.GetSession() == null) {

						base.SetSession(
							Workbench.CreateSession());
					}

					NodeInterop.AccountState beanRecord = 
						App.Dialogs.EditDialog.Show(
						this.GetValue(),
						base.GetEditorType(),
						base.GetEditorCaption(),
						base.GetSession()) as NodeInterop.AccountState;

					if (beanRecord != null && beanRecord.Save(true)) {

						Workbench.BeginUpdate();
						base.OnValueChanged();
						Workbench.EndUpdate();
					}
				}
			}
			catch (Exception ex)
			{

				ErrorLog.Write(ex);
			}
		}

		private void OnEditorKeyDown(
			object sender,
			KeyEventArgs e)
		{

			switch (e.KeyCode)
				{

					// F3 forces a direct lookup and marks the key handled. The flag is reset even
					// if the lookup throws.
					case Keys.F3: {

						try {

							directLookup = true;

							ProcessLookup();
						}
						finally {

							directLookup = false;
						}

						e.Handled = true;

						break;
					}
				}
		}

		#endregion
	}
}
