using System;
using System.ComponentModel;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using NodeFlags;
using NodeInterop;

/// <summary>
/// Keeps the binding of an editor that is made of several controls (a date box): the record
/// (model) and the path of its value (data binding), whether the value may be empty or changed,
/// the control that reports the editor's validity (presenter), the other bound controls that
/// show the same record, and the change events the editor raises around storing a value.
/// </summary>
public class Controls_Mediator
{
    private readonly Control owner;
    private readonly ControlStyler styler;
    private readonly System.Collections.Generic.List<ControlItem> bound = new System.Collections.Generic.List<ControlItem>();
    private AccountState model;
    private ArgumentList dataBinding;
    private ControlItem presenter;
    private bool allowNull;
    private bool isReadOnly;
    private bool changing;

    public Controls_Mediator(Control owner)
    {
        this.owner = owner;
        styler = new ControlStyler(this);
    }

    /// <summary>Raised before the editor stores a value.</summary>
    public event EventHandler ValueChanging;

    /// <summary>Raised after the editor stored a value.</summary>
    public event EventHandler ValueChanged;

    public ControlStyler GetStyler()
    {
        return styler;
    }

    public AccountState GetModel()
    {
        return model;
    }

    public void SetModel(AccountState value)
    {
        model = value;
        RefreshView();
    }

    public ArgumentList GetDataBinding()
    {
        return dataBinding;
    }

    /// <summary>Sets the path of the value the editor shows and stores.</summary>
    public void SetValidationResult(ArgumentList path)
    {
        dataBinding = path;
        RefreshView();
    }

    public bool GetAllowNull()
    {
        return allowNull;
    }

    public void SetAllowNull(bool value)
    {
        allowNull = value;
    }

    public bool GetIsReadOnly()
    {
        return isReadOnly;
    }

    public void SetIsReadOnly(bool value)
    {
        isReadOnly = value;
        RefreshView();
    }

    /// <summary>The control whose validity is the editor's (by default: whether the editor's typed text is a value).</summary>
    public ControlItem GetPresenter()
    {
        return presenter ?? (presenter = new OwnerPresenter(this));
    }

    public void SetPresenter(ControlItem value)
    {
        presenter = value;
    }

    /// <summary>Binds another control to the editor's record: it is shown again whenever the editor stores a value.</summary>
    public void BindModel(ControlItem control)
    {
        if (!bound.Contains(control))
            bound.Add(control);
        control.SetItem(model);
    }

    /// <summary>Shows the record's value again in the editor and in the controls bound to it.</summary>
    public void RefreshView()
    {
        var mediated = owner as IMediatedControl;
        if (mediated != null)
            mediated.ShowValue();
        foreach (ControlItem control in bound)
            control.SetItem(model);
    }

    /// <summary>Empties the editor's value (when it may be empty).</summary>
    public void Reset()
    {
        if (model == null || dataBinding == null || isReadOnly)
            return;
        if (!allowNull)
            return;
        BeginChange();
        RaiseValueChanging();
        dataBinding.SetValue(model, null);
        RaiseValueChanged();
        RefreshView();
    }

    public void BeginChange()
    {
        changing = true;
    }

    public void RaiseValueChanging()
    {
        ValueChanging?.Invoke(owner, EventArgs.Empty);
    }

    public void RaiseValueChanged()
    {
        changing = false;
        foreach (ControlItem control in bound)
            control.RefreshView();
        ValueChanged?.Invoke(owner, EventArgs.Empty);
    }

    /// <summary>Ends a change the editor began: the controls bound to the record show it again.</summary>
    public void CommitChanges()
    {
        if (changing)
            RaiseValueChanged();
        foreach (ControlItem control in bound)
            control.RefreshView();
    }

    public void AddValidatingHandler(CancelEventHandler handler)
    {
        owner.Validating += handler;
    }

    public void RemoveValidatingHandler(CancelEventHandler handler)
    {
        owner.Validating -= handler;
    }

    public void AddTextChangedHandler(EventHandler handler)
    {
        owner.TextChanged += handler;
    }

    public void RemoveTextChangedHandler(EventHandler handler)
    {
        owner.TextChanged -= handler;
    }

    /// <summary>The editor's own validity as a bound control: valid while its typed text is a value.</summary>
    private sealed class OwnerPresenter : ControlItem
    {
        private readonly Controls_Mediator mediator;

        public OwnerPresenter(Controls_Mediator mediator)
        {
            this.mediator = mediator;
        }

        public event EventHandler ValueChanged
        {
            add { mediator.ValueChanged += value; }
            remove { mediator.ValueChanged -= value; }
        }

        public ArgumentValue GetBindingKey()
        {
            return mediator.dataBinding;
        }

        public void SetItem(EntityRecord item)
        {
            mediator.SetModel(item as AccountState);
        }

        public void RefreshView()
        {
            mediator.RefreshView();
        }

        public bool IsValid()
        {
            var mediated = mediator.owner as IMediatedControl;
            return mediated == null || mediated.IsValueValid();
        }

        public string GetErrorText()
        {
            return null;
        }

        public void SetReadOnly(bool readOnly)
        {
            mediator.SetIsReadOnly(readOnly);
        }
    }
}
