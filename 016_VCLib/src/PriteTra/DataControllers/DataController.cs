namespace PriteTra.DataControllers
{
    /// <summary>
    /// The controller of one data source of a form: the rows a data-bound control shows and edits.
    /// </summary>
    public class DataController
    {
    }
}
