using System;

/// <summary>
/// A constant in a filter (App.Ui.FilterForm, PlanEditor.PlanGridForm): the same as ValueHolder,
/// under the name these files use — a record stands for its key.
/// </summary>
[Serializable]
public class ConstantValue : ValueHolder
{
    public ConstantValue(object value) : base(value)
    {
    }
}
