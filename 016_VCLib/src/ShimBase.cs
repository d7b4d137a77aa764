/// <summary>
/// The data grid of the older screens (a Windows Forms DataGrid): App.Compat.LegacyShim is the
/// grid the allocation form shows its rows in.
/// </summary>
public class ShimBase : System.Windows.Forms.DataGrid
{
    public ShimBase()
    {
    }
}
