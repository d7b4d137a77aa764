namespace Selections
{
    /// <summary>The records picked in a chooser that allows several (WindowManager.ShowMultiPicker).</summary>
    public class SelectionCollection : EntityCollection
    {
    }
}
