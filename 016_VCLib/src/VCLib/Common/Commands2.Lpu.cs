namespace VCLib.Common
{
    public partial class Commands2
    {
        /// <summary>The key of the LPU settings holder (the program settings, whose "RefreshLpuSettingsHolder" rereads them).</summary>
        public static readonly LookupKey LpuNsiFormula = new LookupKey("FIES", "ProgramSettingsHolder");
    }
}
