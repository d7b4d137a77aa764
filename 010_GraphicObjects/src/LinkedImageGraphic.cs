namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// An image read from a file each time it is drawn. A missing file draws nothing.
    /// </summary>
    [Serializable]
    public class LinkedImageGraphic : ImageGraphic
    {
        [XmlAttribute]
        public string Path;

        protected override Image LoadImage()
        {
            return File.Exists(Path) ? Image.FromFile(Path) : null;
        }
    }
}
