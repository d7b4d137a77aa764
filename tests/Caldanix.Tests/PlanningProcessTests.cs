using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntityFactories;
using FiesPlanItems;
using Fies.PlanPeriods;
using InsurerRegistry;
using MonthValues;
using PlanParameters;
using PlanRequests;
using PlanValues;
using PlanValueSmos;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The planning processes on the running server (SMO negotiation, correction requests
    /// from a meeting protocol, plan recalculation), sent as the client sends them.
    /// </summary>
    public class PlanningProcessTests : IClassFixture<RunningServer>, IDisposable
    {
        static readonly string[] Months = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };
        readonly RunningServer server;
        readonly IDataProvider remote;
        readonly DataContext context;

        public PlanningProcessTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            remote = (IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem"));
            context = new DataContext(remote);
            // As on a client: the records' rules read through the server.
            DataContext.Current = context;
            // The periods of the year (a section per month column, numbered 1 to 12), as the server's database holds them.
            if (remote.Execute(new DataRequest("FIES.PERIOD_SECTION", null) { Fields = new ExpressionList(new[] { new Schema.FieldDescriptor("PeriodAlias") }) }).Count == 0)
                for (int month = 1; month <= 12; month++)
                    Saved("FIES.PERIOD_SECTION", "PeriodAlias", Months[month - 1], "Periods", month, "Name", Months[month - 1], "DateBegin", new DateTime(2000, 1, 1));
        }

        public void Dispose()
        {
            DataContext.Current = null;
        }

        T Create<T>(string dataName) where T : EntityRecord
        {
            return (T)context.Create(dataName, true);
        }

        /// <summary>The month column of today (the period the SMO values are checked for).</summary>
        static string ThisMonth
        {
            get { return Months[DateTime.Now.Month - 1]; }
        }

        static void SetMonths(EntityRecord values, decimal thisMonth)
        {
            foreach (string month in Months)
                values.SetFieldValue(new Schema.FieldDescriptor(month), month == ThisMonth ? thisMonth : 0m);
        }

        EntityRecord Saved(string dataName, params object[] fieldsAndValues)
        {
            return context.Saved(dataName, true, fieldsAndValues);
        }

        /// <summary>The fields of the stored rows whose link field holds the record's key.</summary>
        List<object[]> Rows(string dataName, string link, EntityRecord owner, params string[] fields)
        {
            var request = new DataRequest(dataName, new BinaryExpression(new Schema.FieldDescriptor(link), new ArrayValue(owner.PrimaryKey)));
            foreach (string field in fields)
                request.Fields.Add(new Schema.FieldDescriptor(field));
            return remote.Execute(request);
        }

        /// <summary>A saved plan request with plan items (one unless told) whose one value each (100 this month) is shared by two insurers (40 and the second share); value is the first item's.</summary>
        PlanRequestEntity SavedRequest(decimal secondShare, out InsuranceOrgRef first, out InsuranceOrgRef second, out PlanValue value, int items = 1)
        {
            var period = Create<PlanContext>("FIES.PLAN_PERIOD");
            period.Year.SetValue(DateTime.Now.Year);
            context.Save(period);
            var parameter = Create<ParameterDefinition>("FIES.PLAN_PARAMETER");
            parameter.GetParameterType().SetValue(1);
            parameter.GetName().SetValue("Посещения");
            context.Save(parameter);
            first = (InsuranceOrgRef)Saved("FIES.SMO", "OGRN", Guid.NewGuid().ToString("N"), "SMOCOD", "1" + Guid.NewGuid().ToString("N").Substring(0, 4), "NAM_SMOK", "СМО 1", "IsActive", true);
            second = (InsuranceOrgRef)Saved("FIES.SMO", "OGRN", Guid.NewGuid().ToString("N"), "SMOCOD", "2" + Guid.NewGuid().ToString("N").Substring(0, 4), "NAM_SMOK", "СМО 2", "IsActive", true);

            EntityRecord mo = Saved("FIES.MO", "NAM_MOP", "Поликлиника 1", "NAM_MOK", "Поликлиника 1", "MoCode", "101");
            var request = Create<PlanRequestEntity>("FIES.PLAN_REQUEST");
            request.SetPlanPeriod(period);
            request.SetMo((Fies.Organizations.AccountInfo)mo);
            request.SetFieldValue(new Schema.FieldDescriptor("DocumentDate"), DateTime.Today.AddDays(-1));
            context.Save(request);
            value = null;
            for (int i = 0; i < items; i++)
            {
                var item = Create<PathSegments>("FIES.PLAN_ITEM");
                item.GetFields()[PathSegments.PlanColumn].SetValue(request);
                var itemValue = (PlanValue)item.PlanValues.AddNew();
                itemValue.SetPlanParameter(parameter);
                itemValue.GetValue().SetValue(100m);
                var year = (PlanItemMonthValues)context.Create("FIES.PLAN_ITEM_MONTH_VALUES", true);
                SetMonths(year, 100m);
                context.Save(year);
                itemValue.SetPlanItemMonthValues(year);
                foreach (var share in new[] { Tuple.Create(first, 40m), Tuple.Create(second, secondShare) })
                {
                    var smoValue = (PlanValueSmo)itemValue.GetPlanValueSmos().AddNew();
                    smoValue.SetSmo(share.Item1);
                    var months = (MonthValueSmos.PlanItemMonthValues)context.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true);
                    SetMonths(months, share.Item2);
                    context.Save(months);
                    smoValue.SetPlanItemMonthValuesSmo(months);
                }
                context.Save(item);
                value = value ?? itemValue;
            }
            return (PlanRequestEntity)context.Find("FIES.PLAN_REQUEST", request.PrimaryKey);
        }

        [Fact]
        public void SmoNegotiationRowsAreCreatedAndSent()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(60m, out first, out second, out value, 2);

            var create = new Process("PlanValueSmoNegotiationCreateProcess", request);
            create.SetParameterValue("SmoListParameter", new List<EntityRecord> { first, second });
            create.Run();

            List<object[]> statuses = Rows("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request, "SmoPlanRequestStatusID", "Smo", "Status");
            Assert.Equal(new[] { first.PrimaryKey, second.PrimaryKey }.OrderBy(k => k), statuses.Select(r => r[1]).OrderBy(k => k));
            // One item share per plan item and insurer.
            List<object> items = Rows("FIES.PLAN_ITEM", "Plan", request, "PlanItemID").Select(r => r[0]).OrderBy(k => k).ToList();
            Assert.Equal(2, items.Count);
            foreach (object[] status in statuses)
                Assert.Equal(items, Rows("FIES.PLAN_ITEM_SMO", "SmoPlanRequestStatus", context.Find("FIES.SMO_PLAN_REQUEST_STATUS", status[0]), "PlanItem").Select(r => r[0]).OrderBy(k => k));
            List<object[]> itemSmos = Rows("FIES.PLAN_ITEM_SMO", "PlanItem", value.GetPlanItem(), "PlanItemSmoID", "SmoPlanRequestStatus");
            Assert.Equal(statuses.Select(r => r[0]).OrderBy(k => k), itemSmos.Select(r => r[1]).OrderBy(k => k));
            List<object[]> shares = Rows("FIES.PLAN_VALUE_SMO", "PlanValue", value, "PlanItemSmo");
            Assert.Equal(itemSmos.Select(r => r[0]).OrderBy(k => k), shares.Select(r => r[0]).OrderBy(k => k));

            // Run again, create adds nothing; send marks the insurers' entries as sent (status 1).
            create.Run();
            Assert.Equal(2, Rows("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request, "Smo").Count);
            request = (PlanRequestEntity)context.Find("FIES.PLAN_REQUEST", request.PrimaryKey);
            var send = new Process("PlanValueSmoNegotiationSendProcess", request);
            send.SetParameterValue("SmoListParameter", request.SmoPlanRequestStatuses());
            send.Run();
            Assert.All(Rows("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request, "Status"), r => Assert.Equal(1, Convert.ToInt32(r[0])));
        }

        /// <summary>A saved meeting protocol on the request's organisation (number 7, today) deciding the value of the plan value's parameter for the year, or for the month named.</summary>
        EntityRecord SavedProtocol(PlanRequestEntity request, PlanValue value, decimal decided, string month = null)
        {
            // Without the defaults hook (it reads the client's program settings holder).
            EntityRecord protocol = context.Create("FIES.MEETING_PROTOCOL_ON_MO", false);
            protocol.SetFieldValue(new Schema.FieldDescriptor("PlanPeriod"), request.GetPlanPeriod());
            protocol.SetFieldValue(new Schema.FieldDescriptor("MeetingDate"), DateTime.Today);
            protocol.SetFieldValue(new Schema.FieldDescriptor("ProtocolNumber"), "7");
            protocol.SetFieldValue(new Schema.FieldDescriptor("IsApply"), true);
            EntityRecord mo = ((PlanValueSmoSet)protocol.GetFields()["MoInProtocols"]).AddNew();
            mo.SetFieldValue(new Schema.FieldDescriptor("Mo"), request.GetMo());
            EntityRecord resolve = ((PlanValueSmoSet)mo.GetFields()["MeetingResolves"]).AddNew();
            resolve.SetFieldValue(new Schema.FieldDescriptor("PlanParameter"), value.GetPlanParameter());
            resolve.SetFieldValue(new Schema.FieldDescriptor("Value"), decided);
            if (month != null)
                resolve.SetFieldValue(new Schema.FieldDescriptor("PeriodSection"), context.Find("FIES.PERIOD_SECTION",
                    server.Rows("select \"PeriodSectionID\" from \"FIES\".\"PERIOD_SECTION\" where \"PeriodAlias\" = @p0", month).First()[0]));
            context.Save(protocol);
            return protocol;
        }

        [Fact]
        public void AMeetingProtocolOnOrganisationsGivesACorrectionRequestWithTheDecidedValues()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(60m, out first, out second, out value);
            // The meeting decides 150 for the year instead of the 100 requested.
            EntityRecord protocol = SavedProtocol(request, value, 150m);

            new Process("CreateCorrectRequestsFromServer", context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey)).Run();

            object correction = Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest").Single()[0];
            EntityRecord stored = context.Find("FIES.PLAN_REQUEST_CORRECT", correction);
            Assert.Equal(1, Convert.ToInt32(stored.GetFieldValue(new Schema.FieldDescriptor("CorrectionType"))));
            Assert.Equal("Корректирующая заявка по результатам протокола №7 от " + DateTime.Today.ToString("dd.MM.yyyy"), stored.GetFieldValue(new Schema.FieldDescriptor("Comment")));
            EntityRecord item = ((PlanValueSmoSet)stored.GetFields()["PlanItems"]).Single();
            Assert.Equal(2, Convert.ToInt32(item.GetFieldValue(new Schema.FieldDescriptor("Status"))));
            Assert.Equal(150m, ((PlanValueSmoSet)item.GetFields()["PlanValues"]).Single().GetFieldValue(new Schema.FieldDescriptor("Value")));
            Assert.Equal(100m, context.Find("FIES.PLAN_VALUE", value.PrimaryKey).GetFieldValue(new Schema.FieldDescriptor("Value")));

            // A decision for this month (the whole of the value lies in it) gives the year's value the month's new sum.
            request = SavedRequest(60m, out first, out second, out value);
            protocol = SavedProtocol(request, value, 150m, ThisMonth);
            new Process("CreateCorrectRequestsFromServer", context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey)).Run();
            correction = Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest").Single()[0];
            item = ((PlanValueSmoSet)context.Find("FIES.PLAN_REQUEST_CORRECT", correction).GetFields()["PlanItems"]).Single();
            Assert.Equal(150m, ((PlanValueSmoSet)item.GetFields()["PlanValues"]).Single().GetFieldValue(new Schema.FieldDescriptor("Value")));
        }

        [Fact]
        public void AProtocolNotAppliedBuildsNoRequestAndARerunMayNotDeleteTheRequestsOfAnotherOrganisation()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(60m, out first, out second, out value);
            EntityRecord protocol = SavedProtocol(request, value, 150m);
            EntityRecord stored = context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey);
            stored.SetFieldValue(new Schema.FieldDescriptor("IsApply"), false);
            context.Save(stored);
            new Process("CreateCorrectRequestsFromServer", context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey)).Run();
            Assert.Empty(Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest"));

            stored = context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey);
            stored.SetFieldValue(new Schema.FieldDescriptor("IsApply"), true);
            context.Save(stored);
            new Process("CreateCorrectRequestsFromServer", context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey)).Run();
            object built = Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest").Single()[0];

            // A rerun deletes the requests built before; they are past editing (status 5), and
            // nobody of their organisation runs it.
            var rerun = new Process("CreateCorrectRequestsFromServer", context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey));
            var refused = Assert.Throws<Exception>(() => rerun.Run());
            Assert.Equal("Заявку можно удалять только на стадии редактирования или вы должны быть пользователем организации - автора!", refused.Message);
            Assert.Equal(built, Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest").Single()[0]);
            Assert.NotNull(context.Find("FIES.PLAN_REQUEST_CORRECT", built));
        }

        [Fact]
        public void ACorrectionRequestsItemsCarryTheSectionValuesOfThePlanItems()
        {
            // The server reads the plan sections once: they are saved on a server of their own
            // before its first read, and this class's helpers work on it.
            using (var own = new RunningServer())
            using (var tests = new PlanningProcessTests(own))
            {
                string[] aliases = { "MedicalTerms", "MedicalType", "Profile" };
                for (int i = 0; i < aliases.Length; i++)
                    tests.Saved("FIES.PLAN_SECTION", "Name", aliases[i], "SectionAlias", aliases[i], "SectionLevel", i + 1, "SectionDependType", 0);
                EntityRecord[] sections = { tests.Saved("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Дневной стационар"),
                    tests.Saved("FIES.V008_MEDICAL_TYPE", "VMPNAME", "Специализированная"), tests.Saved("FIES.V002_PROFILE", "PRNAME", "Кардиология") };
                InsuranceOrgRef first, second;
                PlanValue value;
                PlanRequestEntity request = tests.SavedRequest(60m, out first, out second, out value);
                EntityRecord item = tests.context.Find("FIES.PLAN_ITEM", value.GetPlanItem().PrimaryKey);
                for (int i = 0; i < aliases.Length; i++)
                    item.SetFieldValue(new Schema.FieldDescriptor(aliases[i]), sections[i]);
                tests.context.Save(item);
                EntityRecord protocol = tests.SavedProtocol(request, value, 150m);

                new Process("CreateCorrectRequestsFromServer", tests.context.Find("FIES.MEETING_PROTOCOL_ON_MO", protocol.PrimaryKey)).Run();

                object correction = tests.Rows("FIES.PROTOCOL_REQUEST_RESULT", "MeetingProtocol", protocol, "PlanRequest").Single()[0];
                Assert.Contains(sections.Select(s => s.PrimaryKey).ToArray(), tests.Rows("FIES.PLAN_ITEM", "Plan", tests.context.Find("FIES.PLAN_REQUEST", correction), aliases));
            }
        }

        [Fact]
        public void PlanItemValuesAreRebuiltForTheActiveParameters()
        {
            EntityRecord period = Saved("FIES.PLAN_PERIOD", "Year", DateTime.Now.Year);
            EntityRecord mo = Saved("FIES.MO", "NAM_MOP", "Поликлиника 2", "NAM_MOK", "Поликлиника 2", "MoCode", "102");
            EntityRecord retired = Saved("FIES.PLAN_PARAMETER", "Name", "Койко-дни", "ParameterType", 1, "IsActive", false);
            EntityRecord active = Saved("FIES.PLAN_PARAMETER", "Name", "Обращения", "ParameterType", 1, "IsActive", true, "IsMonthSplit", true, "EditMonthInProtocol", false);
            EntityRecord added = Saved("FIES.PLAN_PARAMETER", "Name", "Вызовы", "ParameterType", 1, "IsActive", true, "IsMonthSplit", true, "EditMonthInProtocol", false);
            EntityRecord request = Saved("FIES.PLAN_REQUEST", "PlanPeriod", period, "Mo", mo, "DocumentDate", DateTime.Today);
            EntityRecord item = Saved("FIES.PLAN_ITEM", "Plan", request);
            Saved("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", retired, "Value", 5m);
            // A value of the active parameter with no month values yet.
            Saved("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", active, "Value", 100m);
            // The insurers' coefficients for the organisation: 60 and 40 percent a month.
            EntityRecord group = context.Create("FIES.SMO_COEF_GROUP", true);
            group.SetFieldValue(new Schema.FieldDescriptor("DateStart"), DateTime.Today.AddYears(-1));
            group.SetFieldValue(new Schema.FieldDescriptor("Mo"), mo);
            group.SetFieldValue(new Schema.FieldDescriptor("PlanPeriod"), period);
            foreach (decimal percent in new[] { 60m, 40m })
            {
                EntityRecord coefficients = ((PlanValueSmoSet)group.GetFields()["SmoCoefMonthValues"]).AddNew();
                foreach (string month in Months)
                    coefficients.SetFieldValue(new Schema.FieldDescriptor(month), percent);
                coefficients.SetFieldValue(new Schema.FieldDescriptor("Smo"), Saved("FIES.SMO", "OGRN", Guid.NewGuid().ToString("N"), "SMOCOD", Guid.NewGuid().ToString("N").Substring(0, 5), "NAM_SMOK", "СМО " + percent, "IsActive", true));
            }
            context.Save(group);

            var recalculate = new Process("RecalculatePlanItemValuesProcess");
            recalculate.SetParameterValue("UIListActiveFilter", new BinaryExpression(new Schema.FieldDescriptor("PlanID"), new ArrayValue(request.PrimaryKey)));
            recalculate.Run();

            // A value per active parameter, its months as DistributeAmount spreads its value, and
            // a share of this month's value for each insurer, in its month row.
            List<object[]> rebuilt = Rows("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", "PlanItemMonthValues", "Value", "PlanValueID");
            Assert.Equal(new[] { active.PrimaryKey, added.PrimaryKey }.OrderBy(k => k), rebuilt.Select(r => r[0]).OrderBy(k => k));
            foreach (object[] value in rebuilt)
            {
                var expected = new decimal[12];
                Fies.Planning.PeriodCache.DistributeAmount(Convert.ToDecimal(value[2] ?? 0m), expected, null, 0);
                EntityRecord months = context.Find("FIES.PLAN_ITEM_MONTH_VALUES", value[1]);
                Assert.Equal(expected, Months.Select(m => Convert.ToDecimal(months.GetFieldValue(new Schema.FieldDescriptor(m)))));
                List<object[]> shares = Rows("FIES.PLAN_VALUE_SMO", "PlanValue", context.Find("FIES.PLAN_VALUE", value[3]), "PlanItemMonthValuesSmo");
                Assert.Equal(2, shares.Count);
                Assert.All(shares, r => Assert.NotNull(context.Find("FIES.PLAN_ITEM_MONTH_VALUES_SMO", r[0]).GetFieldValue(new Schema.FieldDescriptor(ThisMonth))));
            }
        }

        [Fact]
        public void ARequestThatCannotBeRecalculatedStopsTheRecalculationWithItsNumber()
        {
            // Neither dated nor of a plan period: its start date is not known.
            EntityRecord request = Saved("FIES.PLAN_REQUEST", "Mo", Saved("FIES.MO", "NAM_MOP", "Поликлиника 3", "NAM_MOK", "Поликлиника 3", "MoCode", "103"), "CreateDate", null, "DocumentDate", null);

            var recalculate = new Process("RecalculatePlanItemValuesProcess");
            recalculate.SetParameterValue("UIListActiveFilter", new BinaryExpression(new Schema.FieldDescriptor("PlanID"), new ArrayValue(request.PrimaryKey)));
            var refused = Assert.Throws<ProcessException>(() => recalculate.Run());

            Assert.Equal("Ошибка при обработке заявки с идентификатором \"" + request.PrimaryKey + "\" (1/1)", refused.Message);
        }

        [Fact]
        public void CurrentPlanSmoValuesAreRecalculatedFromTheInsurersCoefficients()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(60m, out first, out second, out value);
            // The insurers' coefficients (percent per month, 100 in all): the first insurer now takes the whole value.
            EntityRecord group = context.Create("FIES.SMO_COEF_GROUP", true);
            group.SetFieldValue(new Schema.FieldDescriptor("DateStart"), DateTime.Today.AddYears(-1));
            group.SetFieldValue(new Schema.FieldDescriptor("Mo"), request.GetMo());
            group.SetFieldValue(new Schema.FieldDescriptor("PlanPeriod"), request.GetPlanPeriod());
            foreach (var coefficient in new[] { Tuple.Create(first, 100m), Tuple.Create(second, 0m) })
            {
                EntityRecord months = ((PlanValueSmoSet)group.GetFields()["SmoCoefMonthValues"]).AddNew();
                foreach (string month in Months)
                    months.SetFieldValue(new Schema.FieldDescriptor(month), coefficient.Item2);
                months.SetFieldValue(new Schema.FieldDescriptor("Smo"), coefficient.Item1);
            }
            context.Save(group);

            new Process("RecalculateCurrentPlanSmoValuesProcess", new[] { request.PrimaryKey.ToString() }).Run();

            var shares = new Dictionary<object, decimal>();
            foreach (object[] row in Rows("FIES.PLAN_VALUE_SMO", "PlanValue", value, "Smo", "PlanItemMonthValuesSmo"))
                shares[row[0]] = (decimal)context.Find("FIES.PLAN_ITEM_MONTH_VALUES_SMO", row[1]).GetFieldValue(new Schema.FieldDescriptor(ThisMonth));
            Assert.Equal(100m, shares[first.PrimaryKey]);
            Assert.Equal(0m, shares[second.PrimaryKey]);
        }

        [Fact]
        public void SmoValuesInARequestAreCheckedAgainstTheFactsOfThisMonth()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(60m, out first, out second, out value);
            EntityRecord section = context.Find("FIES.PERIOD_SECTION", remote.Execute(new DataRequest("FIES.PERIOD_SECTION",
                new BinaryExpression(new Schema.FieldDescriptor("PeriodAlias"), new ArrayValue(ThisMonth))) { Fields = new ExpressionList(new ConfigOption[] { ExpressionType.IdField }) })[0][0]);
            foreach (var fact in new[] { Tuple.Create(first, 45m), Tuple.Create(second, 50m) })
                Saved("FIES.FACT_ITEM", "FactYear", DateTime.Now.Year, "Mo", request.GetMo(), "PeriodSection", section,
                    "Smo", fact.Item1, "PlanParameter", value.GetPlanParameter(), "Value", fact.Item2);

            var validate = new Process("ValidateSmoValuesInRequest", request);
            validate.SetParameterValue("sections", new ExpressionList());
            ProcessOutput output = validate.Run();

            Assert.Equal("Посещения\t" + first.PrimaryKey + "\tфакт: 45.00, \tплан: 40.00", output[validate]);
        }

        [Fact]
        public void SmoSharesThatDoNotAddUpToTheYearValuesStopTheNegotiation()
        {
            InsuranceOrgRef first, second;
            PlanValue value;
            PlanRequestEntity request = SavedRequest(50m, out first, out second, out value);

            var create = new Process("PlanValueSmoNegotiationCreateProcess", request);
            create.SetParameterValue("SmoListParameter", new List<EntityRecord> { first, second });
            ProcessOutput output = create.Run();

            var message = (MessageBoxArgs)((Process)output[create]).Object;
            Assert.Equal("Все суммы по месяцам должны совпадать с годовыми значениями!", message.Message);
            Assert.Empty(Rows("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request, "Smo"));
        }
    }
}
