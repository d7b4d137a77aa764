using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DataObjects;
using DataSources;
using Npgsql;
using PriteTra.Expression;

namespace DataAccess
{
    /// <summary>
    /// Turns queries and their conditions into parameterised PostgreSQL: a path through links
    /// becomes LEFT JOINs, a path through a child set an EXISTS, a QueryCommand a correlated
    /// (NOT) EXISTS, a DataRequest in a condition a sub-select; aggregates, GROUP BY, OFFSET and a
    /// request's FOR UPDATE as the queries ask.
    /// </summary>
    public class SqlQueryBuilder
    {
        private class Scope
        {
            public ObjectDefinition Definition;
            public string Alias;
            public Scope Outer;
            public readonly List<string> Joins = new List<string>();
            public readonly Dictionary<string, Tuple<string, ObjectDefinition>> JoinAliases = new Dictionary<string, Tuple<string, ObjectDefinition>>();
        }

        private readonly NpgsqlCommand command;
        private int aliasCount;

        public SqlQueryBuilder(NpgsqlConnection connection)
        {
            command = new NpgsqlCommand { Connection = connection };
        }

        public NpgsqlCommand BuildSelect(DataQuery query)
        {
            Scope scope = NewScope(query.EntityName, null);
            string columns = string.Join(", ", scope.Definition.GetColumns().Select(c => scope.Alias + "." + SqlDataProvider.Quote(c.Name)));
            command.CommandText = Select(scope, (query.IsDistinct ? "DISTINCT " : "") + columns, query);
            return command;
        }

        public NpgsqlCommand BuildRequest(DataRequest request)
        {
            Scope scope = NewScope(request.EntityName, null);
            string columns = string.Join(", ", request.Fields.Select(f => Value(f, scope)));
            command.CommandText = Select(scope, (request.IsDistinct ? "DISTINCT " : "") + columns, request);
            if (request.ForUpdateAttribute != null)
                command.CommandText += " FOR UPDATE OF " + scope.Alias;
            return command;
        }

        private string Select(Scope scope, string columns, ExpressionHolder query)
        {
            Lexem condition = query.GetEffectiveCondition(scope.Definition);
            string where = condition == null ? null : Condition(condition, scope);
            string group = query.GroupBy == null ? "" : string.Join(", ", query.GroupBy.Select(g => Value(g, scope)));
            string order = string.Join(", ", query.Ordering.Select(o => Value(o.Key, scope) + (o.Value ? " DESC" : "")));
            var sql = new StringBuilder("SELECT ").Append(columns).Append(" FROM ").Append(SqlDataProvider.Source(scope.Definition)).Append(' ').Append(scope.Alias);
            foreach (string join in scope.Joins)
                sql.Append(' ').Append(join);
            if (!string.IsNullOrEmpty(where))
                sql.Append(" WHERE ").Append(where);
            if (group.Length > 0)
                sql.Append(" GROUP BY ").Append(group);
            if (order.Length > 0)
                sql.Append(" ORDER BY ").Append(order);
            if (query.Top > 0)
                sql.Append(" LIMIT ").Append(query.Top);
            if (query.Offset > 0)
                sql.Append(" OFFSET ").Append(Parameter(query.Offset));
            return sql.ToString();
        }

        private Scope NewScope(string entityName, Scope outer)
        {
            return new Scope { Definition = DataSourceProvider.GetInstance().GetDefinition(entityName), Alias = "t" + aliasCount++, Outer = outer };
        }

        private string Parameter(object value)
        {
            string name = "p" + command.Parameters.Count;
            command.Parameters.AddWithValue(name, Lexem.AsValue(value) ?? DBNull.Value);
            return "@" + name;
        }

        private string Condition(ConfigOption condition, Scope scope)
        {
            var group = condition as DependencyBuilder;
            if (group != null)
            {
                List<string> parts = group.Items.Select(i => Condition(i, scope)).Where(p => !string.IsNullOrEmpty(p)).ToList();
                if (parts.Count == 0)
                    return null;
                return "(" + string.Join(group.Operator == QueryOperator.Or ? " OR " : " AND ", parts) + ")";
            }
            var exists = condition as QueryCommand;
            if (exists != null && !exists.Enabled)
                return null;
            if (exists != null)
            {
                Scope inner = NewScope(exists.EntityName, scope);
                string where = exists.Condition == null ? null : Condition(exists.Condition, inner);
                if (exists.Path != null)
                    where = PathLink(exists.Path, scope, inner) + (string.IsNullOrEmpty(where) ? "" : " AND " + where);
                var sql = new StringBuilder(exists.Negate ? "NOT EXISTS (SELECT 1 FROM " : "EXISTS (SELECT 1 FROM ").Append(SqlDataProvider.Source(inner.Definition)).Append(' ').Append(inner.Alias);
                foreach (string join in inner.Joins)
                    sql.Append(' ').Append(join);
                if (!string.IsNullOrEmpty(where))
                    sql.Append(" WHERE ").Append(where);
                return sql.Append(")").ToString();
            }
            var comparison = condition as BinaryExpression;
            if (comparison != null)
                return Comparison(comparison, scope);
            throw new NotSupportedException("Not a condition: " + condition);
        }

        private string Comparison(BinaryExpression comparison, Scope scope)
        {
            Path left = comparison.Left as Path ?? (comparison.Left is ExpressionType ? new Path(comparison.Left) : null);
            if (left != null)
            {
                int set = SetIndex(left, scope);
                if (set >= 0)
                    return SetComparison(left, set, comparison, scope);
            }
            string leftSql = Value(comparison.Left, scope);
            string result;
            object constant = comparison.Right is ArrayValue ? ((ArrayValue)comparison.Right).Value : comparison.Right is ItemReference ? ((ItemReference)comparison.Right).Key : comparison.Right;
            if (comparison.Kind == OperatorKind.In)
            {
                if (comparison.Right is DataRequest)
                    result = leftSql + " IN (" + SubRequest((DataRequest)comparison.Right, scope) + ")";
                else if (((IEnumerable)constant).Cast<object>().Select(v => Lexem.AsValue(v)).FirstOrDefault() is string)
                    // Keys given as text (e.g. ids a client sends as strings) compare with the column as text.
                    result = "CAST(" + leftSql + " AS text) = ANY(" + ArrayParameter(constant) + ")";
                else
                    result = leftSql + " = ANY(" + ArrayParameter(constant) + ")";
            }
            else if (constant == null)
                result = leftSql + (comparison.Kind == OperatorKind.NotEqual ? " IS NOT NULL" : " IS NULL");
            else if (constant is string && (comparison.Kind == OperatorKind.Equal || comparison.Kind == OperatorKind.NotEqual))
                // A key or a number given as text is compared as text.
                result = "CAST(" + leftSql + " AS text) " + Operator(comparison.Kind) + " " + Value(comparison.Right, scope);
            else
                result = leftSql + " " + Operator(comparison.Kind) + " " + Value(comparison.Right, scope);
            return comparison.Negate ? "NOT (" + result + ")" : result;
        }

        /// <summary>
        /// Ties the records of a sub-query to the outer record through the path: a child set at its
        /// end gives the children's link to the set's owner, a link the referenced record's key.
        /// </summary>
        private string PathLink(Path path, Scope scope, Scope inner)
        {
            Scope owner = ScopeOf(path, scope);
            List<ConfigOption> columns = path.Columns;
            List<string> names = path.GetNames(owner.Definition);
            ObjectDefinition definition = owner.Definition;
            for (int i = 0; i < names.Count - 1; i++)
                definition = DataSourceProvider.GetInstance().GetDefinition(definition.GetField(names[i]).Target);
            FieldDefinition last = definition.GetField(names[names.Count - 1]);
            if (last.Kind == FieldKind.Set)
            {
                string ownerKey = Column(new Path(columns.Take(columns.Count - 1).Concat(new ConfigOption[] { ExpressionType.IdField }).ToArray()), owner, true);
                return inner.Alias + "." + SqlDataProvider.Quote(last.LinkField) + " = " + ownerKey;
            }
            return inner.Alias + "." + SqlDataProvider.Quote(inner.Definition.KeyName) + " = " + Column(path, owner, false);
        }

        private string ArrayParameter(object values)
        {
            var list = ((IEnumerable)values).Cast<object>().Select(v => Lexem.AsValue(v)).ToList();
            Type type = list.Count > 0 ? list[0].GetType() : typeof(Guid);
            Array array = Array.CreateInstance(type, list.Count);
            for (int i = 0; i < list.Count; i++)
                array.SetValue(list[i], i);
            return Parameter(array);
        }

        private string SubRequest(DataRequest request, Scope scope)
        {
            Scope inner = NewScope(request.EntityName, scope);
            string columns = Value(request.Fields[0], inner);
            return Select(inner, columns, request);
        }

        /// <summary>Where the path first passes a child set, or -1.</summary>
        private static int SetIndex(Path path, Scope scope)
        {
            ObjectDefinition definition = ScopeOf(path, scope).Definition;
            List<string> names = path.GetNames(definition);
            for (int i = 0; i < names.Count; i++)
            {
                FieldDefinition field = definition.GetField(names[i]);
                if (field.Kind == FieldKind.Set)
                    return i;
                if (field.Kind == FieldKind.Link)
                    definition = DataSourceProvider.GetInstance().GetDefinition(field.Target);
            }
            return -1;
        }

        private string SetComparison(Path left, int setIndex, BinaryExpression comparison, Scope scope)
        {
            Scope owner = ScopeOf(left, scope);
            List<ConfigOption> columns = left.Columns;
            string ownerKey = Column(new Path(columns.Take(setIndex).Concat(new ConfigOption[] { ExpressionType.IdField }).ToArray()), owner, true);
            ObjectDefinition setOwner = owner.Definition;
            foreach (string name in new Path(columns.Take(setIndex).ToArray()).GetNames(owner.Definition))
                setOwner = DataSourceProvider.GetInstance().GetDefinition(setOwner.GetField(name).Target);
            FieldDefinition set = setOwner.GetField(new Path(columns[setIndex]).GetNames(setOwner)[0]);
            Scope inner = NewScope(set.Target, scope);
            var rest = new BinaryExpression(new Path(columns.Skip(setIndex + 1).ToArray()), comparison.Right, comparison.Kind);
            string restSql = columns.Count > setIndex + 1 ? Comparison(rest, inner) : "TRUE";
            var sql = new StringBuilder("EXISTS (SELECT 1 FROM ").Append(SqlDataProvider.Source(inner.Definition)).Append(' ').Append(inner.Alias);
            foreach (string join in inner.Joins)
                sql.Append(' ').Append(join);
            sql.Append(" WHERE ").Append(inner.Alias).Append('.').Append(SqlDataProvider.Quote(set.LinkField)).Append(" = ").Append(ownerKey);
            sql.Append(" AND ").Append(restSql).Append(')');
            return comparison.Negate ? "NOT " + sql : sql.ToString();
        }

        private static Scope ScopeOf(Path path, Scope scope)
        {
            for (int level = path.OwnerQueryLevel; level > 0 && scope.Outer != null; level--)
                scope = scope.Outer;
            return scope;
        }

        /// <summary>Gives the value of a request attribute in a query (set on the server by SDAProcessing.RegisterSDA).</summary>
        public static Func<VCLib.SDProcessing.AttributeName, object> AttributeResolver { get; set; }

        private string Value(ConfigOption value, Scope scope)
        {
            var attribute = value as VCLib.SDProcessing.AttributeName;
            if (attribute != null)
            {
                if (AttributeResolver == null)
                    throw new NotSupportedException("Request attributes are resolved on the server only: " + attribute);
                return Parameter(AttributeResolver(attribute));
            }
            if (ExpressionType.EntityType.Equals(value))
                return Parameter(scope.Definition.GetId());
            var sum = value as SumExpression;
            if (sum != null)
                return "SUM(" + Value(sum.Argument, scope) + ")";
            var max = value as MaxParameter;
            if (max != null)
                return "MAX(" + Value(max.Argument, scope) + ")";
            var coalesce = value as CoalesceParameter;
            if (coalesce != null)
                return "COALESCE(" + string.Join(", ", coalesce.Items.Select(i => Value(i, scope))) + ")";
            if (value is CountExpression)
                return "CAST(COUNT(*) AS integer)";
            var path = value as Path;
            if (path != null && path.Columns.Count > 1 && EntityFactories.EntityRecord.MaxLength.Equals(path.Columns[path.Columns.Count - 1]))
            {
                // The declared length of the column before it, a constant of the metadata.
                var column = new Path(path.Columns.Take(path.Columns.Count - 1).ToArray());
                return "CAST(" + Parameter(column.GetResultDescription(ScopeOf(path, scope).Definition).Column.Length) + " AS integer)";
            }
            if (path != null)
                return Column(path, ScopeOf(path, scope), false);
            if (value is ExpressionType)
                return Column(new Path(value), scope, false);
            var constant = value as ArrayValue;
            if (constant != null)
                return Parameter(constant.Value);
            var reference = value as ItemReference;
            if (reference != null)
                return Parameter(reference.Key);
            var function = value as ListValue;
            if (function != null)
                return "CAST(EXTRACT(" + function.FunctionName.ToUpperInvariant() + " FROM " + Value(function.Items[1], scope) + ") AS integer)";
            var request = value as DataRequest;
            if (request != null)
                return "(" + SubRequest(request, scope) + ")";
            var arithmetic = value as ArithmeticExpression;
            if (arithmetic != null)
                return "(" + Value(arithmetic.Left, scope) + " " + arithmetic.Operation + " " + Value(arithmetic.Right, scope) + ")";
            throw new NotSupportedException("Not a value: " + value);
        }

        /// <summary>The SQL of the column at the end of the path, joining the links on the way.</summary>
        private string Column(Path path, Scope scope, bool keyOfLast)
        {
            List<string> names = path.GetNames(scope.Definition);
            List<ConfigOption> columns = path.Columns;
            string alias = scope.Alias;
            ObjectDefinition definition = scope.Definition;
            string prefix = "";
            for (int i = 0; i < names.Count - 1; i++)
            {
                FieldDefinition link = definition.GetField(names[i]);
                ObjectDefinition target = DataSourceProvider.GetInstance().GetDefinition(link.Target);
                string function = FunctionCall(columns[i], link, definition, alias);
                prefix += "/" + names[i] + (function == null ? "" : "(" + string.Join(",", ((Schema.FieldDescriptor)columns[i]).Arguments) + ")");
                Tuple<string, ObjectDefinition> joined;
                if (!scope.JoinAliases.TryGetValue(prefix, out joined))
                {
                    joined = Tuple.Create(scope.Alias + "_" + scope.JoinAliases.Count, target);
                    scope.JoinAliases[prefix] = joined;
                    scope.Joins.Add(string.Format("LEFT JOIN {0} {1} ON {1}.{2} = {3}", SqlDataProvider.Source(target), joined.Item1,
                        SqlDataProvider.Quote(target.KeyName), function ?? (link.IsStored ? alias + "." + SqlDataProvider.Quote(link.Name) : Version(link, path.Columns[i] as Schema.FieldDescriptor, alias, definition))));
                }
                alias = joined.Item1;
                definition = target;
            }
            if (names.Count > 0)
            {
                string function = FunctionCall(columns[names.Count - 1], definition.FindField(names[names.Count - 1]), definition, alias);
                if (function != null)
                    return function;
            }
            return alias + "." + SqlDataProvider.Quote(names.Count == 0 ? definition.KeyName : names[names.Count - 1]);
        }

        /// <summary>A column read with arguments: its function called with the record's key and the arguments; else null.</summary>
        private string FunctionCall(ConfigOption column, FieldDefinition field, ObjectDefinition definition, string alias)
        {
            var keyed = column as Schema.FieldDescriptor;
            if (keyed == null || keyed.Arguments == null || field == null || field.Function == null)
                return null;
            var arguments = new List<string> { alias + "." + SqlDataProvider.Quote(definition.KeyName) };
            arguments.AddRange(keyed.Arguments.Select(a => Parameter(Lexem.EvaluateOption(a, null, null))));
            return field.Function + "(" + string.Join(", ", arguments) + ")";
        }

        /// <summary>
        /// The key a version link of the record leads to: the newest later version (a record whose
        /// link column holds the record's key) dated on or before the date argument (today without
        /// one), else the record itself.
        /// </summary>
        private string Version(FieldDefinition link, Schema.FieldDescriptor segment, string alias, ObjectDefinition definition)
        {
            var later = new Scope { Definition = definition, Alias = "t" + aliasCount++ };
            string date = Column(new Path(link.VersionDate.Split('.').Select(n => (ConfigOption)new Schema.FieldDescriptor(n)).ToArray()), later, false);
            string asOf = segment != null && segment.Arguments != null && segment.Arguments.Count > 0 ? Value(segment.Arguments[0], later) : Parameter(DateTime.Today);
            string key = alias + "." + SqlDataProvider.Quote(definition.KeyName);
            return string.Format("COALESCE((SELECT {0}.{1} FROM {2} {0} {3} WHERE {0}.{4} = CAST({5} AS text) AND ({6} IS NULL OR {6} <= {7}) ORDER BY {6} DESC NULLS LAST LIMIT 1), {5})",
                later.Alias, SqlDataProvider.Quote(definition.KeyName), SqlDataProvider.Source(definition), string.Join(" ", later.Joins),
                SqlDataProvider.Quote(link.LinkField), key, date, asOf);
        }

        private static string Operator(OperatorKind kind)
        {
            switch (kind)
            {
                case OperatorKind.NotEqual: return "<>";
                case OperatorKind.Less: return "<";
                case OperatorKind.LessOrEqual: return "<=";
                case OperatorKind.Greater: return ">";
                case OperatorKind.GreaterOrEqual: return ">=";
                default: return "=";
            }
        }
    }
}
