using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataObjects;
using DataSources;
using EntityFactories;
using PriteTra.UI;

namespace VCLib.Client
{
    /// <summary>
    /// The history of the form's record: the rows of a history data object (HistoryDataName)
    /// whose column of the same name as the bound field (DataPath, the record's key) holds the
    /// record's value, one column per stored column of the history.
    /// </summary>
    public class HistoryStandardListForm : ListView, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public HistoryStandardListForm()
        {
            View = View.Details;
            FullRowSelect = true;
        }

        [Browsable(false)]
        public DataControlConnector Connector
        {
            get { return connector; }
        }

        [DefaultValue(null)]
        public string DataPath
        {
            get { return connector.DataPath; }
            set { connector.DataPath = value; }
        }

        /// <summary>The data object that holds the history rows ("SCHEMA.TABLE").</summary>
        [DefaultValue(null)]
        public string HistoryDataName { get; set; }

        public virtual void ReadValue()
        {
            Items.Clear();
            object value = connector.GetValue();
            if (HistoryDataName == null || value == null)
                return;
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(HistoryDataName);
            if (Columns.Count == 0)
                foreach (FieldDefinition field in definition.Fields)
                    if (field.IsStored && field.Kind != FieldKind.Id)
                        Columns.Add(field.Name, field.GetDisplayName(), 120);
            var cell = new DataControlConnector();
            foreach (EntityRecord row in connector.Record.GetContext().SelectBy(HistoryDataName, connector.FieldName, value))
            {
                var item = new ListViewItem { Tag = row };
                cell.Record = row;
                for (int i = 0; i < Columns.Count; i++)
                {
                    cell.DataPath = Columns[i].Name;
                    object shown = cell.GetValue();
                    string text = shown == null ? string.Empty : shown is EntityRecord ? ((EntityRecord)shown).GetDisplayText() : shown is DateTime ? ((DateTime)shown).ToString("dd.MM.yyyy HH:mm") : shown.ToString();
                    if (i == 0)
                        item.Text = text;
                    else
                        item.SubItems.Add(text);
                }
                Items.Add(item);
            }
        }

        /// <summary>The history is written by the server, so nothing is written back.</summary>
        public virtual void WriteValue()
        {
        }
    }
}
