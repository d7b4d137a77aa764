namespace Wrapping
{
    /// <summary>A text control whose long lines can be wrapped.</summary>
    public interface IWordWrap
    {
        void SetWordWrap(bool wrap);
    }
}
