using PriteTra.Expression;

namespace FinancialMonitoringPeriods
{
    /// <summary>
    /// The grouping attributes of the financial monitoring periods as the holder attribute
    /// "PeriodGroupingAttributes" holds them: paths of the reporting period in parentheses,
    /// separated by commas, e.g. "(PaymentSource)"; "()" is the empty list.
    /// </summary>
    internal static class PeriodGroupingAttributes
    {
        public static ExpressionList Parse(string text)
        {
            string list = text.Trim();
            if (list.StartsWith("(") && list.EndsWith(")"))
                list = list.Substring(1, list.Length - 2);
            var paths = new ExpressionList();
            foreach (Path path in ExpressionHelper.ParsePaths(list))
                paths.Add(path);
            return paths;
        }
    }
}
