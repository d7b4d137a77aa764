using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace VCLib.Common
{
    /// <summary>
    /// Loads DBF files (dBASE III / FoxPro tables) into the database in the settings' transaction:
    /// each file's table is made anew from the file's fields as a temporary table that lasts until
    /// the transaction ends, and filled with the file's rows (rows marked deleted are left out).
    /// Fields of the types C, N, F, D, L and I are read; a file that is no DBF table, is cut short or
    /// holds another field type is refused (ProcessException) before anything is written.
    /// </summary>
    public class DbfImporter : IImportRunner
    {
        private static readonly byte[] Versions = { 0x02, 0x03, 0x04, 0x05, 0x30, 0x31, 0x32, 0x43, 0x63, 0x83, 0x8B, 0xCB, 0xF5, 0xFB };

        private readonly DbfImportSettings settings;

        public DbfImporter(DbfImportSettings settings)
        {
            this.settings = settings;
        }

        void IImportRunner.Load()
        {
            foreach (DbfTableSource source in settings.Paths)
                Load(source);
        }

        private sealed class Field
        {
            public string Name;
            public char Type;
            public int Length;
            public int Offset;

            public string SqlType
            {
                get
                {
                    switch (Type)
                    {
                        case 'C': return "varchar(" + Length + ")";
                        case 'D': return "date";
                        case 'L': return "boolean";
                        case 'I': return "integer";
                        default: return "numeric";
                    }
                }
            }
        }

        private void Load(DbfTableSource source)
        {
            byte[] data = File.ReadAllBytes(source.Path);
            if (data.Length < 33 || Array.IndexOf(Versions, data[0]) < 0)
                throw Refused(source, "it is no DBF table");
            int count = BitConverter.ToInt32(data, 4);
            int headerLength = BitConverter.ToUInt16(data, 8);
            int recordLength = BitConverter.ToUInt16(data, 10);
            Encoding encoding = Encoding.GetEncoding(CodePage(data[29]));

            var fields = new List<Field>();
            int offset = 1;
            for (int at = 32; data[at] != 0x0D; at += 32)
            {
                if (at + 32 >= Math.Min(headerLength, data.Length))
                    throw Refused(source, "its header has no end");
                var field = new Field { Name = Encoding.ASCII.GetString(data, at, 11).Split('\0')[0], Type = (char)data[at + 11], Length = data[at + 16], Offset = offset };
                if ("CNFDLI".IndexOf(field.Type) < 0)
                    throw Refused(source, string.Format("its field {0} is of the type {1}, which is not read", field.Name, field.Type));
                offset += field.Length;
                fields.Add(field);
            }
            if (fields.Count == 0 || offset != recordLength || count < 0 || headerLength + (long)count * recordLength > data.Length)
                throw Refused(source, "its rows do not match its header");

            var rows = new List<object[]>();
            for (int i = 0; i < count; i++)
            {
                int start = headerLength + i * recordLength;
                if (data[start] != '*')
                    rows.Add(fields.Select(f => Value(source, data, start + f.Offset, f, encoding)).ToArray());
            }

            string table = (settings.DatabaseName == null ? "" : Name(settings.DatabaseName, 'd') + ".") + "pg_temp." + Name(source.TableName, 'b');
            string columns = string.Join(", ", fields.Select(f => Name(f.Name, 'i')));
            Execute(string.Format("DROP TABLE IF EXISTS {0}; CREATE TEMP TABLE {0} ({1}) ON COMMIT DROP", table,
                string.Join(", ", fields.Select(f => Name(f.Name, 'i') + " " + f.SqlType))));
            if (settings.OpenXMLMode)
            {
                var document = new XElement("rows", rows.Select(row => new XElement("r",
                    row.Select((v, c) => v == null ? null : new XAttribute("c" + c, Text(v))))));
                Execute(string.Format("INSERT INTO {0} ({1}) SELECT * FROM xmltable('/rows/r' PASSING CAST(@p0 AS xml) COLUMNS {2})", table, columns,
                    string.Join(", ", fields.Select((f, c) => string.Format("c{0} {1} PATH '@c{0}'", c, f.SqlType)))), document.ToString(SaveOptions.DisableFormatting));
            }
            else
            {
                string values = string.Join(", ", fields.Select((f, c) => "@p" + c));
                foreach (object[] row in rows)
                    Execute(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table, columns, values), row);
            }
        }

        private static object Value(DbfTableSource source, byte[] data, int at, Field field, Encoding encoding)
        {
            if (field.Type == 'C')
            {
                string text = encoding.GetString(data, at, field.Length).TrimEnd(' ', '\0');
                return text.Length == 0 ? null : text;
            }
            if (field.Type == 'I')
                return BitConverter.ToInt32(data, at);
            string value = Encoding.ASCII.GetString(data, at, field.Length).Trim(' ', '\0');
            if (value.Length == 0 || value == "?")
                return null;
            if (field.Type == 'L')
                return "YyTt".IndexOf(value[0]) >= 0;
            DateTime date;
            decimal number;
            if (field.Type == 'D' && DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
                return date;
            if (field.Type != 'D' && decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                return number;
            throw Refused(source, string.Format("the value '{0}' of its field {1} is not of the type {2}", value, field.Name, field.Type));
        }

        private static string Text(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            if (value is bool)
                return (bool)value ? "true" : "false";
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>The code page of the language driver byte; DOS Russian (866) where the file names none.</summary>
        private static int CodePage(byte driver)
        {
            switch (driver)
            {
                case 0x01: return 437;
                case 0x02: return 850;
                case 0x03: return 1252;
                case 0x57: case 0xC9: return 1251;
                default: return 866;
            }
        }

        private string Name(string name, char kind)
        {
            return (settings.IdentifierDelimiters ?? "").IndexOf(kind) >= 0 ? "\"" + name.Replace("\"", "\"\"") + "\"" : name;
        }

        private void Execute(string sql, params object[] values)
        {
            using (DbCommand command = settings.Transaction.Connection.CreateCommand())
            {
                command.Transaction = settings.Transaction;
                command.CommandText = sql;
                for (int i = 0; i < values.Length; i++)
                {
                    DbParameter parameter = command.CreateParameter();
                    parameter.ParameterName = "p" + i;
                    parameter.Value = values[i] ?? DBNull.Value;
                    command.Parameters.Add(parameter);
                }
                command.ExecuteNonQuery();
            }
        }

        private static ProcessException Refused(DbfTableSource source, string reason)
        {
            return new ProcessException(string.Format("The file {0} is not imported into {1}: {2}.", Path.GetFileName(source.Path), source.TableName, reason));
        }
    }
}
