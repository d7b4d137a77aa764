using System.Drawing;
using System.Windows.Forms;
using Collections2;
using ListHandlers;

namespace Lists
{
    /// <summary>
    /// A list of the records of a child set of its record (SetSource), with the columns of
    /// Indexes; the first and last links move the selection; adding goes through ItemAdding.
    /// </summary>
    public interface IRecordList
    {
        void SetSource(ArgumentList path);

        IndexProvider Indexes { get; set; }

        void SetFirstLink(LinkLabel link);

        void SetLastLink(LinkLabel link);

        void ClearItems();

        void RefreshState();

        void SetAllowDelete(bool allow);

        void SetAllowEdit(bool allow);

        void SetEmptyText(string text);

        void SetFilterState(NodeInterop.AccountState state);

        void SetGroupField(string column);

        void SetNavigation(App.Contexts.NavigationContext navigation);

        void AddItemAdding(ItemAddingEventHandler handler);
    }
}
