namespace Validation
{
    /// <summary>Something that can tell whether what it holds keeps its rules.</summary>
    public interface IValidatable
    {
        bool Validate();
    }
}
