namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Xml.Serialization;

    /// <summary>
    /// Text wrapped inside its bounds. FontSize is in points.
    /// </summary>
    [Serializable]
    public class TextGraphic : Graphic
    {
        public string Text;
        [XmlAttribute]
        public string FontName = "Arial";
        [XmlAttribute]
        public float FontSize = 10f;
        [XmlAttribute]
        public FontStyle FontStyle = FontStyle.Regular;
        [XmlAttribute]
        public string Color = "Black";

        /// <summary>
        /// The text is filled as a path: Mono's printer Graphics draws DrawString text at the wrong
        /// size and place, while paths follow the page transform. Print Graphics work in
        /// hundredths of an inch, so the size in points is converted to that.
        /// </summary>
        public override void Draw(Graphics g)
        {
            using (FontFamily family = new FontFamily(FontName))
            using (GraphicsPath path = new GraphicsPath())
            using (Brush brush = new SolidBrush(ColorTranslator.FromHtml(Color)))
            {
                path.AddString(Text ?? "", family, (int)FontStyle, FontSize * 100f / 72f, Bounds, StringFormat.GenericDefault);
                g.FillPath(brush, path);
            }
        }
    }
}
