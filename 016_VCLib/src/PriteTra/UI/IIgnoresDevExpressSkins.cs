namespace PriteTra.UI
{
    /// <summary>A control that draws itself and keeps out of the application's skins.</summary>
    public interface IIgnoresDevExpressSkins
    {
    }
}
