namespace GraphicObjects
{
    using System;
    using System.Drawing;
    using System.IO;

    /// <summary>
    /// An image kept in the document itself; XmlSerializer writes the bytes as base64.
    /// </summary>
    [Serializable]
    public class EmbeddedImageGraphic : ImageGraphic
    {
        public byte[] ImageData;

        protected override Image LoadImage()
        {
            if (ImageData == null || ImageData.Length == 0)
            {
                return null;
            }
            // GDI+ reads the stream while the image lives, so it is not closed here.
            return Image.FromStream(new MemoryStream(ImageData));
        }
    }
}
