extern alias client;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;
using VCLib.Client;
using Xunit;
using PlanForms = client::FIES.Client.PlanForms;
using ValueObject = client::FIES.Client.CustomClasses.ValueObject;

namespace Caldanix.Tests
{
    /// <summary>
    /// The plan period windows of the client for records of the running server: the external plan
    /// sums, the organisations' parameters and the copy of a plan request.
    /// </summary>
    public class PlanRequestFormsTests : IClassFixture<RunningServer>, IDisposable
    {
        readonly RunningServer server;
        readonly DataContext context;

        public PlanRequestFormsTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            System.Reflection.Assembly.Load(typeof(PlanForms.BasePlanRequestForm).Assembly.GetName());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            // As on a client: the shared planning helpers read through the server.
            DataContext.Current = context;
        }

        public void Dispose()
        {
            DataContext.Current = null;
            // The planning caches hold this server's sections: a later reader reads its own.
            Fies.Planning.PeriodCache.ClearCaches();
            Fies.Planning.PeriodCache.ResetParameterDefinitions();
        }

        [Fact]
        public void APeriodsExternalSumsShowAMonthColumnPerParameterGroupOfTheChosenProtocolAndAreStoredBySave()
        {
            EntityRecord period = Record("FIES.PLAN_PERIOD", "Year", 2047);
            EntityRecord protocol = Record("FIES.PROTOCOL", "Number", "12-П");
            EntityRecord group = Record("FIES.PARAMETER_GROUP", "Name", "Взрослые", "ParametrOrder", 1);
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 13");
            EntityRecord sum = Record("FIES.EXTERNAL_PLAN_SUM", "Mo", mo, "PlanPeriod", period, "Protocol", protocol, "Type", 1);
            Record("FIES.EXTERNAL_PLAN_SUM", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 14"), "PlanPeriod", period, "Type", 1);
            EntityRecord value = Record("FIES.EXTERNAL_PLAN_SUM_VALUE", "ExternalPlanSum", sum, "ParameterGroup", group, "March", 40m);
            string march = "E_" + group.PrimaryKey.ToString().Replace("-", string.Empty) + "_March";

            using (var form = new PlanForms.ExternalPlanSumForm())
            {
                form.Show();
                Application.DoEvents();
                Find<PriteTra.UI.LinkBox>(form, "periodLinkBox").Value = period;
                Find<Button>(form, "showAllBtn").PerformClick();
                Assert.Equal(2, form.Rows.Count);
                Find<PriteTra.UI.LinkBox>(form, "protocollinkBox").Value = protocol;
                Find<Button>(form, "showAllBtn").PerformClick();
                object row = form.Rows.Single();
                Assert.Equal(40m, row.GetType().GetProperty(march).GetValue(row));

                row.GetType().GetProperty(march).SetValue(row, 45m);
                Find<ToolStrip>(form, "toolbar").Items["СохранитьCommand"].PerformClick();
            }

            Assert.Equal(45m, server.Rows("SELECT \"March\" FROM \"FIES\".\"EXTERNAL_PLAN_SUM_VALUE\" WHERE \"MonthValuesID\" = '" + value.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void AnOrganisationsParameterShowsItsItemsValuesByAgeGroupAndIsSavedWithThemOnlyWithASection()
        {
            EntityRecord section = Record("FIES.PLAN_SECTION", "Name", "Профиль", "SectionAlias", "Profile", "SectionLevel", 1, "SectionDependType", 0);
            EntityRecord adults = Record("FIES.AGE_GROUP", "Name", "Взрослые");
            EntityRecord beds = Record("FIES.MO_PARAMETER_VALUE_TYPE", "Name", "Число коек", "AgeGroup", adults, "ValueType", 1);
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 15");
            EntityRecord parameter = context.Create("FIES.MO_PARAMETER", false);
            parameter.SetFieldValue(new Schema.FieldDescriptor("Name"), "Коечный фонд");
            ((PlanValueSmoSet)parameter.GetFields()["MoParameterSections"]).AddNew().SetFieldValue(new Schema.FieldDescriptor("PlanSection"), section);
            ((PlanValueSmoSet)parameter.GetFields()["MoParameterMoParameterValueTypes"]).AddNew().SetFieldValue(new Schema.FieldDescriptor("MoParameterValueType"), beds);
            context.Save(parameter);
            EntityRecord item = Record("FIES.MO_PARAMETER_ITEM", "MoParameter", parameter, "Mo", mo, "DateBegin", new DateTime(2047, 1, 1));
            EntityRecord value = Record("FIES.MO_PARAMETER_VALUE_FLOAT", "MoParameterItem", item, "MoParameterValueType", beds, "Value", 10m);
            string column = "P_" + beds.PrimaryKey.ToString().Replace("-", string.Empty);
            // The parameter loses its section: its rule refuses the save until it has one again.
            server.Rows("DELETE FROM \"FIES\".\"MO_PARAMETER_SECTION\" WHERE \"MoParameter\" = '" + parameter.PrimaryKey + "' RETURNING 1");

            var messages = new List<string>();
            using (var form = new PlanForms.MoParametersForm())
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox"));
                    if (message == null)
                        return;
                    messages.Add(string.Join(" ", message.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(message))));
                    message.Close();
                };
                timer.Start();
                form.Show();
                Application.DoEvents();
                var parameterBox = Find<PriteTra.UI.LinkBox>(form, "moParameterLinkBox");
                parameterBox.Value = parameter;
                object row = form.Rows.Single();
                Assert.Equal(10m, row.GetType().GetProperty(column).GetValue(row));
                Assert.Equal("Взрослые", Find<DevExpress.XtraGrid.GridControl>(form, "gctrl").MainView is DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView view
                    ? view.Bands.Cast<DevExpress.XtraGrid.Views.BandedGrid.GridBand>().Single(b => b.Columns.Any(c => c.FieldName == column)).Caption : null);
                row.GetType().GetProperty(column).SetValue(row, 12m);
                ToolStrip toolbar = Find<ToolStrip>(form, "toolbar");
                toolbar.Items["СохранитьCommand"].PerformClick();
                Assert.Contains("Выберите как минимум один раздел", Assert.Single(messages));

                Record("FIES.MO_PARAMETER_SECTION", "MoParameter", parameter, "PlanSection", section);
                parameterBox.Value = null;
                parameterBox.Value = parameter;
                row = form.Rows.Single();
                row.GetType().GetProperty(column).SetValue(row, 12m);
                row.GetType().GetProperty("DateEnd").SetValue(row, new DateTime(2047, 12, 31));
                Find<LinkLabel>(form, "addlink").GetType().GetMethod("OnLinkClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(Find<LinkLabel>(form, "addlink"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                object added = form.Rows.Last();
                added.GetType().GetProperty("DateBegin").SetValue(added, new DateTime(2048, 1, 1));
                toolbar.Items["СохранитьCommand"].PerformClick();
                timer.Stop();
                Assert.Single(messages);
            }

            Assert.Equal(12m, server.Rows("SELECT \"Value\" FROM \"FIES\".\"MO_PARAMETER_VALUE_FLOAT\" WHERE \"MoParameterValueID\" = '" + value.PrimaryKey + "'").Single()[0]);
            Assert.Equal(new object[] { new DateTime(2047, 1, 1), new DateTime(2048, 1, 1) }, server.Rows("SELECT \"DateBegin\" FROM \"FIES\".\"MO_PARAMETER_ITEM\" WHERE \"MoParameter\" = '" + parameter.PrimaryKey + "' ORDER BY 1").Select(r => r[0]));
            Assert.Equal(new DateTime(2047, 12, 31), server.Rows("SELECT \"DateEnd\" FROM \"FIES\".\"MO_PARAMETER_ITEM\" WHERE \"MoParameterItemID\" = '" + item.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void SeveralItemsAreAddedToARequestAsCopiesOfTheOrganisationsItemsCheckedInTheCopyWindowAndSavedWithIt()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 16");
            EntityRecord lastYear = Record("FIES.PLAN_PERIOD", "Year", 2049);
            EntityRecord thisYear = Record("FIES.PLAN_PERIOD", "Year", 2050);
            EntityRecord visits = Record("FIES.PLAN_PARAMETER", "Name", "Посещения", "ParameterType", 1, "IsActive", true);
            EntityRecord source = Request(mo, lastYear, "Заявка прошлого года");
            // The plan's sections (the parameter's test may have saved "Profile") and the item's values of them.
            string[] aliases = { "Profile", "MedicalTerms", "MedicalType" };
            for (int i = 0; i < aliases.Length; i++)
                if (context.SelectBy("FIES.PLAN_SECTION", "SectionAlias", aliases[i]).Count == 0)
                    Record("FIES.PLAN_SECTION", "Name", aliases[i], "SectionAlias", aliases[i], "SectionLevel", i + 1, "SectionDependType", 0);
            var sections = new object[] { Record("FIES.V002_PROFILE", "PRNAME", "Кардиология"), Record("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Дневной стационар"),
                Record("FIES.V008_MEDICAL_TYPE", "VMPNAME", "Специализированная") };
            EntityRecord sourceItem = Record("FIES.PLAN_ITEM", "Plan", source, "Profile", sections[0], "MedicalTerms", sections[1], "MedicalType", sections[2]);
            Record("FIES.PLAN_VALUE", "PlanItem", sourceItem, "PlanParameter", visits, "Value", 10m);
            Record("FIES.PLAN_VALUE", "PlanItem", Record("FIES.PLAN_ITEM", "Plan", source), "PlanParameter", visits, "Value", 4m);
            EntityRecord request = Request(mo, thisYear, "Заявка на год");
            string column = "Q_" + visits.PrimaryKey.ToString().Replace("-", string.Empty);

            // The copy keeps the values of the parameters that the item's sections call for: the
            // parameter is called for by every section (any value). As on a client started now,
            // the planning caches read this server's sections and parameters.
            foreach (EntityRecord section in context.Select(new DataQuery("FIES.PLAN_SECTION")))
                Record("FIES.PLAN_PARAMETR_SECTION", "PlanParameter", visits, "PlanSection", section);
            Fies.Planning.PeriodCache.ClearCaches();
            Fies.Planning.PeriodCache.ResetParameterDefinitions();

            int shown = 0;
            object[] listed = null;
            using (VCLibDataForm form = VCLibDataForm.CreateFor(context.Find("FIES.PLAN_REQUEST", request.PrimaryKey)))
            using (var timer = new Timer { Interval = 100 })
            {
                form.Show();
                Application.DoEvents();
                // The copy window is modal: the last year's items are shown, the item is checked and OK copies it.
                timer.Tick += (sender, e) =>
                {
                    var copy = (PlanForms.PlanRequestCopyForm)Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PlanForms.PlanRequestCopyForm);
                    if (copy == null || shown > 0)
                        return;
                    shown = copy.Rows.Count + 1;
                    Find<PriteTra.UI.LinkBox>(copy, "periodLinkBox").Value = lastYear;
                    shown += copy.Rows.Count * 10;
                    var checkedRow = (PlanForms.PlanRequestCopyRow)copy.Rows.Single(r => sourceItem.PrimaryKey.Equals(((PlanForms.PlanRequestCopyRow)r).Id));
                    checkedRow.Checked = true;
                    listed = checkedRow.Cells.Skip(1).Take(3).ToArray();
                    copy.BeginInvoke((Action)(() => Find<Button>(copy, "okButton").PerformClick()));
                };
                timer.Start();
                Find<ToolStrip>(form, "toolStrip1").Items["multiAddStripButton"].PerformClick();
                timer.Stop();
                Assert.Equal(21, shown);
                Assert.Equal(sections, listed);
                PlanForms.PlanRequestRow row = ((PlanForms.BasePlanRequestForm)form).Rows.Single();
                Assert.Equal(10m, ((ValueObject)row.GetType().GetProperty(column).GetValue(row)).NewValue);
                row.GetType().GetProperty(column).SetValue(row, 11m);
                form.FormClosingAction(true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(11m, server.Rows("SELECT v.\"Value\" FROM \"FIES\".\"PLAN_VALUE\" v JOIN \"FIES\".\"PLAN_ITEM\" i ON i.\"PlanItemID\" = v.\"PlanItem\" WHERE i.\"Plan\" = '" + request.PrimaryKey + "'").Single()[0]);
            Assert.Equal(sections.Select(r => ((EntityRecord)r).PrimaryKey), server.Rows("SELECT \"Profile\", \"MedicalTerms\", \"MedicalType\" FROM \"FIES\".\"PLAN_ITEM\" WHERE \"Plan\" = '" + request.PrimaryKey + "'").Single());
            Assert.Equal(new object[] { 4m, 10m }, server.Rows("SELECT v.\"Value\" FROM \"FIES\".\"PLAN_VALUE\" v JOIN \"FIES\".\"PLAN_ITEM\" i ON i.\"PlanItemID\" = v.\"PlanItem\" WHERE i.\"Plan\" = '" + source.PrimaryKey + "' ORDER BY 1").Select(r => r[0]));
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>A plan request of the organisation for the period (its save writes the plan row of its key that its items refer to).</summary>
        EntityRecord Request(EntityRecord mo, EntityRecord period, string description)
        {
            EntityRecord request = context.Create("CALDANIX.PLAN_REQUEST", true);
            request.SetFieldValue(new Schema.FieldDescriptor("CreatorUser"), Record("FIES.USERS", "Mo", mo));
            request.SetFieldValue(new Schema.FieldDescriptor("Mo"), mo);
            request.SetFieldValue(new Schema.FieldDescriptor("PlanPeriod"), period);
            request.SetFieldValue(new Schema.FieldDescriptor("RequestDescription"), description);
            request.SetFieldValue(new Schema.FieldDescriptor("YearStatus"), 1);
            context.Save(request);
            return request;
        }

        EntityRecord Record(string dataName, params object[] fieldsAndValues)
        {
            return context.Saved(dataName, false, fieldsAndValues);
        }
    }
}
