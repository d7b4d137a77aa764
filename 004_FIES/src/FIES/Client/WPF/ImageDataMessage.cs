using System.Windows.Media;

namespace FIES.Client.WPF
{
    /// <summary>
    /// Data message containing image
    /// </summary>
    public class ImageDataMessage : DataMessage
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// Image carried by the message.
        /// </summary>
        private ImageSource _imageSource;

        #endregion
    }
}
