using System;

namespace VCLib.Common
{
    /// <summary>
    /// What a "GenerateMessageBoxOnClient" process asks the client to show: a message box with its
    /// title, text, buttons and icon.
    /// </summary>
    [Serializable]
    public class MessageBoxArgs
    {
        public string Title { get; set; }
        public string Message { get; set; }
        public YesNo Buttons { get; set; }
        public MessageBoxIcons Icon { get; set; }
    }

    /// <summary>The buttons of a message box the server asks for.</summary>
    public enum YesNo
    {
        Yes,
        No,
        YesNo
    }

    /// <summary>The icon of a message box the server asks for.</summary>
    public enum MessageBoxIcons
    {
        None,
        Information,
        Warning,
        Error,
        Question
    }
}
