using NodeFlags;

namespace EditOptions
{
    /// <summary>
    /// How a bound value is edited, as an option of its binding path: Editable lets the user change it.
    /// </summary>
    public static class EditMode
    {
        public static BindingOption Editable { get; } = new BindingOption("Editable");
    }
}
