/*
 * Builds a T-SQL script that inserts one reference book header and its rows. ExecuteProcess reads
 * the header by its ID and resolves the entity definition that holds the book's rows. It then
 * reads every row of that entity whose linked version matches the header's CurrVersion. The script
 * declares the entity ID and inserts the header unless one with the same entity and version
 * exists. It then loads the rows into a temp table named from the header code, copies new rows
 * into EHR.T_EHR_RUS and the entity's own columns into its table, and drops the temp table.
 */
namespace Ehr.DictionaryScripts
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text;
	using VCLib.Common;
	using EHR.Entities;
	using DataRequestBase = global::ExpressionHolder;
	using AttributeDefinition = DataObjects.FieldDefinition;
	using ColumnRef = DataObjects.FieldDefinition;

	internal class EhrDictionaryScriptCreator : ProcessBase
	{
	    public static readonly LookupKey ScriptCreatorRegistration = new LookupKey("EHR", "ScriptCreatorHandler");

		/// <summary>
		/// Adds the one process this class handles to the base list; the name here must match the
		/// string checked in ExecuteProcess.
		/// </summary>
		public override List<ProcessDescriptor> GetProcesses()
		{
			var r = base.GetProcesses();
			r.Add(new ProcessDescriptor("EHRDictionaryScriptInsertProcess", null));
			return r;
		}

		public override void ExecuteProcess(Process p, ProcessOutput output)
		{
            // Any other process name falls through with nothing written to output.
            if (p.Name == "EHRDictionaryScriptInsertProcess")
            {
                var res = new StringBuilder();
                // The cast throws if the parameter is missing or is not a Guid.
                var refId = (Guid)p.GetParameterValue("EhrRusRefBooksID");
                var qh = new DataRequest();
                qh.SetEntityName("EHR.EHR_RUS_REF_BOOKS");
                ((DataRequestBase)qh).Top = 1;
                ((DataRequestBase)qh).Condition =
                    new BinaryExpression(EhrColumns.EhrRusRefBooksID, new ArrayValue(refId));
                // The order of these paths fixes the indexes read from r[0] below: 0 entity ID, 1
                // code, 2 name, 3 version, 4 update date, 5 OID.
                var ps = new ExpressionList();
                ps.Add(new PriteTra.Expression.Path(EhrColumns.Entities));
                ps.Add(new PriteTra.Expression.Path(EhrColumns.Code));
                ps.Add(new PriteTra.Expression.Path(EhrColumns.Name));
                ps.Add(new PriteTra.Expression.Path(EhrColumns.CurrVersion));
                ps.Add(new PriteTra.Expression.Path(EhrColumns.UpdateDate));
                ps.Add(new PriteTra.Expression.Path(EhrColumns.Oid));
                qh.Fields = ps;

                var r = qh.Execute();
                // The first row is indexed without a check, so an unknown ID throws here; column 0
                // holds the integer entity ID used to find the definition.
                var e = EntityFactories.EntityRecord.GetDefinition((int)((List<object[]>)r)[0][0]);

                // The script resolves the entity ID by table name and schema when it runs, so the
                // ID in column 0 is never written into the script.
                res.Append("declare @EntityID int = (select top(1) e.EntityID from RaldaVia.T_ENTITIES e where e.EntName = '");
                res.Append(e.Table);
                res.Append("' and e.[Schema] = 'EHR')");
                res.AppendLine().AppendLine();

                res.Append("insert into EHR.T_EHR_RUS_REF_BOOKS (EhrRusRefBooksID, Code, [Name], CurrVersion, UpdateDate, Entities, OID)");
                res.AppendLine();
                res.Append("select newid(), '");
                // Single quotes are doubled so the text stays inside its literal, e.g. a'b becomes
                // 'a''b'.
                res.Append(Convert.ToString(((List<object[]>)r)[0][1]).Replace("'", "''"));
                res.Append("', '");
                res.Append(Convert.ToString(((List<object[]>)r)[0][2]).Replace("'", "''"));
                res.Append("', ");
                if (((List<object[]>)r)[0][3] != null)
                {
                    res.Append("'");
                    res.Append(Convert.ToString(((List<object[]>)r)[0][3]).Replace("'", "''"));
                    res.Append("'");
                }
                else res.Append("null");
                res.Append(", ");
                if (((List<object[]>)r)[0][4] != null)
                {
                    res.Append("'");
                    // The date is written in the unseparated yyyyMMdd form and without fractions
                    // of a second, unlike the dates that FormatLiteral writes.
                    res.Append(((DateTime)((List<object[]>)r)[0][4]).ToString("yyyyMMdd HH:mm:ss"));
                    res.Append("'");
                }
                else res.Append("null");
                res.Append(", @EntityID, ");
                if (((List<object[]>)r)[0][5] != null)
                {
                    res.Append("'");
                    res.Append(Convert.ToString(((List<object[]>)r)[0][5]).Replace("'", "''"));
                    res.Append("'");
                }
                else res.Append("null");
                res.AppendLine();
                // The header insert is skipped when a header for the same entity and version
                // already exists, so a second run adds nothing; a null version is tested with is
                // null because = null never matches.
                res.Append("where not exists (select * from EHR.T_EHR_RUS_REF_BOOKS er where er.Entities = @EntityID and er.CurrVersion ");
                if (((List<object[]>)r)[0][3] != null)
                    res.Append("= '").Append(Convert.ToString(((List<object[]>)r)[0][3]).Replace("'", "''")).Append("'");
                else res.Append("is null");
                res.Append(")");
                res.AppendLine().AppendLine();

                // Reads back the ID of the header that was just inserted or already present; this
                // ID, not the newid() above, links the rows to the header.
                res.Append("declare @EhrRusRefBooksID uniqueidentifier = (select top(1) er.EhrRusRefBooksID from EHR.T_EHR_RUS_REF_BOOKS er where er.Entities = @EntityID and er.CurrVersion ");
                if (((List<object[]>)r)[0][3] != null)
                    res.Append("= '").Append(Convert.ToString(((List<object[]>)r)[0][3]).Replace("'", "''")).Append("'");
                else res.Append("is null");
                res.Append(")");
                res.AppendLine().AppendLine();

                var attrs = new List<AttributeDefinition>();
                // Keeps only stored, non-system, non-hidden fields whose Owner is e itself; fields
                // owned by another definition are left out. These become the extra temp-table
                // columns, in this order.
                foreach (AttributeDefinition a in e.Fields)
                    if (a.IsStored
                        && !a.IsSystem()
                        && !a.IsHidden()
                        && ReferenceEquals(a.Owner, e))
                        attrs.Add(a);

                var qh2 = new DataRequest();
                // The rows are filtered by the version reached through each row's ProcessId, which
                // must equal the header version; the three fixed columns come first, so attribute
                // values start at index 3.
                qh2.SetEntityName(e.Name);
                ((DataRequestBase)qh2).Condition =
                    new BinaryExpression(new PriteTra.Expression.Path(new ConfigOption[] { AttributeValue.ProcessId, EhrColumns.CurrVersion }), new ArrayValue(((List<object[]>)r)[0][3]));
                var ps2 = new ExpressionList();
                ps2.Add(AttributeValue.IdEhr);
                ps2.Add(AttributeValue.CodeEhr);
                ps2.Add(AttributeValue.NameEhr);
                foreach (var a in attrs)
                {
                    ps2.Add(new Schema.FieldDescriptor(((ColumnRef)a).GetColumnName()));
                }
                qh2.Fields = ps2;
                var r2 = qh2.Execute();

                // first marks the row that opens the select ... into statement; u marks that the
                // next union all still needs its own line break.
                var first = true;
                var u = false;
                foreach (var v in (List<object[]>)r2)
                {
                    // The first row creates the temp table through select into, so its aliases
                    // name every column; later rows are joined by union all and match only by
                    // position.
                    if (first)
                    {
                        res.Append("select @EhrRusRefBooksID as EhrRusRefBooks").AppendLine();
                        res.Append("\t, NEWID() as EhrRusID").AppendLine();
                        res.Append("\t, @EntityID as type_").AppendLine();
                        res.Append("\t, ");
                        if (v[0] == null) res.Append("null"); else res.Append(v[0]); ;
                        res.Append(" as IdEHR").AppendLine();
                        res.Append("\t, ");
                        if (v[1] == null) res.Append("null"); else res.Append("'").Append(((string)v[1]).Replace("'", "''")).Append("'"); ;
                        res.Append(" as CodeEHR").AppendLine();
                        res.Append("\t, ");
                        if (v[2] == null) res.Append("null"); else res.Append("'").Append(((string)v[2]).Replace("'", "''")).Append("'"); ;
                        res.Append(" as NameEHR");

                        var j = 3;
                        foreach (var a in attrs)
                        {
                            res.AppendLine();
                            res.Append("\t, ");
                            // A null becomes null, text is quoted with doubled quotes, a flag
                            // becomes 1 or 0, and any other kind goes through FormatLiteral.
                            if (v[j] == null)
                                res.Append("null");
                            else if (a.Kind == DataObjects.FieldKind.Text)
                                res.Append("'").Append(((string)v[j]).Replace("'", "''")).Append("'");
                            else if (a.Kind == DataObjects.FieldKind.Flag)
                            {
                                if ((bool)v[j])
                                    res.Append(1);
                                else
                                    res.Append(0);
                            } 
                            else
                                res.Append(FormatLiteral(v[j]));
                            res.Append(" as ").Append("[").Append(((ColumnRef)a).GetColumnName()).Append("]");
                            j++;
                        }

                        res.AppendLine();
                        // The temp table is named after the header code, as built by
                        // TempTableName.
                        res.Append("into ").Append(TempTableName(((List<object[]>)r)[0][1]));

                        first = false;
                        u = true;
                    }
                    else
                    {
                        // After the first row the union all starts on a new line; each later
                        // separator follows the previous row's last value directly.
                        if (u)
                        {
                            res.AppendLine();
                            res.Append("union all").AppendLine();
                            u = false;
                        }
                        else res.Append(" union all").AppendLine();
                        res.Append("select @EhrRusRefBooksID, NEWID(), @EntityID, ");
                        if (v[0] == null) res.Append("null"); else res.Append(v[0]);
                        res.Append(", ");
                        if (v[1] == null) res.Append("null"); else res.Append("'").Append(((string)v[1]).Replace("'", "''")).Append("'");
                        res.Append(", ");
                        if (v[2] == null) res.Append("null"); else res.Append("'").Append(((string)v[2]).Replace("'", "''")).Append("'");

                        // The same value rules as the first row, in the same attrs order, so the
                        // columns line up with the aliases above.
                        var j = 3;
                        foreach (var a in attrs)
                        {
                            res.Append(", ");
                            if (v[j] == null)
                                res.Append("null");
                            else if (a.Kind == DataObjects.FieldKind.Text)
                                res.Append("'").Append(((string)v[j]).Replace("'", "''")).Append("'");
                            else if (a.Kind == DataObjects.FieldKind.Flag)
                            {
                                if ((bool)v[j])
                                    res.Append(1);
                                else
                                    res.Append(0);
                            }
                            else
                                res.Append(FormatLiteral(v[j]));
                            j++;
                        }
                    }
                }
                res.AppendLine().AppendLine();

                res.Append("insert into EHR.T_EHR_RUS (EhrRusRefBooks, EhrRusID, type_, IdEHR, CodeEHR, NameEHR)").AppendLine();
                res.Append("select EhrRusRefBooks").AppendLine();
                res.Append("\t, EhrRusID").AppendLine();
                res.Append("\t, type_").AppendLine();
                res.Append("\t, IdEHR").AppendLine();
                res.Append("\t, CodeEHR").AppendLine();
                res.Append("\t, NameEHR").AppendLine();
                res.Append("from ").Append(TempTableName(((List<object[]>)r)[0][1])).Append(" t").AppendLine();
                // Only rows whose IdEHR is not yet under this header are added, so a rerun leaves
                // existing rows untouched.
                res.Append("where not exists (select * from EHR.T_EHR_RUS er where er.IdEHR = t.IdEHR and er.EhrRusRefBooks = @EhrRusRefBooksID)");
                res.AppendLine().AppendLine();

                // The entity's own insert is written only when there are attribute fields; every
                // attr is owned by e, so the first one's owner names the target table.
                if (attrs.Count > 0)
                {
                    res.Append("insert into ").Append(attrs.First().Owner.Name).Append(" (EhrRusID");
                    foreach (var a in attrs)
                        res.Append(", ").Append(((ColumnRef)a).GetColumnName());
                    res.Append(")").AppendLine();

                    res.Append("select EhrRusID");
                    foreach (var a in attrs)
                    {
                        res.AppendLine();
                        res.Append("\t").Append(", ").Append("[").Append(((ColumnRef)a).GetColumnName()).Append("]");
                    }
                    res.AppendLine();
                    res.Append("from ").Append(TempTableName(((List<object[]>)r)[0][1])).Append(" t").AppendLine();
                    // Copies attributes only for temp rows whose fresh EhrRusID reached
                    // EHR.T_EHR_RUS; rows skipped above as duplicates find no match.
                    res.Append("where exists (select * from EHR.T_EHR_RUS er where er.EhrRusID = t.EhrRusID)");
                    res.AppendLine().AppendLine();
                }

                res.Append("drop table ").Append(TempTableName(((List<object[]>)r)[0][1]));

                // The caller reads the finished script from this key.
                output["result"] = res.ToString();
            }
		}

		/// <summary>
		/// Renders a value as a SQL literal. A date is quoted with milliseconds and a GUID is
		/// quoted in its default hyphenated form. A number is formatted with the invariant culture,
		/// so 1.5 keeps its dot under any current culture, and anything else goes through
		/// Convert.ToString.
		/// </summary>
		private static string FormatLiteral(object value)
		{
			if (value is DateTime)
				return "'" + ((DateTime)value).ToString("yyyyMMdd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
			if (value is Guid)
				return "'" + ((Guid)value).ToString() + "'";
			var f = value as IFormattable;
			if (f != null)
				return f.ToString(null, CultureInfo.InvariantCulture);
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		private static string TempTableName(object code)
		{
			// Prefixes # inside brackets so the name refers to a session temp table; a ] in the
			// code is doubled so it cannot close the bracket early, e.g. code a]b gives [#a]]b].
			return "[#" + Convert.ToString(code, CultureInfo.InvariantCulture).Replace("]", "]]") + "]";
		}
	}
}
