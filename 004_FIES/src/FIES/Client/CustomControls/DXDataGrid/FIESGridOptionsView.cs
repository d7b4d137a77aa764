using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Frames;
using DevExpress.XtraGrid.Graphics;
using DevExpress.XtraGrid.Painters;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.Drawing;
using DevExpress.XtraGrid.Views.Grid.Frames;
using DevExpress.XtraEditors.Mask.Design;
using DevExpress.Utils.Design;
using DevExpress.Utils.Filtering.Internal;
using DevExpress.XtraEditors.Filtering;
using DevExpress.XtraEditors.Repository;
using FIES.Client.CustomControls;
using FIES.Client.CustomClasses;
using DevExpress.XtraGrid.Views.Grid;


namespace FIES.Client.CustomControls.DXDataGrid
{
    /// <summary>
    /// DesignTimeVisible lets the component appear in the designer.
    /// </summary>
    [DesignTimeVisible(true)]
    public class FIESGridOptionsView : GridOptionsView
    {
        #region Поля
        /// <summary>
        /// Off by default, so data rows are drawn with no indent unless this is turned on.
        /// </summary>
        private bool _needDataRowIndent = false;
        #endregion
    }
}
