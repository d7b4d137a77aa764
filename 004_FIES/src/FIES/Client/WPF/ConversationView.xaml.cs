/*
 * A WPF UserControl that keeps two ChatWindow document click handlers, one for clicks and one for
 * image previews.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IxbeVel.ChatObjects;
using System.Windows.Threading;

namespace FIES.Client.WPF
{
    /// <summary>
    /// Логика взаимодействия для ConversationView.xaml
    /// </summary>
    public partial class ConversationView : UserControl
    {
        private ChatWindow.DocumentClickEventHandler clickHandler;
        private ChatWindow.DocumentClickEventHandler previewImageHandler;
    }
}
