using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// The attributes (columns and paths) a form, a query or a rule needs of a record: the columns
/// a list shows, the fields that must be filled in, the paths to read ahead.
/// </summary>
[Serializable]
public class AttributeSet
{
    private readonly List<Path> paths = new List<Path>();
    private readonly List<Path> required = new List<Path>();
    private readonly Path prefix;
    private readonly AttributeSet root;

    public AttributeSet()
    {
        root = this;
        prefix = new Path();
    }

    public AttributeSet(ConfigOption attribute) : this()
    {
        Add(attribute);
    }

    public AttributeSet(IEnumerable<Path> paths) : this()
    {
        AddPaths(paths);
    }

    /// <summary>A copy of the set (paths, required marks, ordering); changing it leaves the source as it is.</summary>
    public AttributeSet(AttributeSet source) : this()
    {
        paths.AddRange(source.root.paths);
        required.AddRange(source.root.required);
        ordering.AddRange(source.root.ordering);
        foreach (KeyValuePair<Path, Lexem> filter in source.root.filters)
            filters[filter.Key] = filter.Value;
        ExpressionType = source.ExpressionType;
    }

    private readonly Dictionary<Path, Lexem> filters = new Dictionary<Path, Lexem>();

    /// <summary>
    /// Restricts the records read under this node to those meeting the condition: on a subset of a
    /// child-set path the child records read ahead, on the set itself the records a query reads.
    /// </summary>
    public void SetFilter(Lexem condition)
    {
        if (condition == null)
            root.filters.Remove(prefix);
        else
            root.filters[prefix] = condition;
    }

    /// <summary>The filter set on the node at the path under this one, or null.</summary>
    public Lexem GetFilter(Path path)
    {
        Lexem filter;
        return root.filters.TryGetValue(new Path(prefix, path), out filter) ? filter : null;
    }

    /// <summary>The filter set on the node at the path from this node (the root of the whole set, or a subset's node), or null.</summary>
    internal Lexem FindFilter(Path path)
    {
        Lexem filter;
        return root.filters.Count > 0 && root.filters.TryGetValue(new Path(prefix, path), out filter) ? filter : null;
    }

    /// <summary>The paths under this node, from it (for the whole set: every path).</summary>
    internal IEnumerable<Path> LocalPaths
    {
        get
        {
            int depth = prefix.Columns.Count;
            return root.paths.Where(p => p.Columns.Count > depth && p.Columns.Take(depth).SequenceEqual(prefix.Columns))
                .Select(p => depth == 0 ? p : new Path(p.Columns.Skip(depth).ToArray())).ToList();
        }
    }

    private readonly List<KeyValuePair<ConfigOption, bool>> ordering = new List<KeyValuePair<ConfigOption, bool>>();

    /// <summary>The sort keys that belong to the set (true: descending).</summary>
    public List<KeyValuePair<ConfigOption, bool>> GetOrdering()
    {
        return root.ordering;
    }

    private AttributeSet(AttributeSet root, Path prefix)
    {
        this.root = root;
        this.prefix = prefix;
    }

    /// <summary>The kind of the set (ExpressionType.Default: the default columns of a list).</summary>
    public ExpressionType ExpressionType { get; private set; }

    public void SetExpressionType(ExpressionType kind)
    {
        ExpressionType = kind;
    }

    /// <summary>Every path of the set (for a subset: of the whole set).</summary>
    public IEnumerable<Path> Paths
    {
        get { return root.paths; }
    }

    public void Add(ConfigOption attribute)
    {
        AddPath(attribute as Path ?? new Path(attribute));
    }

    public void AddPath(Path path)
    {
        var full = new Path(prefix, path);
        if (!root.paths.Contains(full))
            root.paths.Add(full);
    }

    /// <summary>Adds a column of the record (as Add).</summary>
    public void Select(ConfigOption attribute)
    {
        Add(attribute);
    }

    /// <summary>Adds a path through the record's links and child sets (as AddPath).</summary>
    public void Include(Path path)
    {
        AddPath(path);
    }

    /// <summary>Adds the attribute and marks it as one that must be filled in.</summary>
    public void AddRequired(ConfigOption attribute)
    {
        Add(attribute);
        var full = new Path(prefix, attribute as Path ?? new Path(attribute));
        if (!root.required.Contains(full))
            root.required.Add(full);
    }

    /// <summary>The attributes that must be filled in.</summary>
    public IEnumerable<Path> Required
    {
        get { return root.required; }
    }

    public void AddPaths(IEnumerable<Path> paths)
    {
        foreach (Path path in paths)
            AddPath(path);
    }

    /// <summary>The attributes under the path; what is added to the subset lands under it.</summary>
    public AttributeSet GetSubset(Path path)
    {
        return new AttributeSet(root, new Path(prefix, path));
    }

    public bool Contains(ConfigOption attribute)
    {
        return root.paths.Contains(new Path(prefix, attribute as Path ?? new Path(attribute)));
    }
}
