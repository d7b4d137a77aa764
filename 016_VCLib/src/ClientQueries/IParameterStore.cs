using NodeFlags;

namespace ClientQueries
{
    /// <summary>
    /// A query of the client: the data object it reads, its filter and order; Load runs it on the
    /// server and gives the rows.
    /// </summary>
    public interface IParameterStore
    {
        /// <summary>The data object ("SCHEMA.TABLE") the query reads.</summary>
        void SetTableName(string dataName);

        void AddOrderBy(ArgumentValue key);

        /// <summary>The condition the rows meet (null: all rows).</summary>
        ArgumentValue Filter { get; set; }

        /// <summary>The most rows read (0: all).</summary>
        int Top { get; set; }

        ValueTable Load();

        /// <summary>The condition the rows meet (the query's Filter).</summary>
        ArgumentValue Criteria { get; set; }

        /// <summary>Conditions each row must give the value at the same position of FilterValues for, or null.</summary>
        CriterionList Filters { get; set; }

        /// <summary>The values (bool) the Filters must give, one per filter.</summary>
        System.Collections.ArrayList FilterValues { get; set; }
    }
}
