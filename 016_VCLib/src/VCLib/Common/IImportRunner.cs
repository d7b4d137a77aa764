namespace VCLib.Common
{
    /// <summary>An import that loads its sources into the database when told to.</summary>
    public interface IImportRunner
    {
        void Load();
    }
}
