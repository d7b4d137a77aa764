namespace PriteTra.UI
{
    /// <summary>How a control's border changes the space its host gives it (IBorderControl).</summary>
    public enum BorderImpact
    {
        None
    }
}
