using Editors.Lookup;

namespace Panels.Four
{
    partial class FourFieldPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lcPurpose;
        private ValueTextBox SearchPanel;
        private ValueTextBox FromDateTxt;
        private System.Windows.Forms.Label lcFromDate;
        private ValueTextBox ToDateTxt;
        private System.Windows.Forms.Label lcToDate;
        private System.Windows.Forms.Label lcStatus;
        private LookupBox UserNameTxt;
    }
}
