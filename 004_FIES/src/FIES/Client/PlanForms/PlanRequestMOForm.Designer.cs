namespace FIES.Client.PlanForms
{
    /// <summary>The organisation's plan request: its card and the grid of its items' values.</summary>
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.PLAN_REQUEST")]
    partial class PlanRequestMOForm
    {
        public PlanRequestMOForm()
        {
            Name = "PlanRequestMOForm";
            Text = "Заявка МО";
        }
    }
}
