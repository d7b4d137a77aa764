namespace DbStructure.Tables
{
    /// <summary>
    /// A table or view of the database: its schema (Dbo) and its name without the schema.
    /// </summary>
    public class TableKey
    {
        public string Dbo;
        public string ShortName;
        public bool IsView;

        public TableKey(string dbo, string shortName, bool isView = false)
        {
            Dbo = dbo;
            ShortName = shortName;
            IsView = isView;
        }

        /// <summary>
        /// "schema.table", the form under which ScriptNode files its tables.
        /// </summary>
        public string Name
        {
            get { return string.Format("{0}.{1}", Dbo, ShortName); }
        }
    }
}
