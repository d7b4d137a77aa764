using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using CALDANIX.Entities;
using CloseMonitoringPeriodProcesses;
using CreateMonitoringPeriodProcesses;
using DataAccess;
using EditMonitoringPeriodProcesses;
using EntityFactories;
using Fies.Organizations;
using Fies.Payments;
using FinancialMonitoringReporting;
using MonitoringPeriodStatusProcesses;
using Npgsql;
using VCLib.Common;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// Financial monitoring periods and pay lists on the running server: the launchers' processes
    /// over remoting create, edit and close a period, the status moves write history rows, and
    /// saving a pay-list item makes its period; closing carries the amount over to the next month.
    /// </summary>
    public class MonitoringPeriodTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public MonitoringPeriodTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            // The closing setting is read by the periods' holder on its first use: it carries the
            // amount of the items of type 1 over as an item of type 2.
            if (Count("SELECT count(*) FROM \"FIES\".\"MONITORING_PERIOD_CLOSE_SETTING\"") == 0)
            {
                EntityRecord setting = context.Create("FIES.MONITORING_PERIOD_CLOSE_SETTING", true);
                setting.SetFieldValue(new Schema.FieldDescriptor("Kosgu"), Kosgu(0));
                setting.SetFieldValue(new Schema.FieldDescriptor("ItemTypeFilter"), 1);
                setting.SetFieldValue(new Schema.FieldDescriptor("ItemType"), 2);
                setting.SetFieldValue(new Schema.FieldDescriptor("IsActive"), true);
                setting.SetFieldValue(new Schema.FieldDescriptor("MathOperationType"), 0);
                context.Save(setting);
            }
        }

        [Fact]
        public void CreateAndEditLaunchersMakeThePeriodOnceAndSaveItsEdits()
        {
            AccountInfo mo = Mo();
            CreateMonitoringPeriodLauncher.LaunchCreateMonitoringPeriod(Period(mo, 2026, 3));
            CreateMonitoringPeriodLauncher.LaunchCreateMonitoringPeriod(Period(mo, 2026, 3));
            Assert.Equal(new[] { "2026-3-0" }, Periods(mo));

            var period = (FinancialMonitoringReportingPeriodsEntity)context.SelectBy("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", "Mo", mo.PrimaryKey)[0];
            period.GetComment().SetValue("checked");
            EditMonitoringPeriodLauncher.LaunchEditMonitoringPeriod(period);
            Assert.Equal("checked", Scalar("SELECT \"Comment\" FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" WHERE \"Mo\" = @mo", mo));
        }

        [Fact]
        public void StatusMovesSubmitReturnCloseAndReopenWritingHistory()
        {
            AccountInfo mo = Mo();
            FinancialMonitoringReportingPeriodsEntity period = Stored(mo, 2026, 5);
            foreach (int status in new[] { 1, 0, 2, 0 })
                MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(status, period).Run();
            Assert.Equal(new[] { "2026-5-0", "2026-6-0" }, Periods(mo));
            Assert.Equal(new[] { "1:1", "2:0", "3:2", "4:0" }, Rows(
                "SELECT \"HistoryId\" || ':' || \"Status\" FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY\" h " +
                "WHERE h.\"FinancialMonitoringReportingPeriodsID\" = @period ORDER BY 1", period.PrimaryKey));
        }

        [Fact]
        public void CloseLauncherClosesThePeriodAndCarriesItsAmountToTheNextMonth()
        {
            AccountInfo mo = Mo();
            SaveItem(mo, 2026, 12, 1, 150m);
            FinancialMonitoringReportingPeriodsEntity period = Stored(mo, 2026, 12);
            Assert.Equal(new[] { "2026-12-0" }, Periods(mo));

            CloseMonitoringPeriodLauncher.LaunchCloseMonitoringPeriod(period);
            Assert.Equal(new[] { "2026-12-2", "2027-1-0" }, Periods(mo));
            Assert.Equal(new[] { "2027-1-2-150.00" }, Rows("SELECT \"Y\" || '-' || \"M\" || '-' || \"ItemType\" || '-' || round(\"Value\", 2) FROM \"FIES\".\"PAY_LIST_ITEM\" " +
                "WHERE \"SourceReportingPeriod\" = @period", period.PrimaryKey));

            // Closing again after reopening replaces the carried item.
            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0, period).Run();
            CloseMonitoringPeriodLauncher.LaunchCloseMonitoringPeriod(Find(mo, 2026, 12));
            Assert.Equal(1, Count("SELECT count(*) FROM \"FIES\".\"PAY_LIST_ITEM\" WHERE \"SourceReportingPeriod\" = @period", period.PrimaryKey));
        }

        [Fact]
        public void WrongStatusMovesAndEditsOfAPeriodUnderReviewLeaveItAsItIs()
        {
            AccountInfo mo = Mo();
            FinancialMonitoringReportingPeriodsEntity period = Stored(mo, 2026, 7);
            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(1, period).Run();

            period = Find(mo, 2026, 7);
            period.GetComment().SetValue("changed under review");
            EditMonitoringPeriodLauncher.LaunchEditMonitoringPeriod(period);
            Assert.Null(Scalar("SELECT \"Comment\" FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" WHERE \"Mo\" = @mo", mo));

            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2, period).Run();
            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(1, period).Run();
            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2, period).Run();
            Assert.Equal("2026-7-2", Periods(mo)[0]);
            Assert.Equal(2, Count("SELECT count(*) FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY\" WHERE \"FinancialMonitoringReportingPeriodsID\" = @period", period.PrimaryKey));
        }

        [Fact]
        public void PayListItemsKeepTheirKosguRulesAndStayOutOfPeriodsNoLongerOpen()
        {
            AccountInfo mo = Mo();
            var missing = Assert.Throws<ValidationFailedException>(() => SaveItem(mo, 2026, 8, 1, 10m, Kosgu(1)));
            Assert.Equal(new[] { "MedicalTerms" }, missing.Rules.Select(r => r.Field));

            FinancialMonitoringReportingPeriodsEntity period = Stored(mo, 2026, 9);
            MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(1, period).Run();
            var refused = Assert.Throws<ProcessException>(() => SaveItem(mo, 2026, 9, 1, 10m));
            Assert.StartsWith("Редактирование отчётного периода в статусе", refused.Message);
            Assert.Equal(0, Count("SELECT count(*) FROM \"FIES\".\"PAY_LIST_ITEM\" WHERE \"Mo\" = @mo", mo));
        }

        AccountInfo Mo()
        {
            var mo = (AccountInfo)context.Create("FIES.MO", true);
            mo.SetFieldValue(new Schema.FieldDescriptor("NAM_MOP"), "Clinic " + Guid.NewGuid().ToString("N").Substring(0, 6));
            context.Save(mo);
            return mo;
        }

        KosguEntity Kosgu(int requirePayList)
        {
            var kosgu = (KosguEntity)context.Create("FIES.KOSGU", true);
            kosgu.SetFieldValue(new Schema.FieldDescriptor("Code"), "2" + requirePayList);
            kosgu.RequirePayList.SetValue(requirePayList);
            context.Save(kosgu);
            return kosgu;
        }

        FinancialMonitoringReportingPeriodsEntity Period(AccountInfo mo, int year, int month)
        {
            var period = FinancialMonitoringReportingPeriodsEntity.CreateRecord(true, context);
            period.SetMo(mo);
            period.GetYear().SetValue(year);
            period.GetMonth().SetValue(month);
            return period;
        }

        /// <summary>The period made by the create launcher, as the server stored it.</summary>
        FinancialMonitoringReportingPeriodsEntity Stored(AccountInfo mo, int year, int month)
        {
            CreateMonitoringPeriodLauncher.LaunchCreateMonitoringPeriod(Period(mo, year, month));
            return Find(mo, year, month);
        }

        FinancialMonitoringReportingPeriodsEntity Find(AccountInfo mo, int year, int month)
        {
            foreach (FinancialMonitoringReportingPeriodsEntity period in context.SelectBy("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", "Mo", mo.PrimaryKey))
                if (period.GetYear().AsInt() == year && period.GetMonth().AsInt() == month)
                    return period;
            throw new InvalidOperationException("The period was not created");
        }

        void SaveItem(AccountInfo mo, int year, int month, int itemType, decimal value, KosguEntity kosgu = null)
        {
            var item = PayListItemEntity.Create(true, context);
            item.SetMedicalOrganization(mo);
            item.GetYear().SetValue(year);
            item.GetMonth().SetValue(month);
            item.GetItemType().SetValue(itemType);
            item.GetValue().SetValue(value);
            item.SetKosgu(kosgu);
            context.Save(item);
        }

        /// <summary>The periods of the organisation in PostgreSQL as "year-month-status".</summary>
        List<string> Periods(AccountInfo mo)
        {
            return Rows("SELECT \"Year\" || '-' || \"Month\" || '-' || \"Status\" FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" " +
                "WHERE \"Mo\" = @mo ORDER BY \"Year\", \"Month\"", mo);
        }

        List<string> Rows(string sql, object key)
        {
            var rows = new List<string>();
            using (NpgsqlCommand command = Command(sql, key))
            using (command.Connection)
            using (NpgsqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    rows.Add(reader.GetString(0));
            return rows;
        }

        object Scalar(string sql, object key)
        {
            using (NpgsqlCommand command = Command(sql, key))
            using (command.Connection)
            {
                object value = command.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        long Count(string sql, object key = null)
        {
            return (long)Scalar(sql, key);
        }

        NpgsqlCommand Command(string sql, object key)
        {
            var config = new XmlDocument();
            config.Load(Path.Combine(server.Folder, "ServerApp.exe.config"));
            var connection = new NpgsqlConnection(((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString"));
            connection.Open();
            var command = new NpgsqlCommand(sql, connection);
            object value = key is EntityRecord ? ((EntityRecord)key).PrimaryKey : key;
            command.Parameters.AddWithValue("mo", value ?? DBNull.Value);
            command.Parameters.AddWithValue("period", value ?? DBNull.Value);
            return command;
        }
    }
}
