using System.Drawing;

namespace PriteTra.UI
{
    /// <summary>
    /// A control with a border of its own: how its border changes the space its host gives it, and
    /// the screen area an overlay may cover.
    /// </summary>
    public interface IBorderControl
    {
        BorderImpact BorderImpact { get; }

        Rectangle AbsoluteInsideForOverlayPanel { get; }
    }
}
