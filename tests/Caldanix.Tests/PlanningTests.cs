using System;
using System.Collections.Generic;
using System.Linq;
using Caldanix.Planning2;
using CommissionCalculation;
using CompositeKeys;
using CompositeKeys.Lenient;
using DataAccess;
using EntityFactories;
using FiesPlanItems;
using FinancePlan.Items;
using FinancePlan.ItemTariffs;
using Fies.Planning;
using Fies.PlanPeriods;
using InsurerRegistry;
using PercentRoundingRates;
using PlanParameters;
using PlanValues;
using PlanValueSmos;
using RoundingRates;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The planning maths, commission and rounding, and composite keys.
    /// </summary>
    public class PlanningTests : IClassFixture<FiesDatabase>
    {
        static T Create<T>(string dataName) where T : EntityRecord
        {
            return (T)DataContext.Current.Create(dataName, true);
        }

        [Fact]
        public void DistributeAmountSpreadsTheRoundingCarry()
        {
            var values = new decimal[3];
            Assert.True(PeriodCache.DistributeAmount(10m, values));
            Assert.Equal(new[] { 3m, 4m, 3m }, values);
            Assert.True(PeriodCache.DistributeAmount(1m, values, new[] { 1m, 0m, 1m }, 1));
            Assert.Equal(new[] { 0.5m, 0m, 0.5m }, values);
            Assert.False(PeriodCache.DistributeAmount(5m, values, new[] { 0m, 0m, 0m }));
            Assert.Throws<ArgumentOutOfRangeException>(() => PeriodCache.DistributeAmount(5m, values, new[] { 1m }));
        }

        [Fact]
        public void PlanItemValuesAreAllocatedToInsurersOnRecords()
        {
            var period = Create<PlanContext>("FIES.PLAN_PERIOD");
            period.Year.SetValue(DateTime.Now.Year + 1);
            var plan = Create<ItemNames>("CALDANIX.PLAN");
            plan.SetPlanPeriod(period);
            var item = Create<PathSegments>("CALDANIX.PLAN_ITEM");
            item.GetFields()[PathSegments.PlanColumn].SetValue(plan);
            var parameter = Create<ParameterDefinition>("CALDANIX.PLAN_PARAMETER");
            parameter.GetParameterType().SetValue(1);
            parameter.GetRoundSettings().SetValue("0");
            var value = (PlanValue)item.PlanValues.AddNew();
            value.SetPlanParameter(parameter);
            value.SetPlanItemMonthValues((MonthValues.PlanItemMonthValues)DataContext.Current.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
            value.GetPlanItemMonthValues().GetFields()["January"].SetValue(100m);
            var first = Create<InsuranceOrgRef>("FIES.SMO");
            var second = Create<InsuranceOrgRef>("FIES.SMO");
            var amounts = new Dictionary<CompositeKey, decimal[]>
            {
                { new CompositeKey(new object[] { first }), Enumerable.Repeat(30m, 12).ToArray() },
                { new CompositeKey(new object[] { second }), Enumerable.Repeat(50m, 12).ToArray() },
            };

            PeriodCache.AllocatePlanItemValues(item, amounts, true);

            Dictionary<InsuranceOrgRef, decimal?> january = value.GetPlanValueSmos().OfType<PlanValueSmo>()
                .ToDictionary(s => s.GetSmo(), s => (decimal?)s.GetPlanItemMonthValuesSmo().GetFieldValue(new Schema.FieldDescriptor("January")));
            Assert.Equal(2, january.Count);
            Assert.Equal(100m, january.Values.Sum());
            Assert.Equal(47m, january[first]);
            Assert.Equal(53m, january[second]);
            Assert.All(value.GetPlanValueSmos().OfType<PlanValueSmo>(), s => Assert.Equal(0m, s.GetPlanItemMonthValuesSmo().GetFieldValue(new Schema.FieldDescriptor("March"))));

            DataContext.Current.Save(period);
            DataContext.Current.Save(plan);
            DataContext.Current.Save(parameter);
            DataContext.Current.Save(first);
            DataContext.Current.Save(second);
            foreach (PlanValueSmo share in value.GetPlanValueSmos())
                DataContext.Current.Save(share.GetPlanItemMonthValuesSmo());
            DataContext.Current.Save(value.GetPlanItemMonthValues());
            DataContext.Current.Save(item);
            var stored = (PathSegments)DataContext.Current.Find("CALDANIX.PLAN_ITEM", item.PrimaryKey);
            Assert.Equal(2, ((PlanValue)stored.PlanValues.Single()).GetPlanValueSmos().Count);
        }

        [Fact]
        public void CommissionAppliesRoundingRulesAndRates()
        {
            Assert.Equal(10.01m, CommissionCalculator.ApplyRoundingRules(10.005m, new[] { new RoundingRule(1m, 2) }));
            Assert.Equal(45000m, CommissionCalculator.CalculateCommission(1000m, 50m, new List<RoundingRule> { new PercentRoundingRule(0.5m, 2, 20m) }));
            Assert.Equal(0m, CommissionCalculator.CalculateCommission(1000m, null, new List<RoundingRule>()));

            var item = Create<CommissionItem>("FIES.TP_FIN_ITEM");
            Assert.Equal(1m, CommissionCalculator.FindRateValue(item, null));
            item.CoefValue().SetValue(1.2m);
            Assert.Equal(1.2m, CommissionCalculator.FindRateValue(item, null));
            var tariff = (CommissionAmount)item.TpFinItemTarifs().AddNew();
            Assert.Null(CommissionCalculator.FindRateValue(item, null));
            Assert.Equal(1m, CommissionCalculator.FindRateValue(item, tariff));
            tariff.Coeff().SetValue(0.8m);
            Assert.Equal(0.8m, CommissionCalculator.FindRateValue(item, tariff));
        }

        [Fact]
        public void CompositeKeysCompareByValueAndLenientlySkipNulls()
        {
            var key = new CompositeKey(new object[] { "A", 1, null, "x" });
            Assert.Equal(key, new CompositeKey(new object[] { "A", 1, null, "y" }));
            Assert.NotEqual(new LenientCompositeKey(key), new LenientCompositeKey(new object[] { "A", 1, null, "y" }));
            Assert.Equal(new LenientCompositeKey(key), new LenientCompositeKey(new object[] { "A", 1, null, "x" }));
            Assert.NotEqual(key, new CompositeKey(new object[] { "A", 2, null, "x" }));
            Assert.NotEqual(key, new CompositeKey(new object[] { "A", 1, null }));
            var lookup = new Dictionary<CompositeKey, int> { { new CompositeKey(new object[] { "B", 2 }), 7 } };
            Assert.Equal(7, lookup[new CompositeKey(new object[] { "B", 2 })]);
            // A key equal to another is found under it, also where they differ past their shared null.
            lookup.Add(key, 3);
            Assert.Equal(3, lookup[new CompositeKey(new object[] { "A", 1, null, "y" })]);
        }
    }
}
