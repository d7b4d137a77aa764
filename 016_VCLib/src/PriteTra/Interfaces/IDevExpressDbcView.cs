namespace PriteTra.Interfaces
{
    /// <summary>
    /// A data-bound grid view control (a Dbc control showing the rows of a data source in a grid).
    /// </summary>
    public interface IDevExpressDbcView
    {
    }
}
