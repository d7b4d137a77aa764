using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using EntityFactories;
using PriteTra.Expression;

/// <summary>
/// A query for records of one data object.
/// </summary>
[Serializable]
public class DataQuery : ExpressionHolder
{
    /// <summary>A query whose data object is given afterwards (SetEntityName).</summary>
    public DataQuery() : base(null, null)
    {
    }

    public DataQuery(string entityName) : base(entityName, null)
    {
    }

    public DataQuery(string entityName, Lexem condition) : base(entityName, condition)
    {
    }

    public void SetEntityName(string entityName)
    {
        EntityName = DataSources.DataSourceProvider.NormalizeName(entityName);
    }

    /// <summary>The attributes read with the records (made on first use): Select a column, Include a path.</summary>
    public AttributeSet From()
    {
        if (Attributes == null)
            SetAttributes(new AttributeSet());
        return Attributes;
    }

    /// <summary>The columns the query reads (as From()).</summary>
    public AttributeSet Columns
    {
        get { return From(); }
    }

    public EntityCollection Execute()
    {
        return new EntityCollection(Context.Select(this));
    }

    /// <summary>As a value: the keys of the records the query selects.</summary>
    public override object Evaluate(object target, Hashtable parameters)
    {
        return Execute().Select(r => r.PrimaryKey).ToList();
    }
}
