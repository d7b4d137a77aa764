namespace App.ListBinding
{
    /// <summary>A list bound to a child set whose rows show one column of each record (the display member).</summary>
    public interface IListBinding
    {
        /// <summary>The column shown for each record; null keeps the list's own.</summary>
        void SetDisplayMember(string column);
    }
}
