using System.Data.Common;
using Npgsql;

namespace VCLib.Common
{
    /// <summary>
    /// The server's database: its connection string (set at the server's start) and the provider
    /// that makes its commands.
    /// </summary>
    public static class DatabaseAccess
    {
        public static string ConnectionString { get; set; }

        public static DbProviderFactory GetInstance()
        {
            return NpgsqlFactory.Instance;
        }
    }
}
