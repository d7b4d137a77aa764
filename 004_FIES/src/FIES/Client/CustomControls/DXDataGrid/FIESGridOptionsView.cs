/*
 * DevExpress GridOptionsView extended with one data row indent flag, off by default;
 * DesignTimeVisible(true) lets it appear in the designer.
 */
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using FIES.Client.CustomControls;
using FIES.Client.CustomClasses;
using DevExpress.XtraGrid.Views.Grid;


namespace FIES.Client.CustomControls.DXDataGrid
{
    [DesignTimeVisible(true)]
    public class FIESGridOptionsView : GridOptionsView
    {
        #region Поля
        private bool _needDataRowIndent = false;
        #endregion
    }
}
