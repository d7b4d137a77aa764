using System;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caldanix.Tests
{
    /// <summary>
    /// A fresh PostgreSQL database prepared as the server prepares it at its start (the tables of
    /// the records' metadata, then the scripts of db/), with the FIES record classes registered and
    /// the data context of the process pointed at it.
    /// </summary>
    public sealed class FiesDatabase : IDisposable
    {
        readonly TestDatabase database = new TestDatabase();

        public FiesDatabase()
        {
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            AppContext.GetInstance().IsTestMode = true;
            // The server assembly's metadata (the EHR records) is read with the rest.
            GC.KeepAlive(typeof(FIES.Server.PcStarter));
            Provider = new SqlDataProvider(database.ConnectionString);
            DataContext.Current = new DataContext(Provider);
            new VCLib.WebApi.SchemaServerStarter(null).OnBeforeStart();
        }

        public SqlDataProvider Provider { get; private set; }

        public void Dispose()
        {
            database.Dispose();
        }
    }
}
