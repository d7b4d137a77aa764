namespace GraphicObjects
{
    using System;
    using System.Drawing;

    [Serializable]
    public class RectangleGraphic : ShapeGraphic
    {
        protected override void Fill(Graphics g, Brush brush)
        {
            g.FillRectangle(brush, Bounds);
        }

        protected override void Outline(Graphics g, Pen pen)
        {
            g.DrawRectangle(pen, X, Y, Width, Height);
        }
    }
}
