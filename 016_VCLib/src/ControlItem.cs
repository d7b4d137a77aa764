using System;

/// <summary>
/// A control bound to one key of a record: the panel (App.Bindings.BindingBase) hands it the
/// record, the control shows the value at its key and writes what the user enters back into
/// the record, raising ValueChanged.
/// </summary>
public interface ControlItem
{
    /// <summary>The key (column or path) the control is bound to; null when it is not bound.</summary>
    NodeFlags.ArgumentValue GetBindingKey();

    /// <summary>Binds the control to a record (null clears it) and shows the record's value.</summary>
    void SetItem(EntityFactories.EntityRecord item);

    /// <summary>Shows the record's current value again.</summary>
    void RefreshView();

    /// <summary>False while what the user entered cannot be stored in the column.</summary>
    bool IsValid();

    /// <summary>Why the control is not valid; null when it is.</summary>
    string GetErrorText();

    void SetReadOnly(bool readOnly);

    /// <summary>Raised after the control wrote a value the user entered into the record.</summary>
    event EventHandler ValueChanged;
}
