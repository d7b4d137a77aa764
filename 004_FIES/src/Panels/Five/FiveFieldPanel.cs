using Editors.Lookup;

namespace Panels.Five
{
    partial class FiveFieldPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lcMobileNumber;
        private ValueTextBox MobileNumberTxt;
        private ValueTextBox SenderIDTxt;
        private System.Windows.Forms.Label lcSenderID;
        private ValueTextBox FromDateTxt;
        private System.Windows.Forms.Label lcFromDate;
        private ValueTextBox ToDateTxt;
        private System.Windows.Forms.Label lcToDate;
        private System.Windows.Forms.Label lcMessageStatus;
        private LookupBox MessageStatusTxt;
    }
}
