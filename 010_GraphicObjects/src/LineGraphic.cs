namespace GraphicObjects
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A line from (X, Y) to (X + Width, Y + Height). FillColor is not used.
    /// </summary>
    [Serializable]
    public class LineGraphic : ShapeGraphic
    {
        protected override void Fill(Graphics g, Brush brush)
        {
        }

        protected override void Outline(Graphics g, Pen pen)
        {
            g.DrawLine(pen, X, Y, X + Width, Y + Height);
        }
    }
}
