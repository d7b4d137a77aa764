/*
 * Declares a chat user control in which a DevExpress grid in explorer view lists users with image,
 * name and status columns. Split containers separate the list from a WPF chat window hosted
 * through an ElementHost, and from a memo edit with a button panel for input. Open chat windows
 * are kept per Guid. A BackgroundWorker, a ChatTracker and a started flag support monitoring
 * outside the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using VCLib.Client;
using IxbeVel.ChatObjects;
using FIES.Client.Chat;
using FIES.Client.WPF;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace FIES.Client
{
	public class ChatForm : UserControl
	{
    public delegate void NewMessagesChangedHandler(object sender, NewMessagesEventArgs e);
    public delegate void MessageRecieved(object sender, MessageEventArgs e);
    /// <summary>
    /// Constant count of 20, fixed at compile time.
    /// </summary>
    const int CHAT_PAGE_COUNT = 20;
    ChatTracker monitor;
    ChatUser currentUser;
    UIChatUser selectedUser;
    List<UIChatUser> usersList;
    /// <summary>
    /// Readonly fixes the dictionary reference; each Guid maps to at most one ChatWindow.
    /// </summary>
    readonly Dictionary<Guid, ChatWindow> chat_windows;
    /// <summary>
    /// Public field, so other classes can read or replace the collection directly.
    /// </summary>
    public MessageCollection messages;
    BackgroundWorker worker;
    NewMessagesChangedHandler newMessagesChanged;
    bool isMonitoringStarted;
    int prevCount;
    /// <summary>
    /// Private delegate taking a user and a message; its shape suits Control.Invoke when a call
    /// must reach the UI thread.
    /// </summary>
    delegate void DisplayMessageCallBack(UIChatUser user, ChatMessage message);
    IContainer components;
    DevExpress.XtraGrid.GridControl panel1;
    DevExpress.XtraGrid.Views.WinExplorer.WinExplorerView winExplorerView1;
    DevExpress.XtraGrid.Columns.GridColumn imageColumn;
    RepositoryItemPictureEdit repositoryItemPictureEdit1;
    DevExpress.XtraGrid.Columns.GridColumn userNameColumn;
    DevExpress.XtraGrid.Columns.GridColumn statusColumn;
    public SplitContainerControl splitContainer1;
    SplitContainerControl splitContainer2;
    DevExpress.XtraBars.Docking2010.WindowsUIButtonPanel panel2;
    MemoEdit textBox1;
    System.Windows.Forms.Integration.ElementHost elementHost1;
    ChatWindow chat;
  }
}
