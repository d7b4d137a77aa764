using NodeKinds;

namespace Schema
{
    /// <summary>
    /// The keys of a record's caption: Title is its title column.
    /// </summary>
    public static class TitleKeys
    {
        public static BindingMode Title { get; } = new BindingMode("Title");
    }
}
