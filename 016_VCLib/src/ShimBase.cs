/// <summary>
/// The data grid of the older screens (a Windows Forms DataGrid bound to a child set, Grids.EntityGrid): App.Compat.LegacyShim is the
/// grid the allocation form shows its rows in.
/// </summary>
public class ShimBase : Grids.EntityGrid
{
    public ShimBase()
    {
    }
}
