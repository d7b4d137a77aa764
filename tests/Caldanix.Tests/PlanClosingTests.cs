using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using DataAccess;
using EntityFactories;
using Npgsql;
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
            EntityRecord item = Record("FIES.PLAN_ITEM", "Plan", Key(request));
            Record("FIES.PLAN_NOTE", "PlanRequest", request, "NoteText", "к заявке");
            EntityRecord value = Record("FIES.PLAN_VALUE", "PlanItem", item);
            Record("FIES.PLAN_ITEM_MONTH_VALUES", "PlanValue", value);
            EntityRecord valueSmo = Record("FIES.PLAN_VALUE_SMO", "PlanValue", value);
            Record("FIES.PLAN_ITEM_MONTH_VALUES_SMO", "PlanValueSmo", valueSmo);
            Record("FIES.PLAN_ITEM_SMO", "PlanItem", item);
            Record("FIES.PLAN_VALUE_PROPOSAL", "PlanItem", item);
            Record("FIES.PLAN_NOTE", "PlanValue", value, "NoteText", "к значению");
            Record("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request);
            Record("FIES.PLAN_REQUEST_ATTACHMENT_FILE", "PlanRequest", request);
            Record("FIES.PLAN_ITEM", "Plan", Key(other));

            DeleteAs(author, request);

            Assert.Equal(0L, Count("PLAN_REQUEST", "\"PlanID\" = '" + request.PrimaryKey + "'"));
            Assert.Equal(0L, Count("PLAN_ITEM", "\"Plan\" = '" + request.PrimaryKey + "'"));
            foreach (string table in new[] { "PLAN_VALUE", "PLAN_ITEM_MONTH_VALUES", "PLAN_VALUE_SMO", "PLAN_ITEM_MONTH_VALUES_SMO", "PLAN_ITEM_SMO",
                "PLAN_VALUE_PROPOSAL", "PLAN_NOTE", "SMO_PLAN_REQUEST_STATUS", "PLAN_REQUEST_ATTACHMENT_FILE" })
                Assert.Equal(0L, Count(table, "true"));
            Assert.Equal(1L, Count("PLAN_ITEM", "\"Plan\" = '" + other.PrimaryKey + "'"));
        }

        [Fact]
        public void APlanRequestIsKeptPastItsEditingStageOrFromAnotherOrganisationsUser()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 1");
            EntityRecord author = Record("FIES.USERS", "Mo", mo);
            EntityRecord stranger = Record("FIES.USERS", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 2"));
            EntityRecord sent = Request(author, 1);
            EntityRecord editing = Request(author, 0);
            Record("FIES.PLAN_ITEM", "Plan", Key(sent));
            Record("FIES.PLAN_ITEM", "Plan", Key(editing));

            foreach (var attempt in new[] { Tuple.Create(author, sent), Tuple.Create(stranger, editing), Tuple.Create((EntityRecord)null, editing) })
            {
                var kept = Assert.ThrowsAny<Exception>(() => DeleteAs(attempt.Item1, attempt.Item2));
                Assert.Contains("Заявку можно удалять только на стадии редактирования или вы должны быть пользователем организации - автора!", kept.Message);
            }
            string keys = string.Format("('{0}', '{1}')", sent.PrimaryKey, editing.PrimaryKey);
            Assert.Equal(2L, Count("PLAN_REQUEST", "\"PlanID\" IN " + keys));
            Assert.Equal(2L, Count("PLAN_ITEM", "\"Plan\" IN " + keys));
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
            Assert.Equal(new[] { 200 }, Rows("SELECT \"PeopleCount\" FROM \"FIES\".\"TP_FIN\"").Select(r => (int)r[0]));
            Assert.Equal(1L, Count("TP_FIN_GROUP", "\"TpFin\" = '" + closed.PrimaryKey + "'"));
            foreach (string table in new[] { "TP_FIN_GROUP_COEF", "TP_FIN_GROUP_COEF_SUBITEM", "TP_FIN_GROUP_AGE_GROUP", "TP_FIN_ITEM", "TP_FIN_ITEM_TARIF" })
                Assert.Equal(0L, Count(table, "true"));
        }

        /// <summary>A plan request, stored with the plan row of its key that its items refer to.</summary>
        EntityRecord Request(EntityRecord author, int yearStatus)
        {
            var request = (PlanRequests.PlanRequestEntity)context.Create("CALDANIX.PLAN_REQUEST", true);
            request.SetFieldValue(new Schema.FieldDescriptor("CreatorUser"), author);
            request.YearStatus().SetValue(yearStatus);
            context.Save(request);
            Record("FIES.PLAN", "PlanID", request.PrimaryKey);
            return request;
        }

        /// <summary>A link to the plan row of the request.</summary>
        EntityRecord Key(EntityRecord request)
        {
            return context.Find("FIES.PLAN", request.PrimaryKey);
        }

        EntityRecord Record(string dataName, params object[] fieldsAndValues)
        {
            EntityRecord record = context.Create(dataName, false);
            for (int i = 0; i < fieldsAndValues.Length; i += 2)
                record.SetFieldValue(new Schema.FieldDescriptor((string)fieldsAndValues[i]), fieldsAndValues[i + 1]);
            context.Save(record);
            return record;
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
            return (long)Rows(string.Format("SELECT count(*) FROM \"FIES\".\"{0}\" WHERE {1}", table, condition))[0][0];
        }

        List<object[]> Rows(string sql)
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(server.Folder, "ServerApp.exe.config"));
            string connection = ((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString");
            var rows = new List<object[]>();
            using (var db = new NpgsqlConnection(connection))
            {
                db.Open();
                using (var command = new NpgsqlCommand(sql, db))
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
