using System.Windows.Forms;
using Checks;
using Combos;
using ListViews;
using LogBoxes;

namespace Browser
{
    partial class RecordBrowserPanel
    {
        private System.ComponentModel.IContainer components;
        private Label statusLabel;
        private ChoiceComboBox categoryBox;
        private Label pageSizeLabel;
        private NumericSpin pageSizeBox;
        private OptionCheckBox optionCheck;
        private Label searchLabel;
        private ValueTextBox searchBox;
        private Label filterLabel;
        private ValueTextBox filterBox;
        private Label countLabel;
        private ValueTextBox dateBox;
        private TabControl tabs;
        private TabPage formTab;
        private LogTextBox formPanel;
        private TabPage listTab;
        private LinkLabel firstLink;
        private LinkLabel lastLink;
        private RecordListView itemList;
        private ColumnHeader nameColumn;
        private ColumnHeader valueColumn;
    }
}
