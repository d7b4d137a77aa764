namespace Toolbar
{
    partial class ToolbarView
    {
        /// <summary>True until the first RefreshState has run the one-time setup.</summary>
        private bool isLoad;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainTableLayoutPanel;
        private CaptionLabel navigationGrid;
        private App.Editing.NavigationTextBox tradebookGrid1;
        private App.Editing.NavigationTextBox tradebookGrid2;
        private App.Editing.NavigationTextBox tradebookGrid3;
        private App.Editing.NavigationTextBox tradebookGrid4;
        private App.Editing.NavigationTextBox tradebookGrid5;
        private App.Editing.NavigationTextBox tradebookGrid6;
        private App.Editing.NavigationTextBox tradebookGrid7;
        private App.Editing.NavigationTextBox tradebookGrid8;
        private App.Editing.NavigationTextBox tradebookGrid9;
        private App.Editing.NavigationTextBox tradebookGrid16;
        private App.Editing.NavigationTextBox tradebookGrid20;
        private App.Editing.NavigationTextBox tradebookGrid21;
    }
}
