using System;
using System.Collections.Generic;
using System.Linq;
using CALDANIX.Entities;
using DataAccess;
using EntityFactories;
using InsurerRegistry;
using PlanParameters;
using PlanValues;
using PlanValueSmos;
using PriteTra.Expression;
using Schema;
using Xunit;

namespace Caldanix.Tests
{
    public class FiesRecordTests : IClassFixture<FiesDatabase>
    {
        static T Create<T>(string dataName) where T : EntityRecord
        {
            return (T)DataContext.Current.Create(dataName, true);
        }

        static InsuranceOrgRef Smo(string ogrn)
        {
            var smo = Create<InsuranceOrgRef>("FIES.SMO");
            smo.Ogrn().SetValue(ogrn);
            DataContext.Current.Save(smo);
            return smo;
        }

        [Fact]
        public void RecordsAreSavedAndReadBackWithReferencesAndChildSets()
        {
            var group = Create<KosguGroupEntity>("CALDANIX.KOSGU_GROUP");
            group.GetFields()["Name"].SetValue("Оплата труда");
            var kosgu = Create<KosguEntity>("CALDANIX.KOSGU");
            kosgu.GetFields()[KosguEntity.KosguCodeColumn].SetValue("211");
            kosgu.KosguGroup = group;
            DataContext.Current.Save(group);
            DataContext.Current.Save(kosgu);

            var parameter = Create<ParameterDefinition>("CALDANIX.PLAN_PARAMETER");
            parameter.GetParameterType().SetValue(1);
            DataContext.Current.Save(parameter);
            var value = Create<PlanValue>("FIES.PLAN_VALUE");
            value.SetPlanParameter(parameter);
            var share = (PlanValueSmo)value.GetPlanValueSmos().AddNew();
            share.SetSmo(Smo("1027700000001"));
            share.GetValue().SetValue(12.5m);
            DataContext.Current.Save(value);

            var kosguBack = KosguEntity.GetInstanceFrom(kosgu.PrimaryKey);
            Assert.Equal("211", kosguBack.GetFields()[KosguEntity.KosguCodeColumn].Value);
            Assert.Equal("Оплата труда", kosguBack.KosguGroup.GetFields()["Name"].Value);
            Assert.False(kosguBack.IsNew);

            var valueBack = (PlanValue)DataContext.Current.Find("FIES.PLAN_VALUE", value.PrimaryKey);
            Assert.Equal(parameter, valueBack.GetPlanParameter());
            Assert.Equal(0m, valueBack.GetValue().Value);
            PlanValueSmo shareBack = valueBack.GetPlanValueSmos().OfType<PlanValueSmo>().Single();
            Assert.Equal(12.5m, shareBack.GetValue().Value);
            Assert.Equal("1027700000001", shareBack.GetSmo().Ogrn().GetText());

            valueBack.GetPlanValueSmos().Remove(shareBack);
            DataContext.Current.Save(valueBack);
            Assert.Empty(((PlanValue)DataContext.Current.Find("FIES.PLAN_VALUE", value.PrimaryKey)).GetPlanValueSmos());
            DataContext.Current.Delete(kosguBack);
            Assert.Null(DataContext.Current.Find("CALDANIX.KOSGU", kosgu.PrimaryKey));
        }

        [Fact]
        public void QueriesFilterThroughLinksAndSetsSortAndLimit()
        {
            var first = Smo("1111111111111");
            var second = Smo("2222222222222");
            foreach (var pair in new[] { Tuple.Create(first, 3m), Tuple.Create(first, 7m), Tuple.Create(second, 5m) })
            {
                var value = Create<PlanValue>("FIES.PLAN_VALUE");
                value.GetValue().SetValue(pair.Item2 * 10);
                var share = (PlanValueSmo)value.GetPlanValueSmos().AddNew();
                share.SetSmo(pair.Item1);
                share.GetValue().SetValue(pair.Item2);
                DataContext.Current.Save(value);
            }

            var byOgrn = new DataQuery("FIES.PLAN_VALUE_SMO", new BinaryExpression(new Path(PlanValueSmo.SmoColumn, InsuranceOrgRef.OgrnKey), new ArrayValue("1111111111111")));
            byOgrn.SortBy(PlanValueSmo.ValueColumn, true);
            Assert.Equal(new decimal?[] { 7m, 3m }, byOgrn.Execute().Cast<PlanValueSmo>().Select(s => s.GetValue().Value));
            byOgrn.Top = 1;
            Assert.Single(byOgrn.Execute());

            var throughSet = new DataQuery("FIES.PLAN_VALUE", new BinaryExpression(new Path(PlanValue.PlanValueSmosColumn, PlanValueSmo.SmoColumn), new ItemReference(second, null)));
            Assert.Equal(50m, throughSet.Execute().Cast<PlanValue>().Single().GetValue().Value);

            var either = new DependencyBuilder(QueryOperator.Or);
            either.Add(new BinaryExpression(PlanValueSmo.ValueColumn, new ArrayValue(3m)));
            either.Add(new BinaryExpression(PlanValueSmo.ValueColumn, new ArrayValue(new[] { 5m, 99m }), OperatorKind.In));
            var request = new DataRequest("FIES.PLAN_VALUE_SMO", either) { IsolationLevel = System.Data.IsolationLevel.Snapshot };
            request.Fields.Add(new Path(PlanValueSmo.SmoColumn, InsuranceOrgRef.OgrnKey));
            request.AddSort(PlanValueSmo.ValueColumn, false);
            Assert.Equal(new object[] { "1111111111111", "2222222222222" }, request.Execute().Select(row => row[0]));
        }
    }
}
