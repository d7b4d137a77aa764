using FIES.Entities;
using PriteTra.Expression;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using VCLib.Common;
using VCLib.Server;

namespace GraphReports
{
  public sealed class GraphReportProcess : ProcessBase
  {
    private ProcessContext _objectModel;

    public override IList<IFieldDefinition> GetRequiredItems()
    {
      var items = base.GetRequiredItems();
      items.Add(ReportUser.Definition);
      return items;
    }

    public override void Initialize(ProcessContext context)
    {
      base.Initialize(context);
      _objectModel = context.GetObjectModel().GetSubContext(ReportUser.Definition);
    }

    public override List<ProcessDescriptor> GetProcessDescriptors()
    {
      var descriptors = base.GetProcessDescriptors();
      descriptors.Add(new ProcessDescriptor("GetUserGraphicReports", (string)null));
      descriptors.Add(new ProcessDescriptor("GetGraphReportData", typeof(string).FullName));
      return descriptors;
    }

    public override void Execute(Process p, ProcessOutput o)
    {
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
      var accessLevel = _objectModel.Path<ReportUser>().GetAccessLevelIds((IUserContext)SessionContext.GetCurrent(), false);

      var reportQuery = new EntityRequest("FIES.DASHBOARD_GRAPH_REPORT");
      reportQuery.From().Select(DashboardGraphReport.NAME);
      reportQuery.From().Select(DashboardGraphReport.FORM_ID);
      reportQuery.From().Select(DashboardGraphReport.DESCRIPTION);
      reportQuery.From().Select(DashboardGraphReport.TITLE);
      reportQuery.From().Select(DashboardGraphReport.CHART_TYPE);
      reportQuery.From().Include(new Path(new PathSegment[] { DashboardGraphReport.PARENT_LINK, GraphReportLink.PARENT, DashboardGraphReport.NAME }));
      reportQuery.From().Include(new Path(new PathSegment[] { DashboardGraphReport.REPORT_USERS, ReportAccess.ACCESS_LEVEL }));
      var result = reportQuery.Execute();

      o[p] = result.OfType<DashboardGraphReport>().Where(e => e.GetReportUsers().OfType<ReportAccess>().Any(rr => accessLevel.Contains(rr.GetAccessLevel().GetId().AsGuid()))).ToList();
      o["reportsToExlude"] = result.OfType<DashboardGraphReport>().Where(e => !e.GetReportUsers().OfType<ReportAccess>().Any(rr => accessLevel.Contains(rr.GetAccessLevel().GetId().AsGuid()))).Select(e => e.GetGuid().AsGuid()).ToList();
    }

    private void GetGraphReportData(Process p, ProcessOutput o)
    {
      var id = p.Object as string;
      var parameters = p.GetParameter("parameters") as Dictionary<string, object>;

      var query = new EntityRequest("FIES.DASHBOARD_GRAPH_REPORT", new CommandParameter(DashboardGraphReport.GUID, new ValueExpression(id)));

      query.From().Select(DashboardGraphReport.QUERY);
      query.From().Select(DashboardGraphReport.TITLE);
      query.From().Include(new Path(new PathSegment[] { DashboardGraphReport.T_COLUMNS, GraphReportColumn.COLUMN_ORDER }));
      query.From().Include(new Path(new PathSegment[] { DashboardGraphReport.T_COLUMNS, GraphReportColumn.TITLE }));

      var result = (DashboardGraphReport)query.Execute()[0];

      string expression = result.GetQuery().AsString();
      var iRequest = new ExpressionRequest();
      ((ExpressionLink)iRequest).SetSource("FIES.PROGRAM_SETTINGS");
      var lexem = (Lexem)ExpressionParser.Parse(expression);

      var paramRequired = new List<QueryParameter>();
      QueryParameter.Collect(lexem, paramRequired);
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
      var resultValue = iRequest.GetRequest().GetResult(0, 0);

      var resultXml = resultValue == null ? "<GraphDataRoot></GraphDataRoot>" : (string)resultValue;

      var graphData = new XDocument(
        new XElement("Graph",
          new XElement("TableColumns", string.Join(",", result.GetColumns().OfType<GraphReportColumn>().OrderBy(e => e.GetColumnOrder().AsInt32()).ThenBy(e => e.GetTitle().AsString()).Select(e => e.GetTitle().AsString()))),
          XElement.Parse(resultXml)));

      o[p] = graphData.ToString();
    }
  }
}
