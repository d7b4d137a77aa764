using NodeFlags;

namespace TextEditing
{
    /// <summary>A bound editor of a text column: its key, whether it may be edited, and the hint shown while it is empty.</summary>
    public interface ITextEditor
    {
        void Bind(ArgumentValue key);

        void SetEnabled(bool enabled);

        void SetPlaceholder(string text);
    }
}
