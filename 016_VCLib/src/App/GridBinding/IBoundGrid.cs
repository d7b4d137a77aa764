using Collections2;
using EntityFactories;

namespace App.GridBinding
{
    /// <summary>
    /// A grid bound to a child set of its record (SetValidationResult names the set): its
    /// columns, the record of a row, and showing the set again.
    /// </summary>
    public interface IBoundGrid
    {
        void SetValidationResult(ArgumentList setPath);

        void AddColumn(GridColumns.EditorColumn column);

        EntityRecord GetRowItem(int rowNumber);

        void RefreshState();

        void SetAllowAdd(bool allow);

        void SetAllowDelete(bool allow);

        void SetReadOnly(bool readOnly);
    }
}
