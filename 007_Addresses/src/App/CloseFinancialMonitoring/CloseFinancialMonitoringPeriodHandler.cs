/*
 * Closes a saved, valid financial monitoring reporting period. The handler depends on the
 * monitoring period holder, takes its context in Initialize, and registers one named process for
 * the reporting-periods entity. Running that process queues deletes of the period's pay list
 * items, saves of pay items built from matching groups, and a save of the period itself.
 */
namespace App.CloseFinancialMonitoring
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using ParameterFactory = global::FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity;
	using PayListSource = global::Fies.Payments.PayListItemEntity;
	using VCLib.Common;

	internal class CloseFinancialMonitoringPeriodHandler : ProcessBase
	{
		/// <summary>
		/// Set in Initialize; ExecuteProcess reads the holder through it, so Initialize must run
		/// first.
		/// </summary>
		ProcessContext holderContext;

		public static readonly LookupKey HandlerDescriptor =
			new LookupKey("FIES", "CloseFinancialMonitoringPeriodProcessHandler");

		public override IList<LookupKey> GetDependencies()
		{
			var dependencies = base.GetDependencies();
			// Initialize looks up the holder context under this same key.
			dependencies.Add(FinancialMonitoringPeriods.MonitoringPeriodHolder.HolderKey);
			return dependencies;
		}

		public override void Initialize(ProcessContext context)
		{
			base.Initialize(context);

			holderContext = context.GetContext(
				FinancialMonitoringPeriods.MonitoringPeriodHolder.HolderKey);
		}

		public override List<ProcessDescriptor> GetProcesses()
		{
			var processes = base.GetProcesses();
			processes.Add(new ProcessDescriptor(
					"CloseFinancialMonitoringPeriodProcessName", "FIES.FINANCIAL_MONITORING_REPORTING_PERIODS"));
			return processes;
		}

		public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output)
		{
			if(process.Name == "CloseFinancialMonitoringPeriodProcessName")
			{
				var period = process.Object as ParameterFactory;

				// Objects that are not this entity, are unsaved or fail rules are skipped.
				if(period == null || period.IsNew || !period.CheckRules(null).IsValid)
					return;

				var groupings = holderContext.GetHolder<FinancialMonitoringPeriods.MonitoringPeriodHolder>().
					PeriodGroupings();

				var entity = period;
				// Month, year, Mo and every grouping path are gathered and set on the period.
				var change = new AttributeSet();
				change.Add((ExpressionType)ParameterFactory.MonthField);
				change.Add((ExpressionType)ParameterFactory.YearField);
				change.Add((ExpressionType)ParameterFactory.MoField);

				foreach(var substitution in groupings.OfType<PriteTra.Expression.Path>())
					change.AddPath(substitution);

				entity.SetAttributes(change);

				period.SetActive(false);

				// Each pay list item whose source reporting period column matches this period's id
				// is queued for deletion.
				foreach(var payListItem in new DataQuery(
					"FIES.PAY_LIST_ITEM",
					new BinaryExpression(
						PayListSource.SourceReportingPeriodColumn,
						new ArrayValue(period.GetPeriodId().Value)
					)
				).Execute().OfType<PayListSource>())
				{
					process.Add(new VCLib.Common.Process("Delete", payListItem));
				}

				// Only groups whose settings match the period yield a new pay item to save.
				foreach(var subLedgerEntryDetail in holderContext.GetHolder<FinancialMonitoringPeriods.MonitoringPeriodHolder>().
					GetPeriodGroups().Where(builder => builder.MatchesSettings(period)).
					Select(builder => builder.CreatePayItem(period)))
				{
					process.Add(new VCLib.Common.Process("Save", subLedgerEntryDetail));
				}

				period.GetStatus().SetValue(2);

				process.Add(new VCLib.Common.Process("Save", period));
			}
		}
	}
}
