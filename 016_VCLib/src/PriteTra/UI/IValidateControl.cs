namespace PriteTra.UI
{
    /// <summary>A control that checks the value the user typed.</summary>
    public interface IValidateControl
    {
    }
}
