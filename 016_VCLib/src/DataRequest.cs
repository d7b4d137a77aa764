using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// A query for columns (or paths) of one data object: each row is an array with one value per
/// element of Fields. Used in a condition it stands for the values of its first column.
/// </summary>
[Serializable]
public class DataRequest : ExpressionHolder
{
    public DataRequest() : base(null, null)
    {
        Fields = new ExpressionList();
    }

    public DataRequest(string entityName, Lexem condition) : base(entityName, condition)
    {
        Fields = new ExpressionList();
    }

    public ExpressionList Fields { get; set; }

    private ConfigOption forUpdateAttribute;

    /// <summary>
    /// The column the request selects (as its one field) while it locks the selected rows
    /// (SELECT … FOR UPDATE) in the running transaction, so they stay locked until it ends.
    /// </summary>
    public ConfigOption ForUpdateAttribute
    {
        get { return forUpdateAttribute; }
        set
        {
            forUpdateAttribute = value;
            if (value != null)
                Fields = new ExpressionList(new[] { value });
        }
    }

    public void SetEntityName(string entityName)
    {
        EntityName = DataSources.DataSourceProvider.NormalizeName(entityName);
    }

    public void AddSort(ConfigOption key, bool descending)
    {
        SortBy(key, descending);
    }

    public List<object[]> Execute()
    {
        return Context.Provider.Execute(this);
    }

    public override object Evaluate(object target, Hashtable parameters)
    {
        return Execute().Select(row => row[0]).ToList();
    }
}
