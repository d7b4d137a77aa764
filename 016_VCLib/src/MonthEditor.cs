using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A lookup editor: a box that holds a record picked from a data object (by default the target
/// of the link column it is bound to). Typing text and leaving the box looks the text up in the
/// display column; the button (or F3) opens the chooser. The picked record is written into the
/// link column of the bound record. Bound to a text column (no data object to pick from), the
/// box shows and writes that text.
/// </summary>
public class MonthEditor : UserControl, App.Hosting.IHostEditor, ControlItem
{
    private readonly TextBox editBox = new TextBox();
    private readonly Button lookupButton = new Button();
    private ArgumentValue key;
    private EntityRecord dataSource;
    private EntityRecord value;
    private bool showing;
    private bool textModified;
    private bool readOnly;
    private string dataName;
    private ArgumentValue displayKey;
    private NodeCollections.BindingResult displayColumns;
    private App.Contexts.NavigationContext criteria;
    private CommandBinding choiceFilter;
    private DataContext session;

    public event EventHandler ValueChanged;

    public MonthEditor()
    {
        lookupButton.Text = "...";
        lookupButton.Dock = DockStyle.Right;
        lookupButton.Width = 22;
        lookupButton.TabStop = false;
        lookupButton.Click += (sender, e) => { ButtonClicked?.Invoke(this, EventArgs.Empty); OnRaisedGuarded(sender, e); };
        editBox.Dock = DockStyle.Fill;
        editBox.TextChanged += OnEditBoxTextChanged;
        editBox.Leave += OnEditBoxLeave;
        Controls.Add(editBox);
        Controls.Add(lookupButton);
        Height = editBox.PreferredHeight;
    }

    Control App.Hosting.IHostEditor.EditControl
    {
        get { return editBox; }
    }

    /// <summary>The edit box and the button are laid out in the editor itself: it is both containers.</summary>
    Control App.Hosting.IHostEditor.LayoutContainer
    {
        get { return this; }
    }

    Control App.Hosting.IHostEditor.SecondLayoutContainer
    {
        get { return this; }
    }

    /// <summary>The lookup button.</summary>
    protected Button LookupButton
    {
        get { return lookupButton; }
    }

    #region Binding

    public void SetBindingMode(ArgumentValue key)
    {
        this.key = key;
        RefreshView();
    }

    public void SetBindingPath(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void SetBinding(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void Bind(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void BindTo(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public ArgumentValue GetBindingKey()
    {
        return key;
    }

    /// <summary>The key of the bound record the picked record is written to.</summary>
    public ArgumentValue GetValueAccessor()
    {
        return key;
    }

    /// <summary>The bound record.</summary>
    public EntityRecord GetDataSource()
    {
        return dataSource;
    }

    public void SetItem(EntityRecord item)
    {
        dataSource = item;
        RefreshView();
    }

    public void RefreshView()
    {
        if (key != null)
            value = dataSource == null ? null : key.GetValue(dataSource) as EntityRecord;
        ShowValue();
    }

    public bool IsValid()
    {
        return IsValueValid();
    }

    public string GetErrorText()
    {
        return IsValueValid() ? null : "Значение не найдено: " + GetText();
    }

    public void SetReadOnly(bool readOnly)
    {
        this.readOnly = readOnly;
        editBox.ReadOnly = readOnly;
        lookupButton.Enabled = !readOnly;
    }

    #endregion

    #region Value

    /// <summary>The picked record (null: none).</summary>
    public EntityRecord GetValue()
    {
        return value;
    }

    /// <summary>The text in the box.</summary>
    public string GetText()
    {
        return editBox.Text;
    }

    /// <summary>
    /// Picks a record (null clears the box) and writes it into the bound record; with keepText the
    /// typed text stays in the box (a lookup of it follows).
    /// </summary>
    public void SetAccount(EntityRecord record, bool keepText)
    {
        value = record;
        if (key != null && dataSource != null)
            key.SetValue(dataSource, record);
        if (!keepText)
            ShowValue();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    public void AddValueChanged(EventHandler handler)
    {
        ValueChanged += handler;
    }

    public void AddValueChangedHandler(EventHandler handler)
    {
        AddValueChanged(handler);
    }

    public EntityRecord GetSelected()
    {
        return GetValue();
    }

    public void SetSelected(EntityRecord record)
    {
        SetAccount(record, false);
    }

    /// <summary>The picked record as a client record (null: none, or not a client record).</summary>
    public NodeInterop.AccountState GetSelectedValue()
    {
        return GetValue() as NodeInterop.AccountState;
    }

    /// <summary>Raised when the lookup button is clicked, before the lookup runs.</summary>
    public event EventHandler ButtonClicked;

    public void AddButtonClickedHandler(EventHandler handler)
    {
        ButtonClicked += handler;
    }

    /// <summary>The text of the lookup button.</summary>
    public string ButtonText
    {
        get { return lookupButton.Text; }
        set { lookupButton.Text = value; }
    }

    /// <summary>A locked editor lets nothing be picked (as SetReadOnly).</summary>
    public void SetLocked(bool locked)
    {
        SetReadOnly(locked);
    }

    /// <summary>Offers only the given records (null: all records meeting the filter); a picked record not among them is cleared.</summary>
    public void SetChoices(EntityCollection choices)
    {
        if (choices == null)
        {
            choiceFilter = null;
            return;
        }
        var keys = new System.Collections.ArrayList();
        foreach (EntityRecord choice in choices)
            keys.Add(choice.PrimaryKey);
        choiceFilter = new CommandBinding(NodeInterop.AccountState.KeyColumn, new ValueHolder(keys), CompareOperator.In);
        if (value != null && !keys.Contains(value.PrimaryKey))
            SetAccount(null, false);
    }

    public void AddSelectionChangedHandler(EventHandler handler)
    {
        AddValueChanged(handler);
    }

    /// <summary>The bound record's value changed: shows it and tells the listeners.</summary>
    protected void OnValueChanged()
    {
        RefreshView();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>True while the box shows its value (not the user typing).</summary>
    protected bool IsShowing
    {
        get { return showing; }
    }

    /// <summary>True when the text is the picked record's (or both are empty).</summary>
    public bool IsValueValid()
    {
        return value == null ? GetText().Trim().Length == 0 || HoldsText() : GetText() == Display(value);
    }

    private void ShowValue()
    {
        showing = true;
        try
        {
            editBox.Text = value != null ? Display(value) : HoldsText() ? Convert.ToString(key.GetValue(dataSource)) : string.Empty;
            textModified = false;
        }
        finally
        {
            showing = false;
        }
    }

    /// <summary>The text shown for a record: its display column, else its code, else its key.</summary>
    protected virtual string Display(EntityRecord record)
    {
        if (displayKey != null)
            return Convert.ToString(displayKey.GetValue(record));
        return record.GetCode() ?? Convert.ToString(record.PrimaryKey);
    }

    #endregion

    #region Lookup

    /// <summary>The data object the records are picked from (default: the target of the bound link column).</summary>
    public void SetDataName(string name)
    {
        dataName = name;
    }

    /// <summary>The data object the records are picked from, by its number.</summary>
    public void SetTypeId(int id)
    {
        dataName = EntityRecord.GetDefinition(id).Name;
    }

    /// <summary>The data object the records are picked from, by its number (as SetTypeId).</summary>
    public void SetEntityIndex(int id)
    {
        SetTypeId(id);
    }

    public string GetDataName()
    {
        if (!string.IsNullOrEmpty(dataName))
            return dataName;
        if (key == null || dataSource == null)
            return null;
        ConfigOption option = key.ToOption();
        var path = option as PriteTra.Expression.Path ?? new PriteTra.Expression.Path(option);
        return EntityRecord.CreateByPath(dataSource.GetDataName(), path).Target;
    }

    /// <summary>The column the records are shown and looked up by (null: their code).</summary>
    public void SetDisplayKey(ArgumentValue key)
    {
        displayKey = key;
    }

    public ArgumentValue GetDisplayKey()
    {
        return displayKey;
    }

    /// <summary>The column the records are shown and looked up by, by name (empty: their code).</summary>
    public void SetLookupMember(string column)
    {
        SetDisplayKey(string.IsNullOrEmpty(column) ? null : new NodeKinds.BindingMode(column));
    }

    /// <summary>Binds the editor to a key of its record (the name the record forms use).</summary>
    public void SetValidationException(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    /// <summary>Keys the chooser shows besides the display column (null: none).</summary>
    public void SetDisplayColumns(NodeCollections.BindingResult columns)
    {
        displayColumns = columns;
    }

    public NodeCollections.BindingResult GetBaseResult()
    {
        return displayColumns;
    }

    /// <summary>The condition the records offered meet (null: all).</summary>
    public void SetFilter(App.Contexts.NavigationContext filter)
    {
        criteria = filter;
    }

    public App.Contexts.NavigationContext GetCriteria()
    {
        return criteria;
    }

    /// <summary>The filter and the choices given (SetChoices) together.</summary>
    private App.Contexts.NavigationContext GetOfferedCriteria()
    {
        if (choiceFilter == null)
            return criteria;
        var offered = new FilterBuilder();
        offered.Add(criteria);
        offered.Add(choiceFilter);
        return offered;
    }

    /// <summary>The button or F3: looks up, and logs what fails.</summary>
    protected virtual void OnRaisedGuarded(object sender, EventArgs e)
    {
        try
        {
            ProcessLookup();
        }
        catch (Exception ex)
        {
            ErrorLog.Write(ex);
        }
    }

    /// <summary>
    /// Hook: the lookup. An empty text clears the box; a text that is the picked record's keeps
    /// it; otherwise a record whose display column is the text is picked when it is the only one,
    /// else the chooser is shown.
    /// </summary>
    protected virtual void ProcessLookup()
    {
        string text = GetText().Trim();
        if (text.Length == 0)
        {
            SetAccount(null, false);
            return;
        }
        if (value != null && IsValueValid())
            return;
        string name = GetDataName();
        if (string.IsNullOrEmpty(name))
            return;
        if (displayKey != null)
        {
            var filter = new FilterBuilder();
            filter.Add(GetOfferedCriteria());
            filter.Add(new CommandBinding(displayKey, new ValueHolder(text)));
            var query = new EntityQuery(name, filter) { Top = 2 };
            App.Collections.AccountStateCollection found = query.Execute();
            if (found.Count == 1)
            {
                SetAccount(found[0], false);
                return;
            }
        }
        var choice = new ChoiceItem();
        ((IMenuCommandInfo)choice).Name = name;
        choice.Criteria = GetOfferedCriteria();
        choice.SelectedValue = value;
        choice.IsLookup = true;
        choice.Result = new NodeCollections.BindingResult();
        if (displayKey != null)
            choice.Result.Add(displayKey);
        if (displayColumns != null)
            choice.Result.AddRange(displayColumns);
        EntityRecord picked = WindowManager.ShowPicker(choice);
        if (picked != null)
            SetAccount(picked, false);
        else
            ShowValue();
    }

    /// <summary>
    /// Hook: the text in the box was changed by code (not typed); looks it up again as when the
    /// user leaves the box, so the picked record follows the text.
    /// </summary>
    protected virtual void OnRefresh()
    {
        textModified = false;
        if (!readOnly)
            ProcessLookup();
    }

    /// <summary>True when the box is bound to a text column: it holds the text, not a record.</summary>
    protected bool HoldsText()
    {
        return key != null && dataSource != null && string.IsNullOrEmpty(GetDataName());
    }

    private void OnEditBoxTextChanged(object sender, EventArgs e)
    {
        if (showing)
            return;
        textModified = true;
        if (!HoldsText())
            return;
        key.SetValue(dataSource, editBox.Text.Length == 0 ? null : editBox.Text);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnEditBoxLeave(object sender, EventArgs e)
    {
        if (!textModified || readOnly)
            return;
        textModified = false;
        try
        {
            ProcessLookup();
        }
        catch (Exception ex)
        {
            ErrorLog.Write(ex);
        }
    }

    #endregion

    #region Editing the picked record

    /// <summary>The editor the picked record is opened in (double click); null: it is not opened.</summary>
    public Type EditorType { get; set; }

    public string EditorCaption { get; set; }

    public Type GetEditorType()
    {
        return EditorType;
    }

    public string GetEditorCaption()
    {
        return EditorCaption;
    }

    /// <summary>True when the picked record may be opened in its editor.</summary>
    public bool IsEditable()
    {
        return Enabled && !readOnly && EditorType != null;
    }

    /// <summary>The editing session the picked record is opened in (created on first use).</summary>
    public DataContext GetSession()
    {
        return session;
    }

    public void SetSession(DataContext value)
    {
        session = value;
    }

    #endregion
}
