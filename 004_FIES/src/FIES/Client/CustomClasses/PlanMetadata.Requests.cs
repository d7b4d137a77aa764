using System;
using System.Collections.Generic;
using System.Globalization;
using PlanParametr = PlanParameters.ParameterDefinition;

namespace FIES.Client.CustomClasses
{
    // The plan request forms' (PlanForms.BasePlanRequestForm) part of the plan metadata: a column
    // a parameter of the request's values (key "Q_" and the parameter's key), and month columns of
    // a given cell type.
    public partial class PlanMetadata
    {
        /// <summary>Metadata of a plan request's grid: no columns yet, the twelve month columns.</summary>
        public PlanMetadata()
            : this(0)
        {
            _sections = new List<PlanSections.PlanItem>();
            _parameters = new List<PlanParametr>();
        }

        /// <summary>The parameters the columns stand for, in the order of their columns.</summary>
        public List<PlanParametr> Parameters
        {
            get { return _parameters; }
        }

        /// <summary>Adds the column of a parameter of the request's values; its cells are the items' values of it.</summary>
        public GridColumnMetadata AddParameter(PlanParametr parameter)
        {
            string key = "Q_" + Convert.ToString(parameter.PrimaryKey).Replace("-", string.Empty);
            GridColumnMetadata column;
            if (_columns.TryGetValue(key, out column))
                return column;
            string name = System.Convert.ToString(parameter.GetFields()["Name"].Value);
            column = new GridColumnMetadata { FieldName = key, AttrObject = parameter, ColumnPath = name, Name = name };
            _columns[key] = column;
            _parameters.Add(parameter);
            return column;
        }

        /// <summary>Makes the twelve month columns again, their cells of the given type.</summary>
        public void RecreateMonthMetadata(Type columnType)
        {
            monthmetadata = new PlanMonthMetadata();
            monthmetadata._columns = new Dictionary<string, GridColumnMetadata>();
            for (int month = 1; month <= 12; month++)
            {
                string field = CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(month);
                monthmetadata._columns[field] = new GridColumnMetadata
                {
                    FieldName = field,
                    Name = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(month)),
                    ColumnType = columnType
                };
            }
        }
    }
}
