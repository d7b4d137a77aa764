/*
 * Holds MainForm state: a left navigation pane, a DevExpress message page, the chat form, two
 * sizing values, and a delegate type that matches a new-messages handler.
 */
using VCLib.Client;
using System.Windows.Forms;

using VCLib;

namespace FIES.Client
{
    public partial class MainForm : BaseMainForm
    {


        #region Fields

        private CustomNavigationPane leftNavPanel;

        private DevExpress.XtraBars.Navigation.NavigationPage msgPage;

        /// <summary>
        /// форма чата
        /// </summary>
        public ChatForm chat;

        private int oldWidth;

        /// <summary>
        /// Nullable, so null stands for no value, which is distinct from 0.
        /// </summary>
        private int? panelNeedSize;

        #endregion

        #region Delegates

        private delegate void NewMessagesChanged(object sender, Chat.NewMessagesEventArgs e);

        #endregion
    }
}
