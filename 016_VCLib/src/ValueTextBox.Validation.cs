using NodeFlags;

/// <summary>The bound text box under the binding name of the record forms (SetValidationException: the key the box shows and checks).</summary>
public partial class ValueTextBox
{
    public void SetValidationException(ArgumentValue key)
    {
        SetBindingMode(key);
    }
}
