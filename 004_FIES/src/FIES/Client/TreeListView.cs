using System.ComponentModel;
using System.Windows.Forms;
using VCLib.Client;


namespace FIES.Client
{
    /// <summary>
    /// Представление объектов в виде дерева
    /// </summary>
    public class TreeListView : ListView
    {
        /// <summary>
        /// Designer container; it owns the image list and is disposed with the control.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Images for the tree items, such as the expanded or collapsed state.
        /// </summary>
        private System.Windows.Forms.ImageList TreeListViewImageList;

    }
}
