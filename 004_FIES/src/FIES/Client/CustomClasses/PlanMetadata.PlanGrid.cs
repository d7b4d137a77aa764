using System;
using System.Collections.Generic;
using System.Globalization;
using PlanGrid;

namespace FIES.Client.CustomClasses
{
    // The plan grid's (PlanEditor.PlanGridForm) part of the plan metadata: the grid's columns,
    // one a section of the items (key "S_" and the section's key) and one a parameter (key "Q_"
    // and the parameter's key), and the month columns of a value.
    public partial class PlanMetadata
    {
        /// <summary>Metadata of the plan grid of the data object with the given number (its items).</summary>
        public PlanMetadata(int entityIndex)
        {
            _entityIndex = entityIndex;
            _columns = new Dictionary<string, GridColumnMetadata>();
            monthmetadata = new PlanMonthMetadata();
            monthmetadata._columns = new Dictionary<string, GridColumnMetadata>();
            string[] months = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
            for (int i = 0; i < months.Length; i++)
                monthmetadata._columns[months[i]] = new GridColumnMetadata { FieldName = months[i], Name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i + 1)) };
        }

        /// <summary>The grid's columns by field name (as Columns).</summary>
        public Dictionary<string, GridColumnMetadata> GetColumns()
        {
            return _columns;
        }

        /// <summary>Adds the column of a section: its cells are the items' values of the section (the link column of the item).</summary>
        public void AddSection(SectionDefinition section)
        {
            Collections2.ArgumentList path = PlanCatalog.GetSectionPath(_entityIndex, section);
            string key = "S_" + section.GetKeyRef().GetGuid().ToString("N");
            _columns[key] = new GridColumnMetadata
            {
                FieldName = key,
                AttrObject = section,
                ColumnPath = section.GetCaption().GetText(),
                Name = section.GetCaption().GetText(),
                ObjectPath = path,
                AttrDisplayPath = path
            };
        }

        /// <summary>Adds the column of a parameter: its cells are the items' values of the parameter.</summary>
        public void AddParameter(PlanParameter parameter)
        {
            string key = "Q_" + Convert.ToString(parameter.PrimaryKey).Replace("-", string.Empty);
            _columns[key] = new GridColumnMetadata
            {
                FieldName = key,
                AttrObject = parameter,
                ColumnPath = parameter.GetName(),
                Name = parameter.GetName()
            };
        }
    }
}
