namespace PickerForms {
    partial class ItemPickerPanel {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ValueTextBox pathTextBox;
        private System.Windows.Forms.ComboBox itemComboBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label hintLabel;
        private System.Windows.Forms.CheckBox defaultCheckBox;
        private bool isLoading;
    }
}
