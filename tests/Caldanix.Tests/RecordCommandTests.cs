extern alias client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CreateMonitoringPeriodProcesses;
using DataAccess;
using EntityFactories;
using FinancialMonitoringReporting;
using VCLib.Client;
using Xunit;

namespace Caldanix.Tests
{
    /// <summary>
    /// The record's commands in the toolbar of its window, run as users run them on the running
    /// server: the signed-in user opens a financial monitoring period, chooses a status command
    /// (queued by the window) and closes the window with OK, which runs it on the window's record.
    /// </summary>
    public class RecordCommandTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public RecordCommandTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            DataContext.Current = context;
            new client::FIES.Client.SchemaClientStarter().Initialize(null, new System.Collections.Hashtable());
        }

        [Fact]
        public void TheOrganisationsUserSubmitsThePeriodFromItsWindowAndTheServerWritesItsHistory()
        {
            EntityRecord mo = Mo();
            EntityRecord period = Period(mo);

            string[] toolbar = RunFromWindow(SignInUser(mo), period, "Отправить период на рассмотрение", () =>
                // The command waits for the window's OK.
                Assert.Equal(new[] { "0" }, Rows("SELECT \"Status\"::text FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" WHERE \"Mo\" = @p0", mo)));

            Assert.Equal(new[] { "Отправить период на рассмотрение", "Вернуть период в открытые" }, toolbar);
            Assert.Equal(new[] { "1" }, Rows("SELECT \"Status\"::text FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" WHERE \"Mo\" = @p0", mo));
            Assert.Equal(new[] { "1:1" }, History(period));
        }

        [Fact]
        public void TheReviewerClosesThePeriodFromItsWindowAndTheOrganisationsSubmitOfTheClosedPeriodIsRefused()
        {
            EntityRecord mo = Mo();
            EntityRecord period = Period(mo);

            string[] toolbar = RunFromWindow(SignInUser(null), period, "Закрыть отчётный период", () => { });
            Assert.Equal(new[] { "Закрыть отчётный период", "Подтвердить закрытие периода", "Отклонить закрытие периода", "Открыть отчётный период" }, toolbar);
            Assert.Equal(new[] { "2" }, History(period).Select(h => h.Substring(2)));

            RunFromWindow(SignInUser(mo), period, "Отправить период на рассмотрение", () => { });
            Assert.Equal("2", Rows("SELECT \"Status\"::text FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS\" WHERE \"FinancialMonitoringReportingPeriodsID\" = @p0", period)[0]);
            Assert.Equal(new[] { "1:2" }, History(period));
        }

        /// <summary>
        /// Signs the user in, opens the window of the period (read as the user reads it), clicks the
        /// command's button, runs the check and closes the window with OK; returns the captions of
        /// the record's buttons.
        /// </summary>
        string[] RunFromWindow(string login, EntityRecord period, string command, Action beforeOk)
        {
            ClientContext.TSServer.SetServerAddress("127.0.0.1", server.Port.ToString());
            ClientContext.TSServer.Connect(login);
            try
            {
                var messages = new List<string>();
                using (VCLibDataForm form = VCLibDataForm.CreateFor(DataContext.Current.Find("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", period.PrimaryKey)))
                using (CloseMessageBoxes(messages))
                {
                    Assert.IsType<client::FIES.Client.FinancialMonitoringReportingPeriodsForm>(form);
                    form.Show();
                    Application.DoEvents();
                    var strip = (ToolStrip)form.Controls.Find("commandStrip", true).Single();
                    // The process modules' commands (ClientContext.ToolCommands) follow the record's.
                    string[] captions = strip.Items.Cast<ToolStripItem>().Where(i => i.Enabled).Select(i => i.Text)
                        .Except(ClientContext.TSServer.ToolCommands.Select(c => c.Name)).ToArray();
                    ((ToolStripButton)strip.Items[command + "Button"]).PerformClick();
                    beforeOk();
                    form.FormClosingAction(true);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                    Assert.Empty(messages);
                    return captions;
                }
            }
            finally
            {
                ClientContext.TSServer.Disconnect();
                SessionProvider.Instance.CurrentUser = null;
                server.Connect();
                DataContext.Current = context;
            }
        }

        /// <summary>Closes each message box the window shows (a failed command), keeping its text.</summary>
        static IDisposable CloseMessageBoxes(List<string> messages)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    messages.Add(string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)) + " " + box.Text);
                    box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        EntityRecord Mo()
        {
            EntityRecord mo = context.Create("FIES.MO", true);
            mo.SetFieldValue(new Schema.FieldDescriptor("NAM_MOP"), "Clinic " + Guid.NewGuid().ToString("N").Substring(0, 6));
            context.Save(mo);
            return mo;
        }

        /// <summary>A platform user to sign in as, with its FIES user of the same key in the organisation (none for null); its login.</summary>
        string SignInUser(EntityRecord mo)
        {
            string login = "user-" + Guid.NewGuid().ToString("N");
            EntityRecord user = context.Create("VCLib.BASE_USERS", false);
            user.SetFieldValue(User.LoginField, login);
            context.Save(user);
            EntityRecord fiesUser = context.Create("FIES.USERS", false);
            fiesUser.SetFieldValue(new Schema.FieldDescriptor("UsersID"), user.PrimaryKey);
            fiesUser.SetFieldValue(App.Users.Users2.MoKey, mo);
            context.Save(fiesUser);
            return login;
        }

        /// <summary>The organisation's period of January 2027, made by the server's create process.</summary>
        EntityRecord Period(EntityRecord mo)
        {
            var period = FinancialMonitoringReportingPeriodsEntity.CreateRecord(true, context);
            period.SetMo((Fies.Organizations.AccountInfo)mo);
            period.GetYear().SetValue(2027);
            period.GetMonth().SetValue(1);
            CreateMonitoringPeriodLauncher.LaunchCreateMonitoringPeriod(period);
            return context.SelectBy("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", "Mo", mo.PrimaryKey).Single();
        }

        /// <summary>The period's history rows as "HistoryId:Status".</summary>
        List<string> History(EntityRecord period)
        {
            return Rows("SELECT \"HistoryId\" || ':' || \"Status\" FROM \"FIES\".\"FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY\" " +
                "WHERE \"FinancialMonitoringReportingPeriodsID\" = @p0 ORDER BY 1", period);
        }

        List<string> Rows(string sql, EntityRecord key)
        {
            return server.Rows(sql, key.PrimaryKey).ConvertAll(r => (string)r[0]);
        }
    }
}
