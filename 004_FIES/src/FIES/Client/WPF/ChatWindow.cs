namespace FIES.Client.WPF
{
    /// <summary>The WPF view of one conversation, hosted by ChatForm (DESIGN.md §5: WPF does not run here).</summary>
    public class ChatWindow : System.Windows.Controls.UserControl
    {
        /// <summary>Handles a click on the document (or the image preview) of a data message.</summary>
        public delegate void DocumentClickEventHandler(object sender, DataMessage message);
    }
}
