/*
 * Holds the controls of PayCategoryForm, a FIESDataForm: name and code text boxes, two FIESLinkBox
 * pickers for a parent and for parameters, a group box, and a VCLibListView of group paths with
 * two column headers and an add and a delete link label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class PayCategoryForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox NameTextBox;
        private PriteTra.UI.DbcTextBox CodeTextBox;
        private System.Windows.Forms.Label label8;
        private PriteTra.UI.FIESLinkBox parentLinkBox;
        private System.Windows.Forms.Label label5;
        private PriteTra.UI.FIESLinkBox paramsLinkBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.LinkLabel AddLinkLabel;
        private System.Windows.Forms.LinkLabel DelLinkLabel;
        private VCLibListView groupPathsListView;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader15;
    }
}
