using System;
using System.Collections.Generic;
using System.Globalization;
using PriteTra.Expression;

/// <summary>
/// Reads the text form of expressions and conditions stored in the records: paths
/// (Column.Column…), numbers, 'strings', true, false, null, + - * /, comparisons
/// (= &lt;&gt; != &lt; &lt;= &gt; &gt;=, in (…)), and, or, not, parentheses and the date functions
/// Year(x), Month(x), Day(x), and @Name for a parameter whose value is set before the expression
/// runs (QueryParameter). An empty text gives null.
/// </summary>
public static class LexemFactory
{
    public static Lexem Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return null;
        var parser = new Parser(text);
        ConfigOption result = parser.ParseOr();
        parser.ExpectEnd();
        return result as Lexem ?? new Path(result);
    }

    internal class Parser
    {
        private readonly List<string> tokens = new List<string>();
        private int position;

        public Parser(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                int start = i;
                if (c == '\'')
                {
                    i++;
                    while (i < text.Length && (text[i] != '\'' || (i + 1 < text.Length && text[i + 1] == '\'')))
                        i += text[i] == '\'' ? 2 : 1;
                    i++;
                }
                else if (char.IsLetterOrDigit(c) || c == '_' || c == '@')
                    while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '@' || (text[i] == '.' && char.IsDigit(c))))
                        i++;
                else if ((c == '<' || c == '>' || c == '!') && i + 1 < text.Length && (text[i + 1] == '=' || (c == '<' && text[i + 1] == '>')))
                    i += 2;
                else
                    i++;
                tokens.Add(text.Substring(start, i - start));
            }
        }

        private string Peek { get { return position < tokens.Count ? tokens[position] : null; } }

        private bool Accept(string token)
        {
            if (Peek != null && string.Equals(Peek, token, StringComparison.OrdinalIgnoreCase))
            {
                position++;
                return true;
            }
            return false;
        }

        private void Expect(string token)
        {
            if (!Accept(token))
                throw new FormatException(string.Format("'{0}' expected instead of '{1}'", token, Peek));
        }

        public void ExpectEnd()
        {
            if (Peek != null)
                throw new FormatException("Unexpected '" + Peek + "'");
        }

        public ConfigOption ParseOr()
        {
            ConfigOption left = ParseAnd();
            if (!string.Equals(Peek, "or", StringComparison.OrdinalIgnoreCase))
                return left;
            var group = new DependencyBuilder(QueryOperator.Or);
            group.Add(left);
            while (Accept("or"))
                group.Add(ParseAnd());
            return group;
        }

        private ConfigOption ParseAnd()
        {
            ConfigOption left = ParseNot();
            if (!string.Equals(Peek, "and", StringComparison.OrdinalIgnoreCase))
                return left;
            var group = new DependencyBuilder();
            group.Add(left);
            while (Accept("and"))
                group.Add(ParseNot());
            return group;
        }

        private ConfigOption ParseNot()
        {
            if (!Accept("not"))
                return ParseComparison();
            var comparison = ParseNot() as BinaryExpression;
            if (comparison == null)
                throw new FormatException("'not' applies to a comparison");
            comparison.Negate = !comparison.Negate;
            return comparison;
        }

        private ConfigOption ParseComparison()
        {
            ConfigOption left = ParseSum();
            if (Accept("in"))
            {
                Expect("(");
                var values = new List<object>();
                do values.Add(((ArrayValue)ParsePrimary()).Value);
                while (Accept(","));
                Expect(")");
                return new BinaryExpression(left, new ArrayValue(values.ToArray()), OperatorKind.In);
            }
            string[] operators = { "=", "<>", "!=", "<=", ">=", "<", ">" };
            OperatorKind[] kinds = { OperatorKind.Equal, OperatorKind.NotEqual, OperatorKind.NotEqual, OperatorKind.LessOrEqual, OperatorKind.GreaterOrEqual, OperatorKind.Less, OperatorKind.Greater };
            for (int i = 0; i < operators.Length; i++)
                if (Accept(operators[i]))
                    return new BinaryExpression(left, ParseSum(), kinds[i]);
            return left;
        }

        private ConfigOption ParseSum()
        {
            ConfigOption left = ParseProduct();
            while (Peek == "+" || Peek == "-")
            {
                char operation = tokens[position++][0];
                left = new ArithmeticExpression(left, operation, ParseProduct());
            }
            return left;
        }

        private ConfigOption ParseProduct()
        {
            ConfigOption left = ParsePrimary();
            while (Peek == "*" || Peek == "/")
            {
                char operation = tokens[position++][0];
                left = new ArithmeticExpression(left, operation, ParsePrimary());
            }
            return left;
        }

        private ConfigOption ParsePrimary()
        {
            string token = Peek;
            if (token == null)
                throw new FormatException("Unexpected end of the expression");
            if (Accept("("))
            {
                ConfigOption inner = ParseOr();
                Expect(")");
                return inner;
            }
            if (Accept("-"))
                return new ArithmeticExpression(new ArrayValue(0m), '-', ParsePrimary());
            position++;
            if (token.StartsWith("'"))
                return new ArrayValue(token.Substring(1, token.Length - 2).Replace("''", "'"));
            if (char.IsDigit(token[0]))
                return new ArrayValue(decimal.Parse(token, CultureInfo.InvariantCulture));
            if (string.Equals(token, "true", StringComparison.OrdinalIgnoreCase)) return new ArrayValue(true);
            if (string.Equals(token, "false", StringComparison.OrdinalIgnoreCase)) return new ArrayValue(false);
            if (string.Equals(token, "null", StringComparison.OrdinalIgnoreCase)) return new ArrayValue((object)null);
            DatePart part;
            if (Peek == "(" && Enum.TryParse(token, true, out part))
            {
                position++;
                ConfigOption argument = ParseOr();
                Expect(")");
                return new ListValue(part, argument);
            }
            if (token.StartsWith("@") && token != "@Id")
                return new QueryParameter(token.Substring(1));
            var segments = new List<ConfigOption> { Segment(token) };
            while (Accept("."))
            {
                segments.Add(Segment(Peek));
                position++;
            }
            return new Path(segments.ToArray());
        }

        private static ConfigOption Segment(string name)
        {
            if (name == null)
                throw new FormatException("A column name expected");
            return name == "@Id" ? (ConfigOption)ExpressionType.IdField : new Schema.FieldDescriptor(name);
        }
    }
}
