namespace RowEditor
{
    // The declarations of the panel, written for the half of FieldListPanel that declares them.
    public partial class FieldListPanel
    {
        /// <summary>The container of the panel's components (the icon list).</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Holds the header table and the table of rows.</summary>
        private System.Windows.Forms.Panel containerPanel;

        /// <summary>The scrolling table of rows: a remove button and a RecordPanel per child of the root node.</summary>
        private TableLayoutGrid scrollTable;

        /// <summary>Adds rows for the items the user picks; it moves into the header's first cell.</summary>
        private System.Windows.Forms.Button addButton;

        /// <summary>The icons of the add and remove buttons.</summary>
        private System.Windows.Forms.ImageList iconList;

        /// <summary>The header: the add button, the level caption, one caption per template column and the value caption.</summary>
        private System.Windows.Forms.TableLayoutPanel headerTable;

        /// <summary>The last header cell, as wide as the row table's scroll bar while it shows.</summary>
        private System.Windows.Forms.Label scrollBarSpacer;

        /// <summary>True while the row table shows no scroll bar.</summary>
        private bool scrollBarHidden;

        /// <summary>True until the existing children have got their rows.</summary>
        private bool needsInitialLoad;

        /// <summary>True once the header and the row table are laid out.</summary>
        private bool gridConfigured;

        /// <summary>The paths of the child nodes read with the root node.</summary>
        private NodeCollections.BindingResult rootItems;

        /// <summary>The number of levels of the account tree.</summary>
        private int levelCount;

        /// <summary>The number of columns before the header's last ones (levels, caption, value columns).</summary>
        private int firstDataColumn;

        /// <summary>The number of columns of the account's template.</summary>
        private int childCount;
    }
}
