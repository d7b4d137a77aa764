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
    /// Plan deletion and the financial plan closing on the running server: records deleted through
    /// the client's remote data context, the closing process sent by TpFinCloseService.
    /// </summary>
    public class PlanClosingTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public PlanClosingTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            // As on a client: the records are of their FIES classes.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        [Fact]
        public void DeletingAPlanRequestOfTheUsersOrganisationDeletesItsItemsValuesAndRequestRows()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 1");
            EntityRecord author = Record("FIES.USERS", "Mo", mo);
            EntityRecord request = Request(author, 0);
            EntityRecord other = Request(author, 0);
            EntityRecord item = Record("FIES.PLAN_ITEM", "Plan", request);
            Record("FIES.PLAN_NOTE", "PlanRequest", request, "NoteText", "к заявке");
            EntityRecord months = Record("FIES.PLAN_ITEM_MONTH_VALUES");
            EntityRecord value = Record("FIES.PLAN_VALUE", "PlanItem", item, "PlanItemMonthValues", months);
            EntityRecord smoMonths = Record("FIES.PLAN_ITEM_MONTH_VALUES_SMO");
            EntityRecord valueSmo = Record("FIES.PLAN_VALUE_SMO", "PlanValue", value, "PlanItemMonthValuesSmo", smoMonths);
            Record("FIES.PLAN_ITEM_SMO", "PlanItem", item);
            Record("FIES.PLAN_VALUE_PROPOSAL", "PlanItem", item);
            Record("FIES.PLAN_NOTE", "PlanValue", value, "NoteText", "к значению");
            Record("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request);
            Record("FIES.PLAN_REQUEST_ATTACHMENT_FILE", "PlanRequest", request);
            Record("FIES.PLAN_ITEM", "Plan", other);

            DeleteAs(PlatformUser(author), request);

            Assert.Equal(0L, Count("PLAN_REQUEST", "\"PlanID\" = '" + request.PrimaryKey + "'"));
            Assert.Equal(0L, Count("PLAN_ITEM", "\"Plan\" = '" + request.PrimaryKey + "'"));
            foreach (var rows in new[] { Tuple.Create("PLAN_VALUE", "PlanItem", item), Tuple.Create("PLAN_ITEM_SMO", "PlanItem", item), Tuple.Create("PLAN_VALUE_PROPOSAL", "PlanItem", item),
                Tuple.Create("PLAN_ITEM_MONTH_VALUES", "MonthValuesID", months), Tuple.Create("PLAN_VALUE_SMO", "PlanValue", value), Tuple.Create("PLAN_NOTE", "PlanValue", value),
                Tuple.Create("PLAN_ITEM_MONTH_VALUES_SMO", "MonthValuesID", smoMonths), Tuple.Create("PLAN_NOTE", "PlanRequest", request),
                Tuple.Create("SMO_PLAN_REQUEST_STATUS", "PlanRequest", request), Tuple.Create("PLAN_REQUEST_ATTACHMENT_FILE", "PlanRequest", request) })
                Assert.Equal(0L, Count(rows.Item1, "\"" + rows.Item2 + "\" = '" + rows.Item3.PrimaryKey + "'"));
            Assert.Equal(1L, Count("PLAN_ITEM", "\"Plan\" = '" + other.PrimaryKey + "'"));
        }

        [Fact]
        public void APlanRequestIsKeptPastItsEditingStageOrFromAnotherOrganisationsUserUnlessAnAdministratorDeletesIt()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 1");
            EntityRecord author = Record("FIES.USERS", "Mo", mo);
            EntityRecord stranger = Record("FIES.USERS", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 2"));
            EntityRecord sent = Request(author, 1);
            EntityRecord editing = Request(author, 0);
            Record("FIES.PLAN_ITEM", "Plan", sent);
            Record("FIES.PLAN_ITEM", "Plan", editing);

            // The call without a user comes after one of the author's: it is not served as the author.
            foreach (var attempt in new[] { Tuple.Create(PlatformUser(author), sent), Tuple.Create((EntityRecord)null, editing), Tuple.Create(PlatformUser(stranger), editing) })
            {
                var kept = Assert.ThrowsAny<Exception>(() => DeleteAs(attempt.Item1, attempt.Item2));
                Assert.Contains("Заявку можно удалять только на стадии редактирования или вы должны быть пользователем организации - автора!", kept.Message);
            }
            string keys = string.Format("('{0}', '{1}')", sent.PrimaryKey, editing.PrimaryKey);
            Assert.Equal(2L, Count("PLAN_REQUEST", "\"PlanID\" IN " + keys));
            Assert.Equal(2L, Count("PLAN_ITEM", "\"Plan\" IN " + keys));

            DeleteAs(Record("VCLib.BASE_USERS", "Login", "admin", "UsersGroup", Record("VCLib.BASE_USERS_GROUPS", "Name", PermissionRoles.Administrator)), sent);
            Assert.Equal(0L, Count("PLAN_REQUEST", "\"PlanID\" = '" + sent.PrimaryKey + "'"));
        }

        [Fact]
        public void DeletingAnInsurersStatusRowDeletesItsItemSharesAndKeepsTheValuesSharesOutOfTheNegotiation()
        {
            EntityRecord request = Request(Record("FIES.USERS", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 4")), 0);
            EntityRecord item = Record("FIES.PLAN_ITEM", "Plan", request);
            EntityRecord status = Record("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request);
            EntityRecord itemSmo = Record("FIES.PLAN_ITEM_SMO", "PlanItem", item, "SmoPlanRequestStatus", status);
            EntityRecord valueSmo = Record("FIES.PLAN_VALUE_SMO", "PlanValue", Record("FIES.PLAN_VALUE", "PlanItem", item), "PlanItemSmo", itemSmo);

            context.Delete(status);

            Assert.Equal(0L, Count("SMO_PLAN_REQUEST_STATUS", "\"SmoPlanRequestStatusID\" = '" + status.PrimaryKey + "'"));
            Assert.Equal(0L, Count("PLAN_ITEM_SMO", "\"SmoPlanRequestStatus\" = '" + status.PrimaryKey + "'"));
            Assert.Equal(1L, Count("PLAN_VALUE_SMO", "\"PlanValueSmoID\" = '" + valueSmo.PrimaryKey + "' AND \"PlanItemSmo\" IS NULL"));
        }

        [Fact]
        public void DeletingAFinancialPlanDeletesItsGroupsWithTheirCoefficientsItemsAndTariffsUnlessItIsClosed()
        {
            EntityRecord plan = Record("FIES.TP_FIN", "PeopleCount", 100);
            EntityRecord group = Record("FIES.TP_FIN_GROUP", "TpFin", plan);
            EntityRecord coefficient = Record("FIES.TP_FIN_GROUP_COEF", "TpFinGroup", group);
            Record("FIES.TP_FIN_GROUP_COEF_SUBITEM", "TpFinGroupCoef", coefficient);
            Record("FIES.TP_FIN_GROUP_AGE_GROUP", "TpFinGroup", group);
            EntityRecord item = Record("FIES.TP_FIN_ITEM", "TpFinGroup", group);
            Record("FIES.TP_FIN_ITEM_TARIF", "TpFinItem", item);
            EntityRecord closed = Record("FIES.TP_FIN", "PeopleCount", 200);
            Record("FIES.TP_FIN_GROUP", "TpFin", closed);
            closed.SetFieldValue(new Schema.FieldDescriptor("TpFinClose"), Record("FIES.TP_FIN_CLOSE", "TpFin", closed));
            context.Save(closed);

            context.Delete(plan);
            var kept = Assert.ThrowsAny<Exception>(() => context.Delete(closed));

            Assert.Contains("Фин план закрыт, удаление запрещено", kept.Message);
            Assert.Equal(new[] { 200 }, server.Rows("SELECT \"PeopleCount\" FROM \"FIES\".\"TP_FIN\" WHERE \"PeopleCount\" IN (100, 200)").Select(r => (int)r[0]));
            Assert.Equal(1L, Count("TP_FIN_GROUP", "\"TpFin\" = '" + closed.PrimaryKey + "'"));
            Assert.Equal(0L, Count("TP_FIN_GROUP", "\"TpFinGroupID\" = '" + group.PrimaryKey + "'"));
            foreach (string table in new[] { "TP_FIN_GROUP_COEF", "TP_FIN_GROUP_AGE_GROUP", "TP_FIN_ITEM" })
                Assert.Equal(0L, Count(table, "\"TpFinGroup\" = '" + group.PrimaryKey + "'"));
            Assert.Equal(0L, Count("TP_FIN_GROUP_COEF_SUBITEM", "\"TpFinGroupCoef\" = '" + coefficient.PrimaryKey + "'"));
            Assert.Equal(0L, Count("TP_FIN_ITEM_TARIF", "\"TpFinItem\" = '" + item.PrimaryKey + "'"));
        }

        [Fact]
        public void ClosingAFinancialPlanWritesAClosingItemWithItsMonthsAndTariffsPerMatchingPlanRowAndDeletingItRemovesThem()
        {
            EntityRecord section = Section();
            EntityRecord type = Record("FIES.TP_FIN_TYPE", "Name", "Поликлиника", "PlanSection", section, "CalcType", 0, "NeedAgeSplit", false);
            EntityRecord plan = Record("FIES.TP_FIN", "PeopleCount", 300);
            EntityRecord group = Record("FIES.TP_FIN_GROUP", "TpFin", plan, "TpFinTypeLink", Record("FIES.TP_FIN_TYPE_LINK", "TpFinType", type));
            // Two organisations, each an item of the group and a plan row of its own request.
            var items = new Dictionary<string, EntityRecord>();
            foreach (string name in new[] { "Поликлиника 3", "Поликлиника 4" })
            {
                EntityRecord mo = Record("FIES.MO", "NAM_MOP", name);
                items[mo.PrimaryKey.ToString()] = Record("FIES.TP_FIN_ITEM", "TpFinGroup", group, "DictionaryID", mo.PrimaryKey.ToString(), "Name", name);
                EntityRecord request = Request(Record("FIES.USERS", "Mo", mo), 0);
                // The section column is the item's Mo: the organisation's key (a new item's Mo is first
                // its plan's MO code, by the save rule).
                EntityRecord planItem = Record("FIES.PLAN_ITEM", "Plan", request);
                planItem.SetFieldValue(new Schema.FieldDescriptor("Mo"), mo.PrimaryKey.ToString());
                context.Save(planItem);
                EntityRecord value = Record("FIES.PLAN_VALUE", "PlanItem", planItem, "Value", 10m);
                value.SetFieldValue(new Schema.FieldDescriptor("PlanItemMonthValues"), Record("FIES.PLAN_ITEM_MONTH_VALUES", "PlanValue", value, "January", 2.5m));
                context.Save(value);
            }
            var closing = (TpFinCloseModels.TpFinCloseEntity)Record("FIES.TP_FIN_CLOSE", "TpFin", plan);

            // The rows of the section: the item's section column, the plan's organisation, the
            // January volume and the tariff of the month that multiplies it.
            var rows = new DataRequest("FIES.PLAN_VALUE", null)
            {
                Fields = new ExpressionList
                {
                    Column("PlanItem", "Mo"), Column("PlanItem", "Plan", "Mo"), Column("Value"), Column("PlanItemMonthValues", "January")
                }
            };
            TpFinClose.TpFinCloseService.RunTpFinClose(closing,
                new Dictionary<Guid, DataRequest> { { (Guid)group.PrimaryKey, rows } },
                new Dictionary<Guid, TpFinClose.TpFinCloseService.TpFinIndexMap>
                {
                    { (Guid)group.PrimaryKey, new TpFinClose.TpFinCloseService.TpFinIndexMap(new List<int>(), new Dictionary<int, string> { { 2, "January" } }, new Dictionary<Guid, int> { { Guid.Empty, 3 } }) }
                });

            var closed = server.Rows("SELECT \"TpFinCloseItemID\"::text, \"Mo\"::text, \"TpFinItem\"::text, \"CloseVolume\", \"CloseSum\", \"CloseTarif\" FROM \"FIES\".\"TP_FIN_CLOSE_ITEM\" WHERE \"TpFinClose\" = '" + closing.PrimaryKey + "'");
            Assert.Equal(items.Keys.OrderBy(k => k), closed.Select(r => (string)r[1]).OrderBy(k => k));
            long months = Count("TP_FIN_CLOSED_MONTHS", "true");
            foreach (object[] row in closed)
            {
                Assert.Equal(new object[] { items[(string)row[1]].PrimaryKey.ToString(), 10m, 25m, 2.5m }, row.Skip(2));
                Assert.Equal(new object[] { 25m }, server.Rows("SELECT m.\"January\" FROM \"FIES\".\"TP_FIN_CLOSED_MONTHS\" m JOIN \"FIES\".\"TP_FIN_CLOSE_ITEM\" i ON i.\"TpFinClosedMonths\" = m.\"MonthValuesID\" WHERE i.\"TpFinCloseItemID\" = '" + row[0] + "'").Single());
                Assert.Equal(new object[] { 2.5m }, server.Rows("SELECT \"January\" FROM \"FIES\".\"TP_FIN_CLOSED_MONTH_TARIFS\" WHERE \"TpFinCloseItem\" = '" + row[0] + "'").Single());
            }

            context.Delete(closing);
            Assert.Equal(0L, Count("TP_FIN_CLOSE_ITEM", "\"TpFinClose\" = '" + closing.PrimaryKey + "'"));
            Assert.Equal(months - 2, Count("TP_FIN_CLOSED_MONTHS", "true"));
            foreach (object[] row in closed)
                Assert.Equal(0L, Count("TP_FIN_CLOSED_MONTH_TARIFS", "\"TpFinCloseItem\" = '" + row[0] + "'"));
        }

        [Fact]
        public void ClosingStopsWhenASectionQueryHasNoOrganisationColumnOrItsGroupIsMissing()
        {
            Section();
            EntityRecord plan = Record("FIES.TP_FIN", "PeopleCount", 400);
            EntityRecord group = Record("FIES.TP_FIN_GROUP", "TpFin", plan);
            var closing = (TpFinCloseModels.TpFinCloseEntity)Record("FIES.TP_FIN_CLOSE", "TpFin", plan);
            var map = new TpFinClose.TpFinCloseService.TpFinIndexMap(new List<int>(), new Dictionary<int, string>(), new Dictionary<Guid, int>());
            var rows = new DataRequest("FIES.PLAN_VALUE", null) { Fields = new ExpressionList { Column("Value") } };

            foreach (var attempt in new[] { Tuple.Create((Guid)group.PrimaryKey, "Не удалось найти ссылку на медицинскую организацию"),
                Tuple.Create(Guid.NewGuid(), "В хранилище обрабатываемого объекта не найдена \"Группа финансового плана\"") })
            {
                var stopped = Assert.ThrowsAny<Exception>(() => TpFinClose.TpFinCloseService.RunTpFinClose(closing,
                    new Dictionary<Guid, DataRequest> { { attempt.Item1, rows } },
                    new Dictionary<Guid, TpFinClose.TpFinCloseService.TpFinIndexMap> { { attempt.Item1, map } }));
                Assert.Equal("Ошибка выполнения процесса утверждения финансового плана", stopped.Message);
                Assert.StartsWith(attempt.Item2, stopped.InnerException.Message);
            }
            Assert.Equal(0L, Count("TP_FIN_CLOSE_ITEM", "\"TpFinClose\" = '" + closing.PrimaryKey + "'"));
        }

        /// <summary>
        /// The plan section the financial plan's groups are keyed by (its alias names the column
        /// that plan items and closing items share) and the period January; the server reads the
        /// sections once, so they are made before the first closing.
        /// </summary>
        EntityRecord Section()
        {
            EntityRecord section = context.SelectBy("FIES.PLAN_SECTION", "SectionAlias", "Mo").FirstOrDefault();
            if (section != null)
                return section;
            Record("FIES.PERIOD_SECTION", "Name", "Январь", "PeriodAlias", "January", "Periods", 1, "DateBegin", new DateTime(2000, 1, 1));
            return Record("FIES.PLAN_SECTION", "Name", "Организация", "SectionAlias", "Mo", "SectionLevel", 1);
        }

        static PriteTra.Expression.Path Column(params string[] names)
        {
            return new PriteTra.Expression.Path(names.Select(n => (ConfigOption)new Schema.FieldDescriptor(n)).ToArray());
        }

        /// <summary>A plan request of the author's organisation (its save writes the plan row of its key that its items refer to).</summary>
        EntityRecord Request(EntityRecord author, int yearStatus)
        {
            var request = (PlanRequests.PlanRequestEntity)context.Create("CALDANIX.PLAN_REQUEST", true);
            request.SetFieldValue(new Schema.FieldDescriptor("CreatorUser"), author);
            request.SetFieldValue(new Schema.FieldDescriptor("Mo"), author.GetFieldValue(new Schema.FieldDescriptor("Mo")));
            request.YearStatus().SetValue(yearStatus);
            context.Save(request);
            return request;
        }

        EntityRecord Record(string dataName, params object[] fieldsAndValues)
        {
            return context.Saved(dataName, false, fieldsAndValues);
        }

        /// <summary>The platform user (VCLib.BASE_USERS) that ClientContext.Connect signs in for the FIES user: the same key.</summary>
        EntityRecord PlatformUser(EntityRecord fiesUser)
        {
            return Record("VCLib.BASE_USERS", "UserID", fiesUser.PrimaryKey, "Login", "user-" + fiesUser.PrimaryKey);
        }

        void DeleteAs(EntityRecord user, EntityRecord record)
        {
            SessionProvider.Instance.CurrentUser = user;
            try
            {
                context.Delete(record);
            }
            finally
            {
                SessionProvider.Instance.CurrentUser = null;
            }
        }

        long Count(string table, string condition)
        {
            return (long)server.Rows(string.Format("SELECT count(*) FROM \"FIES\".\"{0}\" WHERE {1}", table, condition))[0][0];
        }

    }
}
