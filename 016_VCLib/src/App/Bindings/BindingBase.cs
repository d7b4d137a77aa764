using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Actions;
using EntityFactories;
using LayoutNamespace;
using NodeCollections;
using SizeNamespace;

namespace App.Bindings
{
    /// <summary>
    /// A panel bound to one record. A panel names its bound controls in BindControls (each gets
    /// its key, then RegisterControl); when a record is set, the controls show its values, what
    /// the user enters goes into the record (the panel is then changed), and SaveChanges checks
    /// the record's rules and saves it through its data context (on the client: the server).
    /// </summary>
    public class BindingBase : DocGenerator, ControlItem, IActionHandler
    {
        protected ErrorProvider errorProvider;
        private readonly List<ControlItem> controls = new List<ControlItem>();
        private EntityRecord entity;
        private bool controlsBound;
        private bool changed;
        private bool readOnly;
        private string actionName;
        private string fileName;
        private DockMode dockMode = DockMode.None;
        private SizeMode sizeMode = SizeMode.Default;
        private NodeFlags.ArgumentValue bindingKey;
        private bool initialized;

        public BindingBase()
        {
            errorProvider = new ErrorProvider();
            errorProvider.ContainerControl = this;
        }

        /// <summary>Raised when a bound control changed the record.</summary>
        public event EventHandler Changed;

        #region Controls

        /// <summary>Hook: gives each bound control its key and registers it. Runs once, before the first record is shown.</summary>
        protected virtual void BindControls()
        {
        }

        /// <summary>Adds a bound control: it shows the panel's record and reports its changes.</summary>
        public void RegisterControl(ControlItem control)
        {
            if (control == null)
                throw new ArgumentNullException("control");
            if (controls.Contains(control))
                return;
            controls.Add(control);
            control.ValueChanged += OnControlValueChanged;
            control.SetReadOnly(readOnly);
            if (entity != null)
                control.SetItem(entity);
        }

        public void RegisterItem(ControlItem control)
        {
            RegisterControl(control);
        }

        public void XtraItem(ControlItem control)
        {
            RegisterControl(control);
        }

        public void Add(ControlItem control)
        {
            RegisterControl(control);
        }

        /// <summary>The registered controls.</summary>
        public IList<ControlItem> GetControls()
        {
            return controls.AsReadOnly();
        }

        private void EnsureControlsBound()
        {
            if (controlsBound)
                return;
            controlsBound = true;
            BindControls();
        }

        private void OnControlValueChanged(object sender, EventArgs e)
        {
            var control = sender as Control;
            if (control != null)
                errorProvider.SetError(control, string.Empty);
            MarkChanged();
        }

        #endregion

        #region Record

        /// <summary>Binds the panel to a record: reads ahead what BuildNode names, then shows it.</summary>
        public void SetEntity(EntityRecord record)
        {
            EnsureControlsBound();
            entity = record;
            changed = false;
            errorProvider.Clear();
            if (record != null && !initialized)
            {
                initialized = true;
                OnInitialize();
            }
            if (record != null)
            {
                foreach (NodeFlags.ArgumentValue key in BuildNode(new ActionContext(record)))
                    key.GetValue(record);
                // A client record marked to be read again brings the paths it names.
                var state = record as NodeInterop.AccountState;
                if (state != null && !state.IsLoaded)
                {
                    foreach (NodeFlags.ArgumentValue key in state.Where)
                        key.GetValue(record);
                    state.IsLoaded = true;
                }
            }
            OnCurrObjectChanged();
        }

        /// <summary>Hook: the panel was given its record (SetEntity); by default shows it (RefreshState).</summary>
        protected virtual void OnCurrObjectChanged()
        {
            RefreshState();
        }

        public void Attach(EntityRecord record)
        {
            SetEntity(record);
        }

        public void SetRecordList(EntityRecord record)
        {
            SetEntity(record);
        }

        /// <summary>Hook: runs once, when the first record is set and before the keys to read with it are built (BuildNode).</summary>
        protected virtual void OnInitialize()
        {
        }

        /// <summary>Hook: gives a panel just made its default state; by default nothing.</summary>
        protected virtual void ApplyDefaults()
        {
        }

        /// <summary>Hook: shows the panel's view again once it is placed in its host (by default the record's values).</summary>
        public virtual void RestoreViewState()
        {
            RefreshState();
        }

        /// <summary>The file the command that opened the panel named (null: none).</summary>
        public void SetFileName(string name)
        {
            fileName = name;
        }

        public string GetFileName()
        {
            return fileName;
        }

        /// <summary>The record the panel is bound to (null before one is set).</summary>
        public EntityRecord GetEntity()
        {
            return entity;
        }

        /// <summary>The record the panel is bound to.</summary>
        protected EntityRecord MasterItem
        {
            get { return entity; }
        }

        public EntityRecord GetDataObject()
        {
            return entity;
        }

        public EntityRecord GetObject()
        {
            return entity;
        }

        /// <summary>Hook: the keys the panel needs read with its record; by default the keys of its bound controls.</summary>
        public virtual BindingResult BuildNode(ActionContext context)
        {
            EnsureControlsBound();
            var result = new BindingResult();
            foreach (ControlItem control in controls)
                if (control.GetBindingKey() != null)
                    result.Add(control.GetBindingKey());
            return result;
        }

        /// <summary>Hook: shows the record's values in the bound controls.</summary>
        public override void RefreshState()
        {
            EnsureControlsBound();
            foreach (ControlItem control in controls)
                control.SetItem(entity);
        }

        #endregion

        #region Changes and saving

        /// <summary>Marks the record as changed by the panel and raises Changed.</summary>
        public void MarkChanged()
        {
            changed = true;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public void SetDirty()
        {
            MarkChanged();
        }

        public void NotifyChanged()
        {
            MarkChanged();
        }

        public void BindModel(ControlItem control)
        {
            RegisterControl(control);
        }

        public void MarkModified()
        {
            MarkChanged();
        }

        /// <summary>The name of the action the panel was opened for (null when none was given).</summary>
        public string GetActionName()
        {
            return actionName;
        }

        public void SetActionName(string name)
        {
            actionName = name;
        }

        public bool HasChanges()
        {
            return changed;
        }

        /// <summary>Read-only panels show the record and let nothing be entered.</summary>
        public void SetReadOnly(bool value)
        {
            readOnly = value;
            foreach (ControlItem control in controls)
                control.SetReadOnly(value);
        }

        public bool IsReadOnly()
        {
            return readOnly;
        }

        /// <summary>Hook: true when every bound control holds a value its column takes and the record keeps its rules; the errors are shown beside the controls.</summary>
        public virtual bool ValidateInput()
        {
            errorProvider.Clear();
            bool valid = true;
            foreach (ControlItem control in controls)
            {
                if (!control.IsValid())
                {
                    valid = false;
                    var c = control as Control;
                    if (c != null)
                        errorProvider.SetError(c, control.GetErrorText());
                }
            }
            if (entity == null)
                return valid;
            RuleSet rules = entity.CheckRules(null);
            if (!rules.IsValid)
            {
                valid = false;
                var shown = new List<RuleSet.Violation>();
                foreach (ControlItem control in controls)
                {
                    var c = control as Control;
                    var key = control.GetBindingKey() as NodeKinds.BindingMode;
                    if (c == null || key == null)
                        continue;
                    RuleSet.Violation violation = rules.Find(v => v.Record == entity && string.Equals(v.Field, key.Column, StringComparison.OrdinalIgnoreCase));
                    if (violation != null)
                    {
                        errorProvider.SetError(c, violation.Message);
                        shown.Add(violation);
                    }
                }
                // Broken rules of no bound control are shown beside the panel itself.
                var rest = rules.FindAll(v => !shown.Contains(v));
                if (rest.Count > 0)
                    errorProvider.SetError(this, string.Join(Environment.NewLine, rest));
            }
            return valid;
        }

        /// <summary>Checks the input and saves the record through its data context; false when the input is not valid.</summary>
        public bool SaveChanges()
        {
            return SaveChanges(false);
        }

        /// <summary>Hook: checks the input and, unless checkOnly, saves the record through its data context (on the client: the server); false when the input is not valid.</summary>
        public virtual bool SaveChanges(bool checkOnly)
        {
            if (entity == null)
                return true;
            if (!ValidateInput())
                return false;
            if (checkOnly)
                return true;
            entity.GetContext().Save(entity);
            changed = false;
            ExecuteCompleting();
            return true;
        }

        /// <summary>Hook: runs after the panel saved its record.</summary>
        protected virtual void ExecuteCompleting()
        {
        }

        #endregion

        #region Layout

        /// <summary>How the panel sits in the window that shows it.</summary>
        public void SetDockMode(DockMode mode)
        {
            dockMode = mode ?? DockMode.None;
            Dock = dockMode.Style;
        }

        public DockMode GetDockMode()
        {
            return dockMode;
        }

        /// <summary>How the window that shows the panel is sized.</summary>
        public void SetSizeMode(SizeMode mode)
        {
            sizeMode = mode ?? SizeMode.Default;
        }

        public SizeMode GetSizeMode()
        {
            return sizeMode;
        }

        #endregion

        public void RefreshLayout()
        {
            RefreshState();
        }

        public void RefreshItems()
        {
            RefreshState();
        }

        /// <summary>Reads the record's values into the bound controls again.</summary>
        public void RefreshBindings()
        {
            foreach (ControlItem control in controls)
                control.RefreshView();
        }

        /// <summary>Hook: shows the panel's content again; by default the record's values (RefreshState).</summary>
        public virtual void RefreshContent()
        {
            RefreshState();
        }

        /// <summary>Hook: releases what the panel holds; runs when the panel is disposed.</summary>
        protected virtual void OnReleaseResources()
        {
        }

        #region As a bound control

        // A panel is itself a bound control: a browser or another panel that shows it hands it
        // its record (SetItem) and follows its changes. A panel bound to a key (SetBinding) shows
        // the record at that key of the record it is handed.

        /// <summary>Binds the panel, as a control of another panel, to a key (a link or a path to a record) of that panel's record.</summary>
        public void SetBinding(NodeFlags.ArgumentValue key)
        {
            bindingKey = key;
        }

        private IActionHandler owner;

        /// <summary>Gives the panel the panel or window that shows it.</summary>
        public void SetOwner(IActionHandler handler)
        {
            owner = handler;
        }

        public IActionHandler GetOwner()
        {
            return owner;
        }

        /// <summary>Binds the panel's controls now (BindControls), before a record is set.</summary>
        public void Initialize()
        {
            EnsureControlsBound();
        }

        /// <summary>The page selected in the tab control the panel sits in (the panel on that tab), or null outside one.</summary>
        public Control GetSelectedPage()
        {
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                var tabs = parent as TabControl;
                if (tabs == null)
                    continue;
                TabPage page = tabs.SelectedTab;
                if (page == null)
                    return null;
                foreach (Control control in page.Controls)
                    if (control is BindingBase)
                        return control;
                return page;
            }
            return null;
        }

        /// <summary>Shows the record at the panel's binding key (SetBinding) of the given record.</summary>
        public void SetSource(EntityRecord source)
        {
            ((ControlItem)this).SetItem(source);
        }

        NodeFlags.ArgumentValue ControlItem.GetBindingKey()
        {
            return bindingKey;
        }

        void ControlItem.SetItem(EntityRecord item)
        {
            SetEntity(bindingKey == null || item == null ? item : bindingKey.GetValue(item) as EntityRecord);
        }

        void ControlItem.RefreshView()
        {
            RefreshState();
        }

        bool ControlItem.IsValid()
        {
            return ValidateInput();
        }

        string ControlItem.GetErrorText()
        {
            return errorProvider.GetError(this);
        }

        event EventHandler ControlItem.ValueChanged
        {
            add { Changed += value; }
            remove { Changed -= value; }
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            EnsureControlsBound();
            base.OnLoad(e);
        }

        #region Window

        private Form hostForm;

        /// <summary>The window that shows the panel asks to save the changes before it closes.</summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            AttachHostForm();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AttachHostForm();
        }

        private void AttachHostForm()
        {
            Form form = FindForm();
            if (form == hostForm)
                return;
            if (hostForm != null)
            {
                hostForm.FormClosing -= OnHostFormClosing;
                hostForm.Shown -= OnHostFormShown;
            }
            hostForm = form;
            if (hostForm != null)
            {
                hostForm.FormClosing += OnHostFormClosing;
                hostForm.Shown += OnHostFormShown;
            }
        }

        private void OnHostFormShown(object sender, EventArgs e)
        {
            OnShown();
        }

        /// <summary>Hook: the window that shows the panel was shown; by default the first control that takes the focus gets it.</summary>
        public virtual void OnShown()
        {
            if (!ContainsFocus)
                SelectNextControl(null, true, true, true, false);
        }

        private void OnHostFormClosing(object sender, FormClosingEventArgs e)
        {
            // A dialog closed with OK or Cancel leaves the decision to its caller.
            if (e.Cancel || !changed || readOnly || entity == null || hostForm.Modal)
                return;
            DialogResult answer = MessageBox.Show(hostForm, "Сохранить изменения?", hostForm.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (answer == DialogResult.Cancel)
                e.Cancel = true;
            else if (answer == DialogResult.Yes)
                e.Cancel = !TrySave();
        }

        /// <summary>Saves the changes; a failure is shown to the user and leaves the panel open.</summary>
        private bool TrySave()
        {
            try
            {
                return SaveChanges();
            }
            catch (Exception ex)
            {
                ErrorLog.Write(ex);
                MessageBox.Show(FindForm(), ex.Message, FindForm() != null ? FindForm().Text : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>Ctrl+S saves the record.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.S) && !readOnly && entity != null)
            {
                TrySave();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                OnReleaseResources();
            if (disposing)
                errorProvider.Dispose();
            base.Dispose(disposing);
        }
    }
}
