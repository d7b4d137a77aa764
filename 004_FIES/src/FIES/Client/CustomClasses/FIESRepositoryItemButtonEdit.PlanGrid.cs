namespace FIES.Client.CustomClasses
{
    // The settings of the button editor that the plan grid (PlanEditor.PlanGridForm) sets.
    internal partial class FIESRepositoryItemButtonEdit
    {
        /// <summary>The number of the data object the editor picks records of.</summary>
        public int EntityIndex
        {
            get { return entityIndex; }
            set { entityIndex = value; }
        }

        /// <summary>The condition the records offered meet, set for the row being edited (null: all).</summary>
        public App.Contexts.NavigationContext HiddenFilter { get; set; }
    }
}
