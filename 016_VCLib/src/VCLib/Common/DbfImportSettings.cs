using System.Collections.Generic;
using System.Data.Common;

namespace VCLib.Common
{
    /// <summary>What a DbfImporter loads and how it writes it.</summary>
    public class DbfImportSettings
    {
        /// <summary>The transaction the tables are filled in (the running process's).</summary>
        public DbTransaction Transaction { get; set; }

        /// <summary>The files to import, each into its table.</summary>
        public List<DbfTableSource> Paths { get; set; }

        /// <summary>True: the rows of a file go to the database as one XML document read by one
        /// statement; false: one statement per row.</summary>
        public bool OpenXMLMode { get; set; }

        /// <summary>The database of the tables; the table names are written with it.</summary>
        public string DatabaseName { get; set; }

        /// <summary>The kinds of names written delimited (in double quotes, keeping their case):
        /// 'i' the column identifiers, 'd' the database name, 'b' the table names. Names of the
        /// kinds not listed are written plain.</summary>
        public string IdentifierDelimiters { get; set; }
    }
}
