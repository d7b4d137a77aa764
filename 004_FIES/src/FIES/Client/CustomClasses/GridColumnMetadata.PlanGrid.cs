using DevExpress.XtraGrid.Columns;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    // The names the plan grid (PlanEditor.PlanGridForm) gives the column settings.
    public partial class GridColumnMetadata
    {
        /// <summary>The record the column stands for (a section or a parameter; as BaseObject).</summary>
        public BaseObject AttrObject
        {
            get { return BaseObject; }
            set { BaseObject = value; }
        }

        /// <summary>The type of the column's cells (as ComparatorType).</summary>
        public System.Type ColumnType
        {
            get { return ComparatorType; }
            set { ComparatorType = value; }
        }

        /// <summary>The grid column made for the settings (as GridColumn).</summary>
        public GridColumn RealColumn
        {
            get { return GridColumn; }
            set { GridColumn = value; }
        }

        /// <summary>The place of the column among the bands: band captions and its own caption, separated by '/'.</summary>
        public string ColumnPath { get; set; }

        /// <summary>The caption of the column.</summary>
        public string Name { get; set; }

        /// <summary>The key of the row's record the column's value is at.</summary>
        public Collections2.ArgumentList ObjectPath { get; set; }

        /// <summary>The key of the row's record read to show the column's value.</summary>
        public Collections2.ArgumentList AttrDisplayPath { get; set; }
    }
}
