using System.Windows.Forms;

namespace LinkForms {
    partial class LinkListPanel {
        private System.ComponentModel.IContainer components;
        private Label headingLabel;
        private ValueTextBox filterTextBox;
        private Label listLabel;
        private ItemListView resultsListView;
        private LinkLabel openLinkLabel;
        private LinkLabel helpLinkLabel;
    }
}
