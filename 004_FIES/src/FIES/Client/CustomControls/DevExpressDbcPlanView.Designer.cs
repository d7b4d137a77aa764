using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using GridColumn = DevExpress.XtraGrid.Columns.GridColumn;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections;
using System.ComponentModel;
using VCLib.Common;
using FIES.Client.CustomClasses;
using PriteTra.DataControllers;
using PriteTra.Expression;
using PriteTra.Interfaces;
using PriteTra.UI;
using VCLib.Client;
using VCLib.Interfaces;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using DevExpress.XtraGrid.Columns;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;
using DevExpress.XtraEditors;

namespace FIES.Client.CustomControls {
    partial class DevExpressDbcPlanView {
        protected DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView monthGridView;
        private GridBand month_categoryBand;
        private GridBand month_valuesBand;
        private GridBand month_commentgridBand;


        internal Int32 mzButtonsPozitionX = 0;
        internal Int32 mzButtonsPozitionWidth = 0;
        private Int32? downHandle = null;
        protected Hashtable editorRects;
        private Int32? prevGrouHandle;

        private System.ComponentModel.IContainer components;
        internal DevExpress.XtraGrid.FIESGridControl gctrl;
        private DevExpress.XtraGrid.Views.Grid.GridView valuesView;
        private DevExpress.XtraGrid.Columns.GridColumn actionColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit actionButtonEdit;
        private DevExpress.XtraGrid.Columns.GridColumn paramColumn;
        private DevExpress.XtraGrid.Columns.GridColumn reminderColumn;
        private DevExpress.XtraGrid.FIESGridView smoParametersView;
        private DevExpress.XtraGrid.Columns.GridColumn parameterColumn;
        private DevExpress.XtraGrid.Columns.GridColumn smoColumn;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView mainGridView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand categoryBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand valuesBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand commentgridBand;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mzActionsButtons;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit DefaultSmoRepositoryItemTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit DefaultMainViewtRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn CheckedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn paramIndexColumn;
    }
}
