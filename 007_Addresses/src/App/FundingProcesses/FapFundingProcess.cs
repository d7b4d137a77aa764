/*
 * Rebuilds the FAP calculation list of a "FIES.TP_COST" record when the "RefreshFapListProcess"
 * process runs. RefreshFap loads the plan period, organization and kind columns onto the record
 * and clears its current calculation rows. It then queries "FIES.MO_DEPARTMENT" for departments
 * that are linked through plan period MO links to the record's organization and match a looked-up
 * department type, with two more conditions comparing the department id and the FapFunding value
 * with null. It adds one named row per returned department, holding that department's funding
 * amount, and saves the record once.
 */
using System.Collections.Generic;
using PriteTra.Expression;
using VCLib.Common;
using FundingRecord = TpCosts.TpCostEntity;
using FundingRow = TpCostFapCalculations.TpCostFapCalculationEntity;
using FieldDefinition = App.Departments.MoDepartmentEntity;
using PlanColumns = Fies.Organizations.AccountInfo;
using PathNames = Fies.PlanPeriodMoLinks.PlanPeriodMoLinkEntity;
using ObjectPaths = CALDANIX.Entities.FapFundingEntity;
using EntityChange = AttributeSet;
using ColumnRef = ExpressionType;
using ValueExpression = ArrayValue;
using AttributeName = Schema.FieldDescriptor;
using ConditionGroup = DependencyBuilder;
using ConditionClause = QueryCommand;
using CommandParameter = BinaryExpression;
using EntityRequest = DataQuery;

namespace App.FundingProcesses
{
    using ParameterValue = ItemReference;
    using PathSegment = ConfigOption;

    public sealed class FapFundingProcess : ProcessBase
    {
        public override List<ProcessDescriptor> GetProcesses()
        {
            // The base list is kept, so this descriptor is added next to any that the base class
            // registers.
            var m = base.GetProcesses();
            m.Add(new ProcessDescriptor("RefreshFapListProcess", "FIES.TP_COST"));
            return m;
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            // Only this process name is handled; any other name does nothing here.
            if (process.Name == "RefreshFapListProcess")
            {
                this.RefreshFap(process, output);
            }
        }

        private void RefreshFap(Process process, ProcessOutput output)
        {
            var fundingRecord = (FundingRecord)process.Object;
            var columns = new EntityChange();
            columns.Add((ColumnRef)FundingRecord.PlanPeriodKey);
            columns.Add((ColumnRef)FundingRecord.OrganizationColumn);
            columns.Add((ColumnRef)FundingRecord.KindColumn);
            // These columns are loaded before PlanPeriod and GetOrganization are read below.
            fundingRecord.SetAttributes(columns);
            fundingRecord.SetReadOnly(false);

            // The FapFunding attribute takes the plan period's primary key as its parameter. The
            // same object is used in both the filter and the selection, so each amount belongs to
            // this record's period.
            var fapFunding = new AttributeName("FapFunding", new ExpressionList(new PathSegment[] { new ValueExpression(fundingRecord.PlanPeriod.PrimaryKey) }));
            // Clearing first means that each run replaces the rows instead of appending to the
            // rows from a previous run.
            fundingRecord.TpCostFapCalculationList.Clear();

            var conditions = new ConditionGroup();
            var periodLink = new ConditionClause();
            // This joins departments to plan period MO links through the municipality column. The
            // condition below keeps only links whose MO field equals the record's organization.
            periodLink.SetPath(new Path(new PathSegment[] { FieldDefinition.MunicipalityColumn, PlanColumns.PlanPeriodMoLinksKey }));
            periodLink.SetSource("FIES.PLAN_PERIOD_MO_LINK");
            periodLink.Condition = new CommandParameter(new Path((ColumnRef)PathNames.MoField), new ParameterValue(fundingRecord.GetOrganization(), (string)null));
            conditions.Add(periodLink);
            conditions.Add(new CommandParameter(new Path((ColumnRef)FieldDefinition.DepartmentTypeColumn), new LookupValue(0, "FIES.MO_DEPARTMENT", "DepartmentType")));
            conditions.Add(new CommandParameter(new Path((ColumnRef)FieldDefinition.DepartmentIdColumn), new ValueExpression((ValueExpression)null), true));
            conditions.Add(new CommandParameter(fapFunding, new ValueExpression((ValueExpression)null), true));

            // The selection fetches the department id and the funding amount behind the FapFunding
            // path, so both can be read from each returned department.
            var selection = new EntityChange((ColumnRef)FieldDefinition.DepartmentIdColumn);
            selection.AddPath(new Path(new PathSegment[] { fapFunding, ObjectPaths.FundingAmountColumn }));
            var request = new EntityRequest("FIES.MO_DEPARTMENT", conditions);
            request.SetAttributes(selection);
            foreach (FieldDefinition department in request.Execute())
            {
                var row = (FundingRow)fundingRecord.TpCostFapCalculationList.AddNew();
                row.MoDepartment = department;
                row.GetName().SetValue(department.Name.Value);
                row.ValueSum.SetValue((decimal)department.GetFieldValue(new Path(new PathSegment[] { fapFunding, ObjectPaths.FundingAmountColumn })));
            }
            // A single save persists the cleared list and all the new rows together.
            fundingRecord.Save();
        }
    }
}
