namespace GraphicObjects
{
    using System;
    using System.Drawing;

    /// <summary>
    /// An image stretched over its bounds. Subclasses say where the image comes from.
    /// </summary>
    [Serializable]
    public abstract class ImageGraphic : Graphic
    {
        /// <summary>
        /// Returns the image to draw, or null when there is none.
        /// </summary>
        protected abstract Image LoadImage();

        public override void Draw(Graphics g)
        {
            DrawImage(g, Bounds);
        }

        protected void DrawImage(Graphics g, RectangleF area)
        {
            using (Image image = LoadImage())
            {
                if (image != null)
                {
                    g.DrawImage(image, area);
                }
            }
        }
    }
}
