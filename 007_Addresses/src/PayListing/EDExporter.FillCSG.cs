/*
 * Builds one pay list item for a reporting period by adding and subtracting values read from pay
 * list item rows. MatchesSettings compares the period with the close settings first. CreatePayItem
 * then queries once for each setting, filtering by the key and by the period's month, year and
 * organization, and dates the result one month later.
 */
using System.Collections.Generic;
using PriteTra.Expression;
using MonitoringPeriod = MonitoringPeriodClose.MonitoringPeriodCloseSettingEntity;
using ParameterFactory = FinancialMonitoringReporting.FinancialMonitoringReportingPeriodsEntity;
using PayListSource = Fies.Payments.PayListItemEntity;
using PlanEntity = EntityFactories.EntityRecord;
using PeriodKeys;

namespace PayListing
{
	internal class PayListBuilder
	{
		private readonly PeriodKey closeKey;
		private readonly List<MonitoringPeriod> closeSettings;
		private readonly ExpressionList periodGroupingAttributes;

		public PayListBuilder (PeriodKey closeKey, List<MonitoringPeriod> closeSettings, ExpressionList periodGroupingAttributes)
		{
			this.closeKey = closeKey;
			this.closeSettings = closeSettings;
			this.periodGroupingAttributes = periodGroupingAttributes;
		}

		/// <summary>
		/// Returns false when any grouping attribute that is non-null on the period differs on any
		/// setting. Null attributes are skipped, and an empty settings list matches any period.
		/// </summary>
		public bool MatchesSettings(ParameterFactory c)
		{
			foreach (Path path in periodGroupingAttributes)
			{
				var val = ((PlanEntity)c).GetFieldValue(path);
				if (val != null)
					foreach (var settings in closeSettings)
						if (!object.Equals(((PlanEntity)settings).GetFieldValue(path), val))
							return false;
			}
			return true;
		}

		public PayListSource CreatePayItem(ParameterFactory c)
		{
			// This base filter (the key plus month, year and organization) is reused by every
			// query in the loop below.
			var settings = closeKey.ToExpression();
			settings.Add(new BinaryExpression(PayListSource.MonthColumn, new ArrayValue(c.GetMonth().AsInt())));
			settings.Add(new BinaryExpression(PayListSource.YearColumn, new ArrayValue(c.GetYear().AsInt())));
			settings.Add(new BinaryExpression(PayListSource.MedicalOrganizationColumn, new ArrayValue(c.GetMo())));

			var item = PayListSource.Create(true, null);
			item.SetMedicalOrganization(c.GetMo());
			// The item falls in the month after the source period: month 12 of year Y gives month
			// 1 of Y+1, and month 5 gives month 6 of the same year.
			if (c.GetMonth().AsInt() == 12)
			{
				item.GetMonth().SetValue(1);
				item.GetYear().SetValue(c.GetYear().AsInt() + 1);
			}
			else
			{
				item.GetMonth().SetValue(c.GetMonth().AsInt() + 1);
				item.GetYear().SetValue(c.GetYear().AsInt());
			}

			decimal amount = 0;
			foreach (var period in closeSettings)
			{
				var conditions = new DependencyBuilder(settings);
				if (!period.PayListItemsFilterLexeme().IsEmpty())
					conditions.Add(LexemFactory.Parse(period.PayListItemsFilterLexeme().GetText()));
				var result = new DataRequest("FIES.PAY_LIST_ITEM", conditions) { Fields = new ExpressionList { PayListSource.ValueColumn } }.Execute();
				if (result.Count > 0)
				{
					// Type 0 adds and type 1 subtracts the first field of the first row, with a
					// null or non-decimal value counting as 0. Any other type leaves the amount
					// unchanged.
					switch (period.MathOperationType().AsInt())
					{
						case 0:
							amount += (result[0][0] as decimal?).GetValueOrDefault();
							break;
						case 1:
							amount -= (result[0][0] as decimal?).GetValueOrDefault();
							break;
					}
				}
				// These fields are overwritten on each pass, so the last setting's values remain.
				// With no settings they stay unset and the amount is 0.
				item.SetKosgu(period.Kosgu());
				item.SetMedicalTerms(period.MedicalTerms());
				((PlanEntity)item).SetFieldValue(PayListSource.ItemTypeColumn, ((PlanEntity)period).GetFieldValue(MonitoringPeriod.ItemTypeKey));
				((PlanEntity)item).SetFieldValue(PayListSource.PaymentSourceColumn, ((PlanEntity)period).GetFieldValue(MonitoringPeriod.PaymentSourceKey));
			}
			item.GetValue().SetValue(amount);
			item.SetSourceReportingPeriod(c);
			return item;
		}
	}
}
