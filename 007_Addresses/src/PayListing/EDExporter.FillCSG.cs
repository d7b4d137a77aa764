using System.Collections.Generic;
using PriteTra.Expression;
using PeriodKeys;

namespace PayListing
{
	internal class PayListBuilder
	{
		private readonly PeriodKey closeKey;
		private readonly List<MonitoringPeriod> closeSettings;
		private readonly PathCollection periodGroupingAttributes;

		public PayListBuilder (PeriodKey closeKey, List<MonitoringPeriod> closeSettings, PathCollection periodGroupingAttributes)
		{
			this.closeKey = closeKey;
			this.closeSettings = closeSettings;
			this.periodGroupingAttributes = periodGroupingAttributes;
		}

		public bool MatchesSettings(ParameterFactory c)
		{
			// A case fits when every close setting holds the same value as the case on each
			// grouping path. Paths that are null on the case are skipped, and an empty settings
			// list always fits.
			foreach (Path path in periodGroupingAttributes)
			{
				var val = ((PlanEntity)c).GetVal(path);
				if (val != null)
					foreach (var settings in closeSettings)
						if (!object.Equals(((PlanEntity)settings).GetVal(path), val))
							return false;
			}
			return true;
		}

		public PayListSource CreatePayItem(ParameterFactory c)
		{
			var settings = closeKey.ToExpression();
			settings.Add(ConditionFactory.Equal(PayListSource.Year, new ValueExpression(c.GetMonth().GetCode())));
			settings.Add(ConditionFactory.Equal(PayListSource.Amount, new ValueExpression(c.GetYear().GetNumber())));
			settings.Add(ConditionFactory.Equal(PayListSource.Category, new ValueExpression(c.GetColumns().GetCategory().GetId())));

			var item = PayListSource.Create(true, null);
			item.SetColumns(EntityConverter.Convert<PlanColumns>(c.GetColumns(), null));
			// December rolls over to January of the next year, so month 12 of year N becomes month
			// 1 of year N+1. Other months advance by one within the same year.
			if (c.GetMonth().GetCode() == 12)
			{
				item.GetMonth().SetCode(1);
				item.GetYear().SetNumber(c.GetYear().GetNumber() + 1);
			}
			else
			{
				item.GetMonth().SetCode(c.GetMonth().GetCode() + 1);
				item.GetYear().SetNumber(c.GetYear().GetNumber());
			}

			decimal amount = 0;
			foreach (var period in closeSettings)
			{
				// The shared conditions are copied for each period, so one period's filter is not
				// carried into the next period's query.
				var conditions = new ConditionGroup(settings);
				if (!period.GetFilter().IsEmpty())
					conditions.Add(FilterConditions.FromFilter(period.GetFilter().GetId()));
				var result = new SelectQuery("FIES.PAY_LIST_ITEM", conditions) { Columns = new ColumnSelection(PayListSource.PayListItem) }.Execute();
				if (result.Count > 0)
				{
					// Sign code 0 adds the first selected amount and code 1 subtracts it. Other
					// codes, empty results and null values leave the sum unchanged.
					switch (period.GetSign().GetCode())
					{
						case 0:
							amount += (result.GetValue(0, 0) as decimal?).GetValueOrDefault();
							break;
						case 1:
							amount -= (result.GetValue(0, 0) as decimal?).GetValueOrDefault();
							break;
					}
				}
				// Source, hospital and the copied column values are overwritten on every pass, so
				// the item keeps those of the last period in the list.
				item.SetSource(EntityConverter.Convert<SourceDocument>(period.GetLinkedSource(), null));
				item.SetHospital(EntityConverter.Convert<Hospital>(period.GetLinkedMainHospital(), null));
				((PlanEntity)item).SetColumnValue(PayListSource.Day, ((PlanEntity)period).GetColumnValue(MonitoringPeriod.MHIFilterID));
				((PlanEntity)item).SetColumnValue(PayListSource.Month, ((PlanEntity)period).GetColumnValue(MonitoringPeriod.IntegratedHospitalID));
			}
			item.GetTotal().SetValue(amount);
			item.SetParameters(c);
			return item;
		}
	}
}
