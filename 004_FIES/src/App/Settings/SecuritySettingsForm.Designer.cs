namespace App.Settings
{
    partial class SecuritySettingsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components2;

        /// <summary>
        /// True while RefreshState clears the password boxes, so the cleared text is not taken as
        /// a new password.
        /// </summary>
        private bool isUpdatingView;

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage generalTab;
        private DropTextBox pathBox;
        private Combos.ChoiceComboBox choiceBox;
        private OptionsListBox optionsList;
        private System.Windows.Forms.Label pathLabel;
        private ValueTextBox keyBox;
        private ValueTextBox portBox;
        private System.Windows.Forms.Label choiceLabel;
        private System.Windows.Forms.Label portLabel;
        private System.Windows.Forms.TextBox confirmBox;
        private OptionGroupControl optionGroup;
        private System.Windows.Forms.TextBox passwordBox;
        private System.Windows.Forms.Label keyLabel;
        private System.Windows.Forms.Label confirmLabel;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TabPage notesTab;
        private DropTextBox notesBox;
        private System.Windows.Forms.Label notesLabel;
    }
}
