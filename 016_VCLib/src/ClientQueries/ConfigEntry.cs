using System;
using System.Collections.Generic;
using NodeFlags;

namespace ClientQueries
{
    /// <summary>
    /// A query for the values of some columns of a data object (a list of values rather than of
    /// records): its columns, filter and order become a DataRequest that the server runs.
    /// </summary>
    public class ConfigEntry : IParameterStore
    {
        private readonly List<ArgumentValue> columns = new List<ArgumentValue>();
        private readonly List<ArgumentValue> order = new List<ArgumentValue>();
        private string dataName;

        /// <summary>Adds a column to the values read (in the order of the row arrays).</summary>
        public void AddColumn(ArgumentValue column)
        {
            if (column == null)
                throw new ArgumentNullException("column");
            columns.Add(column);
        }

        /// <summary>The one value read (a column or an aggregate such as AggregateExpression): setting it replaces the columns.</summary>
        public ArgumentValue Selection
        {
            get { return columns.Count == 0 ? null : columns[0]; }
            set
            {
                columns.Clear();
                if (value != null)
                    AddColumn(value);
            }
        }

        /// <summary>The column that identifies a row; it is read with the others.</summary>
        public ArgumentValue KeyField { get; set; }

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

        void IParameterStore.AddOrderBy(ArgumentValue key)
        {
            order.Add(key);
        }

        ValueTable IParameterStore.Load()
        {
            if (string.IsNullOrEmpty(dataName))
                throw new InvalidOperationException("The query names no data object.");
            var fields = new ExpressionList();
            foreach (ArgumentValue column in columns)
                fields.Add(column.ToOption());
            if (KeyField != null && !columns.Contains(KeyField))
                fields.Add(KeyField.ToOption());
            var request = new DataRequest();
            request.SetEntityName(dataName);
            ArgumentValue condition = Filter;
            if (Filters != null && Filters.Count > 0)
            {
                var all = new FilterBuilder(ParameterKind.And);
                all.Add(Filter);
                for (int i = 0; i < Filters.Count; i++)
                    all.Add(new CommandBinding(Filters[i], new ValueHolder(FilterValues != null && i < FilterValues.Count ? FilterValues[i] : (object)true)));
                condition = all;
            }
            if (condition != null)
                request.Condition = (PriteTra.Expression.Lexem)condition.ToOption();
            request.Fields = fields;
            foreach (ArgumentValue key in order)
                request.AddSort(key.ToOption(), false);
            request.Top = Top;
            return new ValueTable(request.Execute());
        }
    }
}
