using System;
using ClientQueries;
using NodeFlags;

namespace Queries
{
    /// <summary>
    /// A query used as a condition: true for a record when the data object it names has a row
    /// that meets its filter (SQL EXISTS). A key of its filter marked with SetAlias(1) reads from
    /// the record of the enclosing query. Load reads the keys of the matching rows.
    /// </summary>
    [Serializable]
    public class SubQuery : ArgumentValue, IParameterStore
    {
        private string dataName;

        public ArgumentValue Filter { get; set; }

        public int Top { get; set; }

        /// <summary>Conditions each row must give the value at the same position of FilterValues for (true when missing), or null.</summary>
        public CriterionList Filters { get; set; }

        /// <summary>The values the Filters must give, one per filter.</summary>
        public System.Collections.ArrayList FilterValues { get; set; }

        ArgumentValue IParameterStore.Criteria
        {
            get { return Filter; }
            set { Filter = value; }
        }

        void IParameterStore.SetTableName(string name)
        {
            dataName = name;
        }

        /// <summary>An existence test has no order.</summary>
        void IParameterStore.AddOrderBy(ArgumentValue key)
        {
        }

        ValueTable IParameterStore.Load()
        {
            var rows = new ConfigEntry();
            ((IParameterStore)rows).SetTableName(dataName);
            rows.AddColumn(NodeInterop.AccountState.KeyColumn);
            rows.Filter = Filter;
            rows.Filters = Filters;
            rows.FilterValues = FilterValues;
            rows.Top = Top;
            return ((IParameterStore)rows).Load();
        }

        public override ConfigOption ToOption()
        {
            if (string.IsNullOrEmpty(dataName))
                throw new InvalidOperationException("The sub-query names no data object.");
            ArgumentValue condition = Filter;
            if (Filters != null && Filters.Count > 0)
            {
                var all = new FilterBuilder(ParameterKind.And);
                all.Add(Filter);
                for (int i = 0; i < Filters.Count; i++)
                    all.Add(new CommandBinding(Filters[i], new ValueHolder(FilterValues != null && i < FilterValues.Count ? FilterValues[i] : (object)true)));
                condition = all;
            }
            return new QueryCommand(dataName, condition == null ? null : (PriteTra.Expression.Lexem)condition.ToOption());
        }
    }
}
