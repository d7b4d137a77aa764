namespace GraphicObjects
{
    using System;
    using System.Drawing;

    /// <summary>
    /// An embedded image that covers the whole page, the document's SurfaceBounds. Page draws it
    /// before the other graphics. Outside a document it uses its own bounds.
    /// </summary>
    [Serializable]
    public class BackGroundImageGraphic : EmbeddedImageGraphic
    {
        public override void Draw(Graphics g)
        {
            Document document = Parent == null ? null : Parent.Parent as Document;
            DrawImage(g, document == null ? Bounds : document.SurfaceBounds);
        }
    }
}
