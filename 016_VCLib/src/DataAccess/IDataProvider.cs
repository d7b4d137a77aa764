using System.Collections.Generic;
using EntityFactories;

namespace DataAccess
{
    /// <summary>
    /// Where a DataContext reads and writes records: the database on the server
    /// (SqlDataProvider), the server's remoting service on the client.
    /// </summary>
    public interface IDataProvider
    {
        /// <summary>The stored values of the record with this key, or null.</summary>
        Dictionary<string, object> Load(DataObjects.ObjectDefinition definition, object key);

        /// <summary>The stored values of the records the query selects.</summary>
        List<Dictionary<string, object>> Select(DataQuery query);

        /// <summary>The rows of the columns the request asks for.</summary>
        List<object[]> Execute(DataRequest request);

        /// <summary>Writes the record and its changed child sets; returns the key it got.</summary>
        object Save(EntityRecord record);

        void Delete(EntityRecord record);
    }
}
