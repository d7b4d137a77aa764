namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.Xml.Serialization;

    /// <summary>
    /// A figure drawn with a pen and, when FillColor is set, filled first. Colours are HTML
    /// names or #RRGGBB.
    /// </summary>
    [Serializable]
    public abstract class ShapeGraphic : Graphic
    {
        [XmlAttribute]
        public string LineColor = "Black";
        /// <summary>
        /// Zero draws no outline.
        /// </summary>
        [XmlAttribute]
        public float LineWidth = 1f;
        [XmlAttribute]
        public string FillColor;

        public override void Draw(Graphics g)
        {
            if (!String.IsNullOrEmpty(FillColor))
            {
                using (Brush brush = new SolidBrush(ColorTranslator.FromHtml(FillColor)))
                {
                    Fill(g, brush);
                }
            }
            if (LineWidth > 0)
            {
                using (Pen pen = new Pen(ColorTranslator.FromHtml(LineColor), LineWidth))
                {
                    Outline(g, pen);
                }
            }
        }

        protected abstract void Fill(Graphics g, Brush brush);

        protected abstract void Outline(Graphics g, Pen pen);
    }
}
