using System.Linq;
using Collections2;
using DataObjects;
using EntityFactories;
using NodeFlags;
using NodeKinds;

/// <summary>
/// The paths a record reads ahead when it is loaded (Load): Include adds a column or path of the
/// record to its load tree; a path ending in BindingMode.Cascade reads the record it reaches with
/// all its child sets.
/// </summary>
public class RecordLoader
{
    private readonly EntityRecord record;

    public RecordLoader(EntityRecord record)
    {
        this.record = record;
    }

    public void Include(ArgumentValue key)
    {
        var list = key as ArgumentList;
        if (list == null || !BindingMode.Cascade.Equals(list.Items[list.GetCount() - 1]))
        {
            record.LoadTree().Add(key.ToOption());
            return;
        }
        var path = new ArgumentList(list.Items.Take(list.GetCount() - 1).ToArray());
        record.LoadTree().Add(path.ToOption());
        var option = path.ToOption();
        FieldDefinition reached = EntityRecord.CreateByPath(record.GetDataName(), option as PriteTra.Expression.Path ?? new PriteTra.Expression.Path(option));
        if (reached.Target == null)
            return;
        foreach (FieldDefinition field in EntityRecord.GetSectionByName(reached.Target).Fields)
            if (field.Kind == FieldKind.Set)
                record.LoadTree().Add(new ArgumentList(path, new BindingMode(field.Name)).ToOption());
    }
}
