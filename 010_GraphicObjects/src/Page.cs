namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;

    /// <summary>
    /// One printed page; its children are the graphics drawn on it.
    /// </summary>
    [Serializable]
    public class Page : Gliph
    {
        /// <summary>
        /// Draws background images first, then the other graphics in list order. The printer's
        /// origin sits at the hard margin, so the drawing is shifted back by it.
        /// </summary>
        public void PrintObjects(Graphics g, float hardMarginX, float hardMarginY)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(-hardMarginX, -hardMarginY, MatrixOrder.Append);
            foreach (Gliph child in Children)
            {
                if (child is BackGroundImageGraphic)
                {
                    ((Graphic)child).Draw(g);
                }
            }
            foreach (Gliph child in Children)
            {
                if (child is Graphic && !(child is BackGroundImageGraphic))
                {
                    ((Graphic)child).Draw(g);
                }
            }
            g.Restore(state);
        }
    }
}
