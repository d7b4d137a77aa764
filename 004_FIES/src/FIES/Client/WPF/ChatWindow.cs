namespace FIES.Client.WPF
{
    /// <summary>The WPF view of one conversation, hosted by ChatForm (DESIGN.md §5: WPF does not run here).</summary>
    public class ChatWindow : System.Windows.Controls.UserControl
    {
    }
}
