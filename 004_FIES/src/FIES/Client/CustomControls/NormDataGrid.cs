namespace FIES.Client.CustomControls
{
    /// <summary>The grid of the norm rows (a child set) of a programme cost record (a DbcDataGridView).</summary>
    public class NormDataGrid : DbcDataGridView
    {
    }
}
