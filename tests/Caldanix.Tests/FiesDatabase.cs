using System;
using DataAccess;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Caldanix.Tests
{
    /// <summary>
    /// A fresh PostgreSQL database holding every table of the records' metadata (created by the
    /// platform from the metadata), with the FIES record classes registered and the data context
    /// of the process pointed at it.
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
            Provider.CreateMissingTables();
            DataContext.Current = new DataContext(Provider);
        }

        public SqlDataProvider Provider { get; private set; }

        public void Dispose()
        {
            database.Dispose();
        }
    }
}
