using System;
using System.Linq;
using AddressModel;
using Caldanix.Bank;
using CALDANIX.Entities;
using CityModel;
using DataAccess;
using EntityFactories;
using FinancialMonitoringReporting;
using PlanParameters;
using PlanRequests;
using Staffing.WorkerHolidays;
using Staffing.Workers;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The record rules: defaults, validation, computed columns, colours and commands.
    /// </summary>
    public class FiesRuleTests : IClassFixture<FiesDatabase>
    {
        static T Create<T>(string dataName, bool defaults = true) where T : EntityRecord
        {
            return (T)DataContext.Current.Create(dataName, defaults);
        }

        static string[] Commands(EntityRecord record, Contexts.CommandContext context, string kind = "Form")
        {
            var commands = new Commands.CommandBuilder();
            record.DefineCommands(commands, record, kind, context);
            return commands.Select(c => c.Name).ToArray();
        }

        [Fact]
        public void NewRecordsGetTheirDefaults()
        {
            DateTime before = DateTime.Now;
            var kosgu = Create<KosguEntity>("CALDANIX.KOSGU");
            Assert.InRange(kosgu.EditDate.Value.Value, before, DateTime.Now);
            Assert.Null(Create<KosguEntity>("CALDANIX.KOSGU", false).EditDate.Value);
            var period = Create<FinancialMonitoringReportingPeriodsEntity>("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS");
            Assert.Equal(0, period.GetStatus().Value);
        }

        [Fact]
        public void ValidationRulesBlockTheSaveUntilTheyHold()
        {
            var holiday = Create<WorkerHolidayEntity>("CALDANIX.WORKER_HOLIDAY");
            holiday.BeginDate.SetValue(new DateTime(2025, 7, 10));
            holiday.EndDate.SetValue(new DateTime(2025, 7, 9));
            var failure = Assert.Throws<ValidationFailedException>(() => DataContext.Current.Save(holiday));
            Assert.Equal(new[] { "BeginDate", "EndDate" }, failure.Rules.Select(r => r.Field));
            holiday.EndDate.SetValue(new DateTime(2025, 7, 10));
            DataContext.Current.Save(holiday);
            Assert.NotNull(DataContext.Current.Find("CALDANIX.WORKER_HOLIDAY", holiday.PrimaryKey));

            var parameter = Create<ParameterDefinition>("CALDANIX.PLAN_PARAMETER");
            Assert.Equal(new[] { "ParameterType" }, parameter.CheckRules(null).Select(r => r.Field));
            parameter.GetParameterType().SetValue(2);
            Assert.Equal(new[] { "ParameterLexem" }, parameter.CheckRules(null).Select(r => r.Field));
            parameter.GetParameterLexemValue().SetValue("Value * 2");
            Assert.Empty(parameter.CheckRules(null));
        }

        [Fact]
        public void ComputedColumnsFollowTheirParts()
        {
            var city = Create<CityEntity>("CALDANIX.CITY");
            city.Name.SetValue("Казань");
            city.CityType.SetValue("г");
            city.ZipCode.SetValue("420000");
            var street = Create<Address.Streets.Street>("CALDANIX.STREET");
            street.StreetName().SetValue("Баумана");
            street.StreetType().SetValue("ул");
            var address = Create<AddressEntity>("CALDANIX.ADDRESS");
            address.City = city;
            address.Street = street;
            address.House.SetValue("5");
            address.Flat.SetValue("12");
            Assert.Equal("420000, г.Казань, ул.Баумана, д.5, кв.12", address.GetFields()[AddressEntity.AddressKey].Value);
            address.ZipCode.SetValue("420111");
            DataContext.Current.Save(city);
            DataContext.Current.Save(street);
            DataContext.Current.Save(address);
            var stored = new DataRequest("CALDANIX.ADDRESS", new BinaryExpression(AddressEntity.AddressIdKey, new ArrayValue(address.PrimaryKey)));
            stored.Fields.Add(AddressEntity.AddressKey);
            Assert.Equal("420111, г.Казань, ул.Баумана, д.5, кв.12", stored.Execute().Single()[0]);
        }

        [Fact]
        public void ColoursAndCommandsFollowTheRecordState()
        {
            var holiday = Create<WorkerHolidayEntity>("CALDANIX.WORKER_HOLIDAY");
            Assert.Equal("RED", holiday.GetDisplayColor("COLOR_TYPE", null));
            holiday.Worker = Create<WorkerEntity>("CALDANIX.WORKER");
            Assert.Null(holiday.GetDisplayColor("COLOR_TYPE", null));

            var request = Create<PlanRequestEntity>("CALDANIX.PLAN_REQUEST", false);
            request.YearStatus().SetValue(4);
            Assert.Equal("RED", request.GetDisplayColor("COLOR_TYPE", null));
            request.YearStatus().SetValue(5);
            request.PeriodStatus().SetValue(5);
            Assert.Equal("GREEN", request.GetDisplayColor("COLOR_TYPE", null));
            Assert.Contains("NextRoutePoint", Commands(request, Contexts.CommandContext.FormToolbar));

            Assert.Empty(Commands(Create<BankEntity>("CALDANIX.BANK"), Contexts.CommandContext.FormToolbar));

            SessionProvider.Instance.CurrentUser = null;
            var period = Create<FinancialMonitoringReportingPeriodsEntity>("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS");
            Assert.Equal(new[] { "Edit", "Закрыть отчётный период", "Подтвердить закрытие периода", "Отклонить закрытие периода", "Открыть отчётный период" },
                Commands(period, Contexts.CommandContext.FormToolbar));
            Assert.Equal(new[] { "Edit", "Закрыть отчётный период" }, Commands(period, Contexts.CommandContext.GridPopup));
        }
    }
}
