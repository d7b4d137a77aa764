namespace Panels.Three
{
    partial class ThreeFieldPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lcLine;
        private ValueTextBox SearchPanel;
        private ValueTextBox PStartTxt;
        private System.Windows.Forms.Label lcStartPeriod;
        private ValueTextBox PEndTxt;
        private System.Windows.Forms.Label lcEndPeriod;
    }
}
