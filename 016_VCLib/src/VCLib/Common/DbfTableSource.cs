namespace VCLib.Common
{
    /// <summary>A DBF file and the table its rows are imported into.</summary>
    public class DbfTableSource
    {
        public DbfTableSource(string path, string tableName)
        {
            Path = path;
            TableName = tableName;
        }

        public string Path { get; private set; }
        public string TableName { get; private set; }
    }
}
