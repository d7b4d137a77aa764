using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.ServiceModel;
using System.Text;
using DataObjects;
using EHR.Entities;
using EntityFactories;
using RefbookReader;
using VCLib.Common;
using ws.rosminzdrav.nsi;

namespace Ehr.RefBooks
{
    /// <summary>
    /// Loads a version of a reference book into the EHR tables (process "LoadRefBookProcess", the
    /// name it is registered under): the book's rows come from the NSI SOAP service
    /// (SOAPServPortTypeClient, endpoint "SOAPServPortType") or from a CSV file of the book
    /// (DelimitedFileReader). It adds the version to EHR.EHR_RUS_REF_BOOKS (Code, Name,
    /// CurrVersion, UpdateDate, Entities, OID, isActual) and one entry per row to the book's data
    /// object, linked to the version; a key of a row fills the column of the same name
    /// (case-insensitive). Everything is saved in the process's transaction; the result is the id
    /// of the new version.
    /// Parameters: "EhrEntity" — the data object of the book's entries ("EHR.EHR_RUS_&lt;code&gt;");
    /// "OID" — the book's identifier at the service; "CurrVersion" — the version (the newest one
    /// the service lists when not given); "FileName" — a CSV file to read instead of the service
    /// (then "CurrVersion" is required); "UserKey" — the key of the service's user; "Name" — the
    /// book's name (its code when not given).
    /// </summary>
    public class RefBookLoader : ProcessBase
    {
        public static readonly LookupKey LoadProcessHolder = new LookupKey("EHR", "LoadRefBookProcess");

        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> result = base.GetProcesses();
            result.Add(new ProcessDescriptor(LoadProcessHolder.Name, null));
            return result;
        }

        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            if (process.Name == LoadProcessHolder.Name)
                process.NeedTransaction = true;
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            if (process.Name != LoadProcessHolder.Name)
                return;
            string entityName = process.GetParameterValue<string>("EhrEntity");
            string oid = process.GetParameterValue<string>("OID");
            string version = process.GetParameterValue<string>("CurrVersion");
            string fileName = process.GetParameterValue<string>("FileName");
            if (entityName == null)
                process.Abort("Не указана сущность справочника (EhrEntity).");
            ObjectDefinition definition = EntityRecord.GetSectionByName(entityName);

            Map[] rows;
            if (fileName != null)
            {
                if (version == null)
                    process.Abort("Не указана версия загружаемого из файла справочника.");
                using (var reader = new DelimitedFileReader(new StreamReader(fileName, Encoding.UTF8)))
                    rows = reader.ReadRecords();
            }
            else
            {
                if (oid == null)
                    process.Abort("Не указан OID справочника.");
                rows = ReadFromService(process, oid, ref version);
            }

            // The book's code is the third part of the data name, as GetLatestDownloadedVersionDictionaryProcess reads it.
            string[] parts = definition.Name.Split('_');
            string code = parts.Length == 3 ? parts[2] : definition.Table;

            var book = (EhrColumns)EntityRecord.Create("EHR.EHR_RUS_REF_BOOKS", true);
            book.GetFields()[EhrColumns.Code].SetValue(code);
            book.GetFields()[EhrColumns.Name].SetValue(process.GetParameterValue<string>("Name") ?? code);
            book.GetFields()[EhrColumns.CurrVersion].SetValue(version);
            book.GetFields()[EhrColumns.UpdateDate].SetValue(DateTime.Now);
            book.GetFields()[EhrColumns.Oid].SetValue(oid);
            book.GetFields()[EhrColumns.isActual].SetValue(true);
            book.GetFields()[EhrColumns.Entities].SetValue(GetEntityRow(process, definition));
            // The load is a process on the version, as its save is (LpuSettingsRefreshProcess reads the head process's object).
            process.Object = book;
            process.Add(new Process("Save", book));

            foreach (Map row in rows)
            {
                EntityRecord entry = EntityRecord.Create(definition.Name, true);
                entry.GetFields()[AttributeValue.ProcessId].SetValue(book);
                if (entry.GetFields().Contains("type_"))
                    entry.GetFields()["type_"].SetValue(definition.GetId());
                if (row.children != null)
                    foreach (Map cell in row.children)
                        if (cell.key != null && entry.GetFields().Contains(cell.key))
                            SetCell(entry.GetFields()[cell.key], cell.value);
                process.Add(new Process("Save", entry));
            }
            output[process] = book.PrimaryKey;
        }

        /// <summary>The rows of the book version from the service; without a version, the newest one of its version list.</summary>
        private static Map[] ReadFromService(Process process, string oid, ref string version)
        {
            string userKey = process.GetParameterValue<string>("UserKey");
            var client = new SOAPServPortTypeClient("SOAPServPortType");
            try
            {
                if (version == null)
                    version = GetLatestVersion(client.getVersionList(userKey, oid));
                if (version == null)
                    process.Abort("Сервис не вернул версий справочника " + oid + ".");
                Map[] rows = client.getRefbook(userKey, oid, version) ?? new Map[0];
                client.Close();
                return rows;
            }
            catch (FaultException fault)
            {
                // The service refused (an unknown book or version): the load ends with its message.
                client.Abort();
                process.Abort(fault.Message);
                throw;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        /// <summary>The highest "version" value of the version list (items whose children hold the key "version").</summary>
        private static string GetLatestVersion(Map[] versions)
        {
            string latest = null;
            Version latestVersion = null;
            foreach (Map item in versions ?? new Map[0])
                foreach (Map cell in item.children ?? new Map[0])
                {
                    Version parsed;
                    if (string.Equals(cell.key, "version", StringComparison.OrdinalIgnoreCase)
                        && Version.TryParse(cell.value, out parsed)
                        && (latestVersion == null || parsed > latestVersion))
                    {
                        latestVersion = parsed;
                        latest = cell.value;
                    }
                }
            return latest;
        }

        /// <summary>The row of VCLib.ENTITIES for the data object; it is added when there is none.</summary>
        private static ExtraField GetEntityRow(Process process, ObjectDefinition definition)
        {
            var row = (ExtraField)EntityRecord.Find("VCLib.ENTITIES", definition.GetId());
            if (row == null)
            {
                row = (ExtraField)EntityRecord.Create("VCLib.ENTITIES", true);
                row.Key.SetValue(definition.GetId());
                row.GetFields()[ExtraField.NameField].SetValue(definition.Name);
                process.Add(new Process("Save", row));
            }
            return row;
        }

        /// <summary>Sets a column from the text of a cell (empty text: no value); keys, links and sets are not filled from a cell.</summary>
        private static void SetCell(Fields.DataField field, string text)
        {
            if (string.IsNullOrEmpty(text))
                return;
            switch (field.Definition.Kind)
            {
                case FieldKind.Text:
                    field.SetValue(text);
                    break;
                case FieldKind.Integer:
                case FieldKind.Status:
                    field.SetValue(int.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case FieldKind.Amount:
                    field.SetValue(decimal.Parse(text, NumberStyles.Any, CultureInfo.InvariantCulture));
                    break;
                case FieldKind.DateTime:
                    field.SetValue(DateTime.Parse(text, CultureInfo.InvariantCulture));
                    break;
                case FieldKind.Flag:
                    field.SetValue(text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase));
                    break;
            }
        }
    }
}
