/*
 * Groups the settings of one grid column: the field name, the display and edit formats, the value
 * and edit Paths, the bound GridColumn and source record, the entity index, and the flags for
 * mandatory, read-only, hidden and out-value.
 */
using System;
using System.Windows.Forms;
using PriteTra.Expression;
using FIES.Entities;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    public partial class GridColumnMetadata
    {
        /// <summary>
        /// Holds a Type rather than a comparer instance, so a user must create the comparer from
        /// it.
        /// </summary>
        public Type ComparatorType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        public string EditDisplayFormat { get; set; }
        public Path Path { get; set; }
        public Path EditDataPath { get; set; }
        public BaseObject BaseObject { get; set; }
        public object Value { get; set; }
        public GridColumn GridColumn { get; set; }
        public int EntityIndex { get; set; }
        public bool Mandatory { get; set; }
        public bool ReadOnly { get; set; }
        public bool Hide { get; set; }
        public bool OutValue { get; set; }
        /// <summary>
        /// Untyped, so each reader must cast it to the type it expects.
        /// </summary>
        public object SpecialOptions { get; set; }
    }
}
