/*
 * A lookup text control for account values that takes extra filter conditions from attached
 * MonthEditor sources. Each attached editor is mapped to a member; when the search window opens,
 * editors holding a value add a member-equals-value condition to the search criteria. The criteria
 * are restored afterwards. When an editor changes to a value that no longer matches the current
 * account's member, the bound value is cleared. The isRefreshing flag decides whether RaiseRefresh
 * opens the search window or only validates and defers to the base. Double-clicking edits the
 * current account in a dialog.
 */
using App.Contexts;
using App.Editors;
using NodeInterop;
using NodeKinds;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace App.Navigation
{
    public partial class NavigationControl : App.Controls.IHintTextBox
    {
        /// <summary>
        /// Add accessor for the changed event: it combines the handler and publishes it with
        /// CompareExchange, retrying if another thread replaced the delegate between the read and
        /// the write, so concurrent subscriptions are not lost.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void AddChanged(EventHandler e)
        {
            EventHandler i = changed;
            EventHandler x;
            do
            {
                x = i;
                EventHandler @as = (EventHandler)Delegate.Combine(x, e);
                i = System.Threading.Interlocked.CompareExchange(ref changed, @as, x);
            }
            while (i != x);
        }
        /// <summary>
        /// Remove counterpart of AddChanged, using the same compare-and-retry loop with
        /// Delegate.Remove.
        /// </summary>
        [System.Runtime.CompilerServices.SpecialName]
        public void RemoveChanged(EventHandler e)
        {
            EventHandler i = changed;
            EventHandler x;
            do
            {
                x = i;
                EventHandler @as = (EventHandler)Delegate.Remove(x, e);
                i = System.Threading.Interlocked.CompareExchange(ref changed, @as, x);
            }
            while (i != x);
        }

        /// <summary>
        /// Hooks the hosted edit control so that a double-click opens the edit dialog and F3 opens
        /// the search window.
        /// </summary>
        public NavigationControl ()
        {
            ((App.Hosting.IHostEditor)this).EditControl.DoubleClick += new EventHandler(OnEditControlDoubleClick);
            ((App.Hosting.IHostEditor)this).EditControl.KeyDown += new KeyEventHandler(OnEditControlKeyDown);
        }

        /// <summary>
        /// Registers editor e as a filter source for member i. The dictionary is created on first
        /// use. Dictionary.Add throws for an editor already attached, before the handler is
        /// subscribed, so a duplicate never gets a second handler.
        /// </summary>
        public void AttachSource(MonthEditor e, BindingMode i)
        {
            if ((System.Object)(i) == null)
            {
                throw new System.ArgumentNullException(Protect_System.StringTable.Get(198));
            }
            if (subscriptions == null)
            {
                subscriptions = new Dictionary<MonthEditor, BindingMode>();
            }
            subscriptions.Add(e, i);
            e.AddValueChanged(new EventHandler(OnEditorValueChanged));
        }

        /// <summary>
        /// Looks up the member the sending editor is bound to and compares that member of the
        /// current account with the editor's value. On a mismatch it clears the bound value in the
        /// data source and raises the value change. Exceptions are logged, not rethrown.
        /// </summary>
        private void OnEditorValueChanged(object e, EventArgs i)
        {
            try
            {
                MonthEditor x = (MonthEditor)e;
                BindingMode @as = subscriptions[x];
                if (GetValue() != null)
                {
                    AccountState bo = GetValue().GetMemberValue(@as) as AccountState;
                    if (!AccountState.AreEqual(bo, x.GetValue()))
                    {
                        GetValueAccessor().SetValue(GetDataSource(), null);
                        OnValueChanged();
                    }
                }
            }
            catch (Exception by)
            {
                App.Diagnostics.ErrorLog.Write(by);
            }
        }

        /// <summary>
        /// Returns null when no attached editor has a value. Otherwise it adds one member/constant
        /// binding per non-empty editor. For example, with two editors of which one is empty, the
        /// builder holds one binding.
        /// </summary>
        protected virtual App.Filtering.FilterBuilder BuildSourceList()
        {
            App.Filtering.FilterBuilder e = null;
            if (subscriptions != null)
            {
                foreach (KeyValuePair<MonthEditor, BindingMode> i in subscriptions)
                {
                    if (i.Key.GetValue() != null)
                    {
                        if (e == null)
                        {
                            e = new App.Filtering.FilterBuilder();
                        }
                        e.Add(new App.Commands.CommandBinding(i.Value, new App.Values.ConstantValue(i.Key.GetValue())));
                    }
                }
            }
            return e;
        }

        /// <summary>
        /// Fills the shared search item. ShowAll is forced off when a value is already selected.
        /// </summary>
        protected virtual App.Choices.ChoiceItem CreateContext(NavigationContext e)
        {
            GetSearchItem().Context = e;
            GetSearchItem().Result = ExtendResult(GetActionContext());
            if (GetBaseResult() != null)
            {
                GetSearchItem().Result.Merge(GetBaseResult());
            }
            GetSearchItem().SelectedValue = GetValue();
            GetSearchItem().ShowAll = GetShowAll();
            if (GetValue() != null)
            {
                GetSearchItem().ShowAll = false;
            }
            GetSearchItem().IsLookup = true;
            return GetSearchItem();
        }

        /// <summary>
        /// Adds nothing when there are no subscriptions. Otherwise each bound member is added as a
        /// mode when an action context exists, or as a data-source condition when it is null. A
        /// result is created if the base returned none.
        /// </summary>
        public override NodeCollections.BindingResult ExtendResult(App.Actions.ActionContext e)
        {
            NodeCollections.BindingResult i = base.ExtendResult(e);
            if (subscriptions != null && subscriptions.Count > 0)
            {
                if (i == null)
                {
                    i = new NodeCollections.BindingResult();
                }
                foreach (BindingMode x in subscriptions.Values)
                {
                    if (e != null)
                    {
                        i.AddMode(x);
                    }
                    else
                    {
                        i.AddCondition(GetDataSource().CreateCondition(true, new BindingMode[] { x }));
                    }
                }
            }
            return i;
        }

        /// <summary>
        /// Sets isRefreshing so RaiseRefresh takes the search-window path. The flag is reset in
        /// finally even if that fails.
        /// </summary>
        protected override void RaiseChangedGuarded(object e, EventArgs i)
        {
            try
            {
                isRefreshing = true;
                RaiseRefresh();
            }
            catch (Exception x)
            {
                App.Diagnostics.ErrorLog.Write(x);
            }
            finally
            {
                isRefreshing = false;
            }
        }

        protected override void RaiseRefresh()
        {
            if (changed != null)
            {
                changed(this, new EventArgs());
            }
            // The original criteria are kept and restored in finally, so editor filters apply only
            // to this call and do not pile up across refreshes.
            App.Contexts.NavigationContext e = GetSearchItem().Criteria;
            try
            {
            App.Filtering.FilterBuilder i = BuildSourceList();
            if (i != null)
            {
                if (e == null)
                {
                    GetSearchItem().Criteria = i;
                }
                else
                {
                    // Wraps both filters in a new builder instead of changing the existing
                    // criteria object.
                    App.Filtering.FilterBuilder x = new App.Filtering.FilterBuilder();
                    x.Add(i);
                    x.Add(GetSearchItem().Criteria);
                    GetSearchItem().Criteria = x;
                }
            }
            if (isRefreshing)
            {
                // The window may return a collection, in which case only its first element is used
                // and an empty one is ignored, or a single account. Any other result leaves the
                // value as it is.
                System.Object @as = App.Windows.WindowManager.Show(CreateContext(GetCriteria()), true);
                if (@as is App.Collections.AccountStateCollection)
                {
                    App.Collections.AccountStateCollection bo = (App.Collections.AccountStateCollection)@as;
                    if (bo.Count > 0)
                    {
                        SetAccount((AccountState)bo.GetAt(0), false);
                    }
                }
                else if (@as is AccountState)
                {
                    SetAccount((AccountState)@as, false);
                }
            }
            else
            {
                // Without a search request, an invalid value is cleared before the base refresh
                // runs.
                if (!IsValueValid())
                {
                    SetAccount((AccountState)null, true);
                }
                base.RaiseRefresh();
            }
            }
            finally
            {
                GetSearchItem().Criteria = e;
            }
        }

        /// <summary>
        /// Acts only on an editable control that holds a value. The session is created lazily and
        /// reused. The value change is raised only after a successful save, inside a
        /// BeginUpdate/EndUpdate pair.
        /// </summary>
        private void OnEditControlDoubleClick(object e, EventArgs i)
        {
            try
            {
                if (IsEditable() && GetValue() != null)
                {
                    if (GetSession() == null)
                    {
                        SetSession(Workbench.CreateSession());
                    }
                    AccountState x = App.Dialogs.EditDialog.Show(GetValue(), GetEditorType(), GetEditorCaption(), GetSession()) as AccountState;
                    if (x != null && x.Save(true))
                    {
                        Workbench.BeginUpdate();
                        try
                        {
                            OnValueChanged();
                        }
                        finally
                        {
                            Workbench.EndUpdate();
                        }
                    }
                }
            }
            catch (Exception @as)
            {
                App.Diagnostics.ErrorLog.Write(@as);
            }
        }

        /// <summary>
        /// F3 does what RaiseChangedGuarded does, but exceptions propagate and Handled is then left
        /// unset.
        /// </summary>
        private void OnEditControlKeyDown(object e, KeyEventArgs i)
        {
            if (i.KeyCode == Keys.F3)
            {
                try
                {
                    isRefreshing = true;
                    RaiseRefresh();
                }
                finally
                {
                    isRefreshing = false;
                }
                i.Handled = true;
            }
        }
    }
}
