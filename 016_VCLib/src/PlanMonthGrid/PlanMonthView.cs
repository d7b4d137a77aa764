namespace PlanMonthGrid
{
    /// <summary>The monthly view of a plan record (data object 540, the view key the client modules name): the plan's fields, saved through the server.</summary>
    public class PlanMonthView : App.Bindings.RecordFieldsPanel
    {
    }
}
