namespace GraphicObjects
{
    using System;
    using System.Drawing;

    [Serializable]
    public class EllipseGraphic : ShapeGraphic
    {
        protected override void Fill(Graphics g, Brush brush)
        {
            g.FillEllipse(brush, Bounds);
        }

        protected override void Outline(Graphics g, Pen pen)
        {
            g.DrawEllipse(pen, Bounds);
        }
    }
}
