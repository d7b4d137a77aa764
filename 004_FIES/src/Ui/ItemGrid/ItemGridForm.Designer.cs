namespace Ui.ItemGrid
{
    partial class ItemGridForm
    {
        /// <summary>True until RefreshState has built one row per budget entry.</summary>
        private bool needsRebuild;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel rootPanel;
        private System.Windows.Forms.TableLayoutPanel headerTable;
        private System.Windows.Forms.TableLayoutPanel contentTable;
        private System.Windows.Forms.Panel spacerPanel;
        private System.Windows.Forms.Label headerLabel0;
        private System.Windows.Forms.Label headerLabel1;
        private System.Windows.Forms.Label headerLabel2;
        private System.Windows.Forms.Label headerLabel3;
        private System.Windows.Forms.Label headerLabel4;
        private System.Windows.Forms.Label headerLabel5;
        private System.Windows.Forms.Label headerLabel6;
        private System.Windows.Forms.Label headerLabel7;
        private System.Windows.Forms.Label headerLabel8;
        private System.Windows.Forms.Label headerLabel9;
        private System.Windows.Forms.Label headerLabel10;
        private System.Windows.Forms.Label headerLabel11;
        private System.Windows.Forms.Label headerLabel12;
        private System.Windows.Forms.Label headerLabel13;
    }
}
