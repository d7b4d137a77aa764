namespace TpCostFapCalculations {
    using TextFields;

    /// <summary>The name of a FAP funding row: the name of its MO department when the rows were refilled.</summary>
    public partial class TpCostFapCalculationEntity {

        public FolderRef GetName() {
            return (FolderRef)Values["Name"];
        }
    }
}
