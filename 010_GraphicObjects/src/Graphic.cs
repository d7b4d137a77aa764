namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.Xml.Serialization;

    /// <summary>
    /// A graphic placed on a page by its bounds, in the page's drawing units.
    /// </summary>
    [Serializable]
    public abstract class Graphic : Gliph
    {
        [XmlAttribute]
        public float X;
        [XmlAttribute]
        public float Y;
        [XmlAttribute]
        public float Width;
        [XmlAttribute]
        public float Height;

        protected RectangleF Bounds
        {
            get { return new RectangleF(X, Y, Width, Height); }
        }

        public abstract void Draw(Graphics g);
    }
}
