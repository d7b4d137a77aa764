/*
 * Serves two named processes for dashboard graph reports: one lists the reports the current user
 * may see, and the other runs one report's stored expression and returns its data as XML.
 * Initialize must run before either process, because both read the user's access-level ids through
 * the context it caches. Both processes decide visibility with IsVisibleTo, which matches a
 * report's user-group links against those ids.
 */
using FIES.Entities;
using PriteTra.Expression;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VCLib.Common;
using VCLib.Server;
using DashboardGraphReport = DashboardGraphReports.DashboardGraphReportEntity;
using GraphReportLink = DashboardGraphs.DashboardGraphsLinkEntity;
using ReportAccess = Caldanix.Dashboard.GraphReportUsersGroupLink.DashboardGraphReportUsersGroupLinkEntity;
using GraphReportColumn = Caldanix.Dashboard.GraphTableColumn.DashboardGraphTableColumnEntity;
using IFieldDefinition = LookupKey;
using EntityRequest = DataQuery;
using CommandParameter = BinaryExpression;
using ValueExpression = ArrayValue;
using ExpressionLink = ExpressionRequest;
using ExpressionParser = LexemFactory;
using SessionContext = SessionProvider;
using IUserContext = SessionProvider;

namespace GraphReports
{
  using PathSegment = ConfigOption;
  public sealed class GraphReportProcess : ProcessBase
  {
    private ProcessContext _objectModel;

    /// <summary>
    /// Adds ReportUser's definition to the base dependencies so that Initialize can resolve its
    /// context.
    /// </summary>
    public override IList<IFieldDefinition> GetDependencies()
    {
      var items = base.GetDependencies();
      items.Add(ReportUser.Definition);
      return items;
    }

    public override void Initialize(ProcessContext context)
    {
      base.Initialize(context);
      // Both process methods dereference this field, so they fail if they are called before
      // Initialize.
      _objectModel = context.GetContext(ReportUser.Definition);
    }

    public override List<ProcessDescriptor> GetProcesses()
    {
      var descriptors = base.GetProcesses();
      descriptors.Add(new ProcessDescriptor("GetUserGraphicReports", (string)null));
      // GetGraphReportData casts its process object to a string report id, matching the type name
      // registered here.
      descriptors.Add(new ProcessDescriptor("GetGraphReportData", typeof(string).FullName));
      return descriptors;
    }

    public override void ExecuteProcess(Process p, ProcessOutput o)
    {
      // An unknown process name falls through and writes no output.
      switch (p.Name)
      {
        case "GetUserGraphicReports":
          GetUserGraphicReports(p, o);
          break;
        case "GetGraphReportData":
          GetGraphReportData(p, o);
          break;
      }
    }

    private void GetUserGraphicReports(Process p, ProcessOutput o)
    {
      var accessLevel = _objectModel.GetHolder<ReportUser>().GetAccessLevelIds((IUserContext)SessionContext.GetCurrent(), false);

      var reportQuery = new EntityRequest("FIES.DASHBOARD_GRAPH_REPORT");
      reportQuery.From().Select(DashboardGraphReport.NAME);
      reportQuery.From().Select(DashboardGraphReport.FORM_ID);
      reportQuery.From().Select(DashboardGraphReport.DESCRIPTION);
      reportQuery.From().Select(DashboardGraphReport.TITLE);
      reportQuery.From().Select(DashboardGraphReport.CHART_TYPE);
      reportQuery.From().Include(new Path(new PathSegment[] { DashboardGraphReport.PARENT_LINK, GraphReportLink.PARENT, DashboardGraphReport.NAME }));
      // Loads the user-group access data with each report, which IsVisibleTo reads.
      reportQuery.From().Include(new Path(new PathSegment[] { DashboardGraphReport.REPORT_USERS, ReportAccess.ACCESS_LEVEL }));
      var result = reportQuery.Execute();

      // Splits one result set in two. Visible reports become the main output, and the GUIDs of all
      // the others go under "reportsToExlude".
      o[p] = result.OfType<DashboardGraphReport>().Where(e => IsVisibleTo(e, accessLevel)).ToList();
      o["reportsToExlude"] = result.OfType<DashboardGraphReport>().Where(e => !IsVisibleTo(e, accessLevel)).Select(e => e.DashboardGraphReportId().GuidValue()).ToList();
    }

    /// <summary>A report is shown to the users of the groups linked to it.</summary>
    private static bool IsVisibleTo(DashboardGraphReport report, List<Guid> accessLevel)
    {
      // Any returns false for an empty link list, so a report with no linked group is hidden from
      // every user.
      return report.UsersGroupLinks().OfType<ReportAccess>().Any(rr => accessLevel.Contains((Guid)rr.UsersGroup.PrimaryKey));
    }

    private void GetGraphReportData(Process p, ProcessOutput o)
    {
      var id = p.Object as string;
      var parameters = p.GetParameterValue("parameters") as Dictionary<string, object>;

      var query = new EntityRequest("FIES.DASHBOARD_GRAPH_REPORT", new CommandParameter(DashboardGraphReport.GUID, new ValueExpression(id)));

      query.From().Select(DashboardGraphReport.QUERY);
      query.From().Select(DashboardGraphReport.TITLE);
      query.From().Include(new Path(new PathSegment[] { DashboardGraphReport.T_COLUMNS, GraphReportColumn.COLUMN_ORDER }));
      query.From().Include(new Path(new PathSegment[] { DashboardGraphReport.T_COLUMNS, GraphReportColumn.TITLE }));
      query.From().Include(new Path(new PathSegment[] { DashboardGraphReport.REPORT_USERS, ReportAccess.ACCESS_LEVEL }));

      // A missing report raises ArgumentException before the access check. A missing report and a
      // forbidden one therefore raise different exceptions.
      var result = query.Execute().OfType<DashboardGraphReport>().FirstOrDefault();
      if (result == null)
        throw new ArgumentException("Graph report not found: " + id);

      var accessLevel = _objectModel.GetHolder<ReportUser>().GetAccessLevelIds((IUserContext)SessionContext.GetCurrent(), false);
      if (!IsVisibleTo(result, accessLevel))
        throw new UnauthorizedAccessException("Access to this graph report is not allowed");

      string expression = result.ValueLexem().GetText();
      var iRequest = new ExpressionRequest();
      ((ExpressionLink)iRequest).SetSource("FIES.PROGRAM_SETTINGS");
      var lexem = (Lexem)ExpressionParser.Parse(expression);

      var paramRequired = new List<QueryParameter>();
      // Gathers the parameter placeholders found in the parsed expression.
      QueryParameter.Collect(lexem, paramRequired);
      // The parameters dictionary is only required when the expression has placeholders. Each
      // placeholder must match a key by name, and any extra keys are ignored.
      if (paramRequired.Count > 0)
      {
        if (parameters == null)
          throw new ArgumentException("You should specify required parameters for this graph");

        foreach (var par in paramRequired)
        {
          object ques;
          if (parameters.TryGetValue(par.Name, out ques))
            par.SetValue(new ValueExpression(ques));
          else
            throw new ArgumentException("Missing parameter: " + par.Name);
        }
      }
      iRequest.Expression = lexem;
      // Takes only the first cell of the result. A null cell becomes an empty GraphDataRoot
      // element.
      var resultValue = iRequest.GetRequest().GetResult(0, 0);

      var resultXml = resultValue == null ? "<GraphDataRoot></GraphDataRoot>" : (string)resultValue;

      // Column names are ordered by position, then by name. For example, B at 2, A at 1 and C at 1
      // give "A,C,B". XElement.Parse throws if the result string is not well-formed XML.
      var graphData = new XDocument(
        new XElement("Graph",
          new XElement("TableColumns", string.Join(",", result.TableColumns().OfType<GraphReportColumn>().OrderBy(e => e.PositionIndex.AsInt()).ThenBy(e => e.Name.GetText()).Select(e => e.Name.GetText()))),
          XElement.Parse(resultXml)));

      // The output is the serialized XML text, not the XDocument object.
      o[p] = graphData.ToString();
    }
  }
}
