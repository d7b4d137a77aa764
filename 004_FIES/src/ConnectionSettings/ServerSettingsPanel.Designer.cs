namespace ConnectionSettings {
    partial class ServerSettingsPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label hostLabel;
        private ValueTextBox hostTextBox;
        private ValueTextBox portTextBox;
        private System.Windows.Forms.Label portLabel;
        private ValueTextBox userTextBox;
        private System.Windows.Forms.Label userLabel;
    }
}
