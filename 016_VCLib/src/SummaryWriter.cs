using System.Collections.Generic;
using System.Linq;
using DataObjects;
using EntityFactories;
using Metadata.Catalog;
using Metadata.Model;
using SchemaXmlExport;
using VCLib.Patterns.Client.DataEntryForm;

/// <summary>
/// Writes the database scripts of the data object a view shows (DocGenerator): its table as the
/// program's DB-structure XML (001 ChangeXmlBuilder) and as PostgreSQL (002's dialect), the
/// same path the server takes for a missing table. A view that names no data object gives none.
/// </summary>
public static class SummaryWriter
{
    /// <summary>The PostgreSQL script of the view's table; notes the data object's number under its name in ids.</summary>
    public static string GetTableScript(DocGenerator view, Dictionary<string, int> ids)
    {
        ObjectDefinition definition = FindDefinition(view);
        if (definition == null)
            return string.Empty;
        ids[definition.Name] = definition.Id;
        return SqlDialects.SqlDialect.CreateDialect("POSTGRE").TransformXml(BuildStructure(definition).ToXmlDocument());
    }

    /// <summary>The DB-structure XML of the view's table, as the server's scripts are written.</summary>
    public static string GetServerFileScript(DocGenerator view)
    {
        ObjectDefinition definition = FindDefinition(view);
        return definition == null ? string.Empty : BuildStructure(definition).ToXmlDocument().OuterXml;
    }

    private static XmlDocumentWriter BuildStructure(ObjectDefinition definition)
    {
        var script = new ScriptNode(string.Empty);
        ChangeXmlBuilder.AddTableChanges(script, definition);
        script.Schemas.Add(new Schemas.SchemaNode(definition.Schema));
        var structure = new XmlDocumentWriter();
        structure.Databases.Add(script);
        return structure;
    }

    /// <summary>The data object the view's class names (DataFormAttribute), else the one of the record it shows.</summary>
    private static ObjectDefinition FindDefinition(DocGenerator view)
    {
        if (view == null)
            return null;
        DataFormAttribute form = view.GetType().GetCustomAttributes(typeof(DataFormAttribute), true).OfType<DataFormAttribute>().FirstOrDefault();
        if (form != null)
            return DataSources.DataSourceProvider.GetInstance().FindDefinition(form.DataName);
        var binding = view as App.Bindings.BindingBase;
        EntityRecord record = binding == null ? null : binding.GetEntity();
        return record == null ? null : record.Description;
    }
}
