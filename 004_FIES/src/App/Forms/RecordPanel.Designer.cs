namespace App.Forms
{
    // The declarations of the panel, written for the half of RecordPanel that declares them.
    public partial class RecordPanel
    {
        /// <summary>The container of the panel's components (disposed with the panel).</summary>
        private System.ComponentModel.IContainer resources;

        /// <summary>The table of rows: one row per node of the subtree, a caption and the value boxes.</summary>
        private TableLayoutGrid layoutTable;

        /// <summary>True until RefreshState has built the rows for the bound node.</summary>
        private bool pendingLayout;

        /// <summary>True once BuildColumns has set up the table's rows and columns.</summary>
        private bool layoutBuilt;

        /// <summary>The last row added (-1 before the first).</summary>
        private int rowIndex;

        /// <summary>The root node of the table the panel is a row of; its account's template gives the value columns.</summary>
        private NodeModel.BudgetNode dataSource;

        /// <summary>The number of levels of the account tree (one indent column per level below the top).</summary>
        private int levelCount;

        /// <summary>The number of value columns (the template's columns).</summary>
        private int fieldCount;

        /// <summary>The number of columns before the table's last one.</summary>
        private int totalColumns;

        /// <summary>The number of columns before the table's last one (the levels, the caption and the value columns).</summary>
        public int FirstDataColumn
        {
            get { return totalColumns; }
            set { totalColumns = value; }
        }

        /// <summary>The number of levels of the account tree.</summary>
        public int LevelCount
        {
            get { return levelCount; }
            set { levelCount = value; }
        }

        /// <summary>The number of value columns.</summary>
        public int ChildCount
        {
            get { return fieldCount; }
            set { fieldCount = value; }
        }

        /// <summary>The root node of the table the panel is a row of.</summary>
        public NodeModel.BudgetNode Root
        {
            get { return dataSource; }
            set { dataSource = value; }
        }
    }
}
