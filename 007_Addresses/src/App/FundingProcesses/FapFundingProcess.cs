using System.Collections.Generic;
using PriteTra.Expression;
using VCLib.Common;

namespace App.FundingProcesses
{
    public sealed class FapFundingProcess : ProcessBase
    {
        public override List<ProcessDescriptor> GetAllModifiers()
        {
            var m = base.GetAllModifiers();
            m.Add(new ProcessDescriptor("RefreshFapListProcess", "FIES.TP_COST"));
            return m;
        }

        public override void AddResultsTo(Process process, ProcessOutput output)
        {
            if (process.Name == "RefreshFapListProcess")
            {
                this.RefreshFap(process, output);
            }
        }

        private void RefreshFap(Process process, ProcessOutput output)
        {
            var fundingRecord = (FundingRecord)process.Object;
            var columns = new EntityChange();
            columns.AddColumn((ColumnRef)FundingRecord.PlanPeriodColumn);
            columns.AddColumn((ColumnRef)FundingRecord.OrganizationColumn);
            columns.AddColumn((ColumnRef)FundingRecord.KindColumn);
            // Only plan period, organization and kind are loaded; the plan period and organization
            // feed the department query below.
            fundingRecord.Load(columns);
            fundingRecord.SetReadOnly(false);

            // Funding attribute keyed by the plan period, so amounts come from this period only.
            var fapFunding = new AttributeName("FapFunding", new ExpressionList(new PathSegment[] { new ValueExpression(fundingRecord.GetPlanPeriod().GetKey()) }));
            // Existing rows are dropped first, so a refresh replaces the list rather than
            // appending duplicates.
            fundingRecord.GetFundingRows().Clear();

            var conditions = new ConditionGroup();
            var periodLink = new ConditionClause();
            periodLink.SetPath(new Path(new PathSegment[] { FieldDefinition.PeriodLinks, PlanColumns.PlanPeriod }));
            periodLink.SetTableName("FIES.PLAN_PERIOD_MO_LINK");
            // Departments must be linked to the record's organization through the plan period link
            // table.
            periodLink.Condition = new CommandParameter(new Path((ColumnRef)PathNames.Organization), new ParameterValue(fundingRecord.GetOrganization(), (string)null));
            conditions.Add(periodLink);
            conditions.Add(new CommandParameter(new Path((ColumnRef)FieldDefinition.DepartmentType), new LookupValue(0, "FIES.MO_DEPARTMENT", "DepartmentType")));
            // Negated null checks: only departments with an id and with a funding entry for this
            // period are returned.
            conditions.Add(new CommandParameter(new Path((ColumnRef)FieldDefinition.Id), new ValueExpression((ValueExpression)null), true));
            conditions.Add(new CommandParameter(fapFunding, new ValueExpression((ValueExpression)null), true));

            var selection = new EntityChange((ColumnRef)FieldDefinition.Id);
            selection.AddPath(new Path(new PathSegment[] { fapFunding, ObjectPaths.Amount }));
            var request = new EntityRequest("FIES.MO_DEPARTMENT", conditions);
            request.SetSelection(selection);
            foreach (FieldDefinition department in request.Execute())
            {
                var row = (FundingRow)fundingRecord.GetFundingRows().AddNew();
                row.SetDepartment(ValueHelpers.ToReference<FieldDefinition>(department));
                row.GetName().SetValue(department.GetName().GetValue());
                // The cast assumes every returned department has a funding amount; the null filter
                // above guarantees one.
                row.GetAmount().SetValue((decimal)department.GetValue(new Path(new PathSegment[] { fapFunding, ObjectPaths.Amount })));
            }
            // Saved once after all rows are built; with no matching departments the plan is saved
            // with no rows.
            fundingRecord.Save();
        }
    }
}
