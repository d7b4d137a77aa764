using System;
using NodeFlags;

/// <summary>The columns of a list: one path per column, read from each record the list shows.</summary>
[Serializable]
public class IndexProvider : CriterionList
{
    public void AddColumn(ArgumentValue path)
    {
        Add(path);
    }

    /// <summary>The path of the column at the index.</summary>
    public Collections2.ArgumentList GetPath(int index)
    {
        return this[index] as Collections2.ArgumentList ?? new Collections2.ArgumentList(this[index]);
    }
}
