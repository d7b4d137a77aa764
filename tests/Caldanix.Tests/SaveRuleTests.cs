using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntityFactories;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The save rules of the FIES records (AddressHelper), run by the server as the records are
    /// saved over remoting; the rows are read back from PostgreSQL.
    /// </summary>
    public class SaveRuleTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public SaveRuleTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            // The records are made of the FIES record classes, as the client makes them.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        EntityRecord New(string dataName, params object[] columnsAndValues)
        {
            return context.New(dataName, true, columnsAndValues);
        }

        EntityRecord Saved(string dataName, params object[] columnsAndValues)
        {
            return context.Saved(dataName, true, columnsAndValues);
        }

        static object Key(EntityRecord record, string link)
        {
            return ((EntityRecord)record.GetFieldValue(new Schema.FieldDescriptor(link))).PrimaryKey;
        }

        /// <summary>One value from the server's database.</summary>
        object Scalar(string sql, params object[] values)
        {
            List<object[]> rows = server.Rows(sql, values);
            return rows.Count == 0 ? null : rows[0][0];
        }

        [Fact]
        public void SectionsOfKindZeroGetAllVisibilityFlags()
        {
            EntityRecord kindZero = Saved("FIES.PLAN_SECTION", "Name", "A", "SectionDependType", 0, "VisibilityFlags", 1);
            EntityRecord kindOne = Saved("FIES.PLAN_SECTION", "Name", "B", "SectionDependType", 1, "VisibilityFlags", 1);
            Assert.Equal(15, Scalar("select \"VisibilityFlags\" from \"FIES\".\"PLAN_SECTION\" where \"PlanSectionID\" = @p0", kindZero.PrimaryKey));
            Assert.Equal(1, Scalar("select \"VisibilityFlags\" from \"FIES\".\"PLAN_SECTION\" where \"PlanSectionID\" = @p0", kindOne.PrimaryKey));
        }

        [Fact]
        public void ADepartmentWithChangesGetsItsEditTime()
        {
            EntityRecord department = Saved("FIES.MO_DEPARTMENT", "Name", "Ward");
            var edited = (DateTime)Scalar("select \"EditDate\" from \"FIES\".\"MO_DEPARTMENT\" where \"MoDepartmentID\" = @p0", department.PrimaryKey);
            Assert.InRange(edited, DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        }

        [Fact]
        public void APastDictionaryRecordEndsToday()
        {
            EntityRecord past = Saved("FIES.KOSGU", "Code", "211", "DateEnd", DateTime.Today.AddDays(-3));
            Assert.Equal(DateTime.Today, Scalar("select \"DateEnd\" from \"FIES\".\"KOSGU\" where \"DictionaryBaseID\" = @p0", past.PrimaryKey));
        }

        [Fact]
        public void ANewPlanItemTakesTheCodeOfItsPlansOrganization()
        {
            EntityRecord mo = Saved("FIES.MO", "MoCode", "460001");
            EntityRecord plan = Saved("FIES.PLAN", "Mo", mo);
            EntityRecord item = Saved("FIES.PLAN_ITEM", "Plan", plan);
            Assert.Equal("460001", Scalar("select \"Mo\" from \"FIES\".\"PLAN_ITEM\" where \"PlanItemID\" = @p0", item.PrimaryKey));
        }

        /// <summary>A stored plan request of a new period with one item per status given.</summary>
        EntityRecord StoredRequest(params int[] itemStatuses)
        {
            EntityRecord period = Saved("FIES.PLAN_PERIOD", "Year", DateTime.Now.Year + 1);
            EntityRecord request = New("FIES.PLAN_REQUEST", "PlanPeriod", period, "Mo", Saved("FIES.MO", "MoCode", "460002"));
            foreach (int status in itemStatuses)
                ((Caldanix.Planning2.ItemNames)request).GetPlanItems().AddNew().SetFieldValue(new Schema.FieldDescriptor("Status"), status);
            context.Save(request);
            return request;
        }

        [Fact]
        public void InsurerMonthValuesAddUpToTheirInsurerValue()
        {
            EntityRecord share = Saved("FIES.PLAN_VALUE_SMO", "Value", 1m);
            EntityRecord months = New("FIES.PLAN_ITEM_MONTH_VALUES_SMO", "PlanValueSmo", share);
            foreach (Schema.FieldDescriptor month in Fies.Planning.PeriodCache.GetMonthKeys())
                months.SetFieldValue(month, month.Name == "January" ? 10m : month.Name == "February" ? 20m : month.Name == "March" ? 30m : 0m);
            context.Save(months);
            Assert.Equal(60m, Scalar("select \"Value\" from \"FIES\".\"PLAN_VALUE_SMO\" where \"PlanValueSmoID\" = @p0", share.PrimaryKey));
        }

        [Fact]
        public void ASentRequestIsDatedAndItsItemsSent()
        {
            EntityRecord request = StoredRequest(0, 2);
            var send = new Process("Save", request);
            send.SetParameterValue("SendPlanRequest", true);
            send.Run();
            Assert.InRange((DateTime)Scalar("select \"RequestTime\" from \"FIES\".\"PLAN_REQUEST\" where \"PlanID\" = @p0", request.PrimaryKey), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            Assert.Equal("1,2", Scalar("select string_agg(\"Status\"::text, ',' order by \"Status\") from \"FIES\".\"PLAN_ITEM\" where \"Plan\" = @p0", request.PrimaryKey));
        }

        [Fact]
        public void ARequestWhoseMonthsMissTheYearIsNotSentToTheFund()
        {
            EntityRecord request = StoredRequest(0);
            EntityRecord months = Saved("FIES.PLAN_ITEM_MONTH_VALUES", "January", 60m, "February", 30m);
            EntityRecord parameter = Saved("FIES.PLAN_PARAMETER", "Name", "Visits", "ParameterType", 1);
            EntityRecord item = ((Caldanix.Planning2.ItemNames)context.Find("FIES.PLAN_REQUEST", request.PrimaryKey)).GetPlanItems().OfType<EntityRecord>().Single();
            Saved("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", parameter, "PlanItemMonthValues", months, "Value", 100m);
            var send = new Process("Save", context.Find("FIES.PLAN_REQUEST", request.PrimaryKey));
            send.SetParameterValue("TFOMSSendPlanRequest", true);
            var refused = Assert.Throws<ProcessException>(() => send.Run());
            Assert.Equal("Все суммы по месяцам должны совпадать с годовыми значениями!", refused.Message);
            Assert.Equal(DBNull.Value, Scalar("select \"RequestTime\" from \"FIES\".\"PLAN_REQUEST\" where \"PlanID\" = @p0", request.PrimaryKey));
        }

        /// <summary>The program settings with the way correction requests are made from a protocol (0: values copied to proposals, 1: correction requests).</summary>
        void CorrectionCreationType(int type)
        {
            context.ChangedSettings("PlanRequestCorrectCreationType", type);
            new Process("RefreshLpuSettingsHolder").Run();
        }

        /// <summary>A request's item with a value of a parameter split by months (all of it in January), stored.</summary>
        EntityRecord StoredValue(EntityRecord request, decimal value)
        {
            EntityRecord parameter = Saved("FIES.PLAN_PARAMETER", "Name", "Visits", "ParameterType", 1, "IsMonthSplit", true);
            EntityRecord item = ((Caldanix.Planning2.ItemNames)context.Find("FIES.PLAN_REQUEST", request.PrimaryKey)).GetPlanItems().OfType<EntityRecord>().Single();
            EntityRecord months = New("FIES.PLAN_ITEM_MONTH_VALUES");
            foreach (Schema.FieldDescriptor month in Fies.Planning.PeriodCache.GetMonthKeys())
                months.SetFieldValue(month, month.Name == "January" ? value : 0m);
            context.Save(months);
            return Saved("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", parameter, "Value", value, "PlanItemMonthValues", months);
        }

        [Fact]
        public void AnAppliedProtocolCopiesItsRequestsValuesToProposalsOnce()
        {
            CorrectionCreationType(0);
            EntityRecord request = StoredRequest(0);
            EntityRecord value = StoredValue(request, 100m);
            // Made without defaults: those come from the client's program settings.
            EntityRecord protocol = context.Create("FIES.MEETING_PROTOCOL_ON_REQUEST", false);
            protocol.SetFieldValue(new Schema.FieldDescriptor("IsApply"), true);
            ((PlanValueSmoSet)protocol.GetFields()["RequestsInProtocol"]).AddNew().SetFieldValue(new Schema.FieldDescriptor("PlanRequest"), request);
            context.Save(protocol);
            context.Save(context.Find("FIES.MEETING_PROTOCOL_ON_REQUEST", protocol.PrimaryKey));
            Assert.Equal("100.0000000000", Scalar("select string_agg(\"Value\"::text, ',') from \"FIES\".\"PLAN_VALUE_PROPOSAL\" where \"PlanItem\" = @p0 and \"PlanParameter\" = @p1",
                Key(value, "PlanItem"), Key(value, "PlanParameter")));
        }

        [Fact]
        public void AnAppliedProtocolScalesAnAgreedRequestIntoACorrectionRequest()
        {
            CorrectionCreationType(1);
            EntityRecord value = ScaledByProtocol(100m, 80m);

            Assert.Equal("1,5,5", Scalar("select concat_ws(',', \"CorrectionType\", \"YearStatus\", \"PeriodStatus\") from \"FIES\".\"PLAN_REQUEST_CORRECT\""));
            Assert.Equal("2:80.0000000000:2", Scalar("select concat_ws(':', i.\"Status\", v.\"Value\", v.\"TfomsStatus\") from \"FIES\".\"PLAN_VALUE\" v join \"FIES\".\"PLAN_ITEM\" i on i.\"PlanItemID\" = v.\"PlanItem\" join \"FIES\".\"PLAN_REQUEST_CORRECT\" c on c.\"PlanID\" = i.\"Plan\""));
            Assert.Equal(100m, Scalar("select \"Value\" from \"FIES\".\"PLAN_VALUE\" where \"PlanValueID\" = @p0", value.PrimaryKey));
            Assert.Equal(80m, Scalar("select m.\"January\" from \"FIES\".\"PLAN_VALUE_SMO\" s join \"FIES\".\"PLAN_ITEM_MONTH_VALUES_SMO\" m on m.\"MonthValuesID\" = s.\"PlanItemMonthValuesSmo\" join \"FIES\".\"PLAN_VALUE\" v on v.\"PlanValueID\" = s.\"PlanValue\" where v.\"PlanValueID\" <> @p0", value.PrimaryKey));

            // A request whose value is zero has nothing to scale: its protocol is saved all the same.
            ScaledByProtocol(0m, 80m);
            Assert.Equal(2L, Scalar("select count(*) from \"FIES\".\"PLAN_REQUEST_CORRECT\""));
        }

        /// <summary>
        /// An agreed request (status 5) with a value split by months, one insurer taking the whole
        /// of every month of its organization, and an applied protocol that decides the value
        /// anew; gives the request's value.
        /// </summary>
        EntityRecord ScaledByProtocol(decimal stored, decimal decided)
        {
            EntityRecord request = StoredRequest(0);
            EntityRecord value = StoredValue(request, stored);
            EntityRecord agreed = context.Find("FIES.PLAN_REQUEST", request.PrimaryKey);
            agreed.SetFieldValue(new Schema.FieldDescriptor("PeriodStatus"), 5);
            context.Save(agreed);
            // One insurer takes the whole of every month of the request's organization.
            // (Saved as a process: the group's own rules read the plan sections, which only the server can.)
            EntityRecord coefficients = New("FIES.SMO_COEF_GROUP", "DateStart", new DateTime(2000, 1, 1), "Mo", agreed.GetFieldValue(new Schema.FieldDescriptor("Mo")), "PlanPeriod", agreed.GetFieldValue(new Schema.FieldDescriptor("PlanPeriod")));
            EntityRecord insurerShares = ((PlanValueSmoSet)coefficients.GetFields()["SmoCoefMonthValues"]).AddNew();
            insurerShares.SetFieldValue(new Schema.FieldDescriptor("Smo"), Saved("FIES.SMO", "OGRN", "1027700000001"));
            foreach (Schema.FieldDescriptor month in Fies.Planning.PeriodCache.GetMonthKeys())
                insurerShares.SetFieldValue(month, 100m);
            new Process("Save", coefficients).Run();
            EntityRecord protocol = context.Create("FIES.MEETING_PROTOCOL_ON_REQUEST", false);
            protocol.SetFieldValue(new Schema.FieldDescriptor("IsApply"), true);
            EntityRecord department = ((PlanValueSmoSet)protocol.GetFields()["RequestsInProtocol"]).AddNew();
            department.SetFieldValue(new Schema.FieldDescriptor("PlanRequest"), agreed);
            context.Save(protocol);
            EntityRecord resolution = New("FIES.MEETING_RESOLVE", "RequestInProtocol", department, "PlanParameter", value.GetFieldValue(new Schema.FieldDescriptor("PlanParameter")), "OldValue", stored, "Value", decided);
            context.Save(resolution);

            context.Save(context.Find("FIES.MEETING_PROTOCOL_ON_REQUEST", protocol.PrimaryKey));
            return value;
        }
    }
}
