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
    /// The plan request windows of the client for requests of the running server: the
    /// organisation's request opened as the editor of its data object, the fund's and ministry's
    /// review of it, and the local admin's script generation over the DocGenerator views.
    /// </summary>
    public class PlanRequestWindowTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public PlanRequestWindowTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            // As on a client, whose start loads the assemblies of its windows.
            System.Reflection.Assembly.Load(typeof(PlanForms.BasePlanRequestForm).Assembly.GetName());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        [Fact]
        public void TheOrganisationsRequestOpensAsItsEditorShowsItsCardAndValuesAndSavesTheirChanges()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 7");
            EntityRecord request = Request(mo, "Заявка на год");
            EntityRecord visits = Record("FIES.PLAN_PARAMETER", "Name", "Посещения", "ParameterType", 1);
            EntityRecord item = Record("FIES.PLAN_ITEM", "Plan", request);
            EntityRecord value = Record("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", visits, "Value", 10m);

            using (VCLibDataForm form = VCLibDataForm.CreateFor(context.Find("FIES.PLAN_REQUEST", request.PrimaryKey)))
            {
                Assert.Equal("PlanRequestMOForm", form.GetType().Name);
                form.Show();
                Application.DoEvents();
                TextBox description = Find<TextBox>(form, "descrTextBox");
                Assert.Equal("Заявка на год", description.Text);
                Assert.True(EntityRecord.AreEqual(mo, Find<PriteTra.UI.LinkBox>(form, "moLinkBox").Value));
                PlanForms.PlanRequestRow row = ((PlanForms.BasePlanRequestForm)form).Rows.Single();
                string column = "Q_" + visits.PrimaryKey.ToString().Replace("-", string.Empty);
                Assert.Equal(10m, ((ValueObject)row.GetType().GetProperty(column).GetValue(row)).NewValue);

                description.Text = "Заявка на год, уточнённая";
                row.GetType().GetProperty(column).SetValue(row, 12m);
                Find<ToolStrip>(form, "toolStrip1").Items["addStripButton"].PerformClick();
                PlanForms.PlanRequestRow added = ((PlanForms.BasePlanRequestForm)form).Rows.Single(r => r.PlanItem.IsNew);
                Assert.Equal(0m, ((ValueObject)added.GetType().GetProperty(column).GetValue(added)).NewValue);
                added.GetType().GetProperty(column).SetValue(added, 3m);
                form.FormClosingAction(true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal("Заявка на год, уточнённая", server.Rows("SELECT \"RequestDescription\" FROM \"FIES\".\"PLAN_REQUEST\" WHERE \"PlanID\" = '" + request.PrimaryKey + "'").Single()[0]);
            Assert.Equal(12m, server.Rows("SELECT \"Value\" FROM \"FIES\".\"PLAN_VALUE\" WHERE \"PlanValueID\" = '" + value.PrimaryKey + "'").Single()[0]);
            Assert.Equal(new object[] { 3m, 12m }, server.Rows("SELECT v.\"Value\" FROM \"FIES\".\"PLAN_VALUE\" v JOIN \"FIES\".\"PLAN_ITEM\" i ON i.\"PlanItemID\" = v.\"PlanItem\" WHERE i.\"Plan\" = '" + request.PrimaryKey + "' ORDER BY 1").Select(r => r[0]));
        }

        [Fact]
        public void TheReviewTotalsTheValuesAppliesCheckedRowsAndRejectsARowWithANoteThatMustHaveItsText()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 8");
            EntityRecord request = Request(mo, "Заявка на рассмотрении");
            EntityRecord visits = Record("FIES.PLAN_PARAMETER", "Name", "Посещения", "ParameterType", 1);
            EntityRecord first = Record("FIES.PLAN_ITEM", "Plan", request);
            EntityRecord second = Record("FIES.PLAN_ITEM", "Plan", request);
            EntityRecord firstValue = Record("FIES.PLAN_VALUE", "PlanItem", first, "PlanParameter", visits, "Value", 10m, "TfomsStatus", 1);
            EntityRecord secondValue = Record("FIES.PLAN_VALUE", "PlanItem", second, "PlanParameter", visits, "Value", 5m, "TfomsStatus", 1);
            Type reviewType = typeof(PlanForms.BasePlanRequestForm).Assembly.GetType("FIES.Client.PlanForms.PlanRequestTfomsOrMZForm");

            var messages = new List<string>();
            using (var form = (PlanForms.BasePlanRequestForm)Activator.CreateInstance(reviewType))
            using (var timer = new Timer { Interval = 100 })
            {
                form.LoadRecord(context.Find("FIES.PLAN_REQUEST", request.PrimaryKey));
                form.Show();
                Application.DoEvents();
                ToolStrip toolbar = Find<ToolStrip>(form, "toolStrip1");
                Assert.DoesNotContain(toolbar.Items.Cast<ToolStripItem>(), i => i.Name == "addStripButton" || i.Name == "deleteStripButton");
                var grid = Find<DevExpress.XtraGrid.GridControl>(form, "gctrl");
                var view = (DevExpress.XtraGrid.Views.Grid.GridView)grid.MainView;
                string column = "Q_" + visits.PrimaryKey.ToString().Replace("-", string.Empty);
                Assert.Equal(15m, view.Columns.Single(c => c.FieldName == column).Summary.Single().SummaryValue);

                toolbar.Items["checkAllStripButton"].PerformClick();
                toolbar.Items["applyStripButton"].PerformClick();
                toolbar.Items["uncheckAllItemStripButton"].PerformClick();
                Assert.All(form.Rows, r => Assert.Equal(2, r.Status));

                // The note window is modal: OK without a text is refused by the note's rule (the
                // message is closed), then the text is written and OK stores the note.
                int step = 0;
                timer.Tick += (sender, e) =>
                {
                    Form message = Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm })
                        .FirstOrDefault(f => f != null && f.GetType().Name.Contains("MessageBox"));
                    Form note = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "PlanNoteForm");
                    if (message != null)
                    {
                        // The message box draws its text itself: it is read from the box's own fields.
                        messages.Add(string.Join(" ", message.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(message))));
                        message.Close();
                    }
                    else if (note != null && step == 0)
                    {
                        step = 1;
                        note.BeginInvoke((Action)(() => Find<Button>(note, "okButton").PerformClick()));
                    }
                    else if (note != null && step == 1 && messages.Count > 0)
                    {
                        step = 2;
                        Find<TextBox>(note, "noteTextBox").Text = "Объёмы выше прошлогодних";
                        note.BeginInvoke((Action)(() => Find<Button>(note, "okButton").PerformClick()));
                    }
                };
                timer.Start();
                int row = form.Rows.ToList().FindIndex(r => EntityRecord.AreEqual(r.PlanItem, first));
                System.Drawing.Rectangle cell = grid.Items[row].Bounds;
                Cursor.Position = grid.PointToScreen(new System.Drawing.Point(cell.Left + 5, cell.Top + cell.Height / 2));
                var buttons = (DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit)grid.RepositoryItems[0];
                buttons.PerformClick(buttons.Buttons[2]);
                timer.Stop();

                Assert.Equal(2, step);
                Assert.Single(messages);
                Assert.Contains("NoteText", messages[0]);
                Assert.Equal(3, form.Rows.Single(r => EntityRecord.AreEqual(r.PlanItem, first)).Status);
                form.FormClosingAction(true);
            }

            Assert.Equal(3, server.Rows("SELECT \"TfomsStatus\" FROM \"FIES\".\"PLAN_VALUE\" WHERE \"PlanValueID\" = '" + firstValue.PrimaryKey + "'").Single()[0]);
            Assert.Equal(2, server.Rows("SELECT \"TfomsStatus\" FROM \"FIES\".\"PLAN_VALUE\" WHERE \"PlanValueID\" = '" + secondValue.PrimaryKey + "'").Single()[0]);
            object[] note = server.Rows("SELECT \"NoteText\", \"PlanItem\"::text, \"PlanNoteID\"::text FROM \"FIES\".\"PLAN_NOTE\" WHERE \"PlanRequest\" = '" + request.PrimaryKey + "'").Single();
            Assert.Equal(new object[] { "Объёмы выше прошлогодних", first.PrimaryKey.ToString() }, note.Take(2));
            Assert.Equal(note[2], server.Rows("SELECT \"PlanNote\"::text FROM \"FIES\".\"PLAN_ITEM\" WHERE \"PlanItemID\" = '" + first.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void AnInsurersStatusOfARequestOpensAsItsEditorWithTheRequestsCardAndIsAppliedAndSaved()
        {
            EntityRecord mo = Record("FIES.MO", "NAM_MOP", "Поликлиника 9");
            EntityRecord request = Request(mo, "Заявка для страховщика");
            EntityRecord visits = Record("FIES.PLAN_PARAMETER", "Name", "Посещения", "ParameterType", 1);
            Record("FIES.PLAN_VALUE", "PlanItem", Record("FIES.PLAN_ITEM", "Plan", request), "PlanParameter", visits, "Value", 7m);
            EntityRecord status = Record("FIES.SMO_PLAN_REQUEST_STATUS", "PlanRequest", request, "Smo", Record("FIES.SMO"), "Status", 1);

            using (VCLibDataForm form = VCLibDataForm.CreateFor(context.Find("FIES.SMO_PLAN_REQUEST_STATUS", status.PrimaryKey)))
            {
                Assert.Equal("SmoPlanRequestStatusForm", form.GetType().Name);
                form.Show();
                Application.DoEvents();
                Assert.Equal("Заявка для страховщика", Find<TextBox>(form, "descrTextBox").Text);
                var grid = Find<DevExpress.XtraGrid.GridControl>(form, "gctrl");
                Assert.Equal("7", grid.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Last().Text);

                Find<ToolStrip>(form, "toolStrip1").Items["applyStripButton"].PerformClick();
                form.FormClosingAction(true);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            Assert.Equal(2, server.Rows("SELECT \"Status\" FROM \"FIES\".\"SMO_PLAN_REQUEST_STATUS\" WHERE \"SmoPlanRequestStatusID\" = '" + status.PrimaryKey + "'").Single()[0]);
            Assert.Equal("Заявка для страховщика", server.Rows("SELECT \"RequestDescription\" FROM \"FIES\".\"PLAN_REQUEST\" WHERE \"PlanID\" = '" + request.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void TheRequestsSplitSettingsOpenFromItsWindowAndStoreTheirMonths()
        {
            EntityRecord request = Request(Record("FIES.MO", "NAM_MOP", "Поликлиника 10"), "Заявка с распределением");

            using (VCLibDataForm form = VCLibDataForm.CreateFor(context.Find("FIES.PLAN_REQUEST", request.PrimaryKey)))
            using (var timer = new Timer { Interval = 100 })
            {
                form.Show();
                Application.DoEvents();
                // The settings window is modal: a month is written in its row and OK stores it.
                bool done = false;
                timer.Tick += (sender, e) =>
                {
                    var settings = (PlanForms.SplitSettingsForm)Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is PlanForms.SplitSettingsForm);
                    if (settings == null || done)
                        return;
                    done = true;
                    object row = settings.Rows.Single();
                    row.GetType().GetProperty("January").SetValue(row, 30m);
                    settings.BeginInvoke((Action)(() => Find<Button>(settings, "okButton").PerformClick()));
                };
                timer.Start();
                Find<ToolStrip>(form, "toolStrip1").Items["splitSettingsButton"].PerformClick();
                timer.Stop();
                Assert.True(done);
            }

            Assert.Equal(30m, server.Rows("SELECT \"January\" FROM \"FIES\".\"SPLIT_SETTINGS\" WHERE \"PlanRequest\" = '" + request.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void ThePeriodsSectionDependencyTreeAddsAndDeletesSettingsThatTheServerCompletes()
        {
            Record("FIES.PLAN_SECTION", "Name", "Условия оказания", "SectionAlias", "MedicalTerms", "SectionLevel", 1, "SectionDependType", 0);
            Record("FIES.PLAN_SECTION", "Name", "Вид помощи", "SectionAlias", "MedicalType", "SectionLevel", 2, "SectionDependType", 0);
            Record("FIES.PLAN_SECTION", "Name", "Профиль", "SectionAlias", "Profile", "SectionLevel", 3, "SectionDependType", 0);
            EntityRecord period = Record("FIES.PLAN_PERIOD", "Year", 2045);
            EntityRecord day = Record("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Дневной стационар");
            EntityRecord special = Record("FIES.V008_MEDICAL_TYPE", "VMPNAME", "Специализированная");
            EntityRecord cardio = Record("FIES.V002_PROFILE", "PRNAME", "Кардиология");
            EntityRecord neuro = Record("FIES.V002_PROFILE", "PRNAME", "Неврология");
            Record("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", period, "MedicalTerms", day, "MedicalType", special, "Profile", cardio);

            using (var form = new PlanForms.SectionsDependSettingsForm())
            {
                form.Show();
                Application.DoEvents();
                Find<PriteTra.UI.LinkBox>(form, "periodLinkBox").Value = period;
                Find<Button>(form, "searchButton").PerformClick();
                var tree = Find<TreeView>(form, "tree");
                TreeNode type = tree.Nodes[0].Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().Single();
                Assert.True(EntityRecord.AreEqual(special, (EntityRecord)type.Tag));
                Assert.True(EntityRecord.AreEqual(cardio, (EntityRecord)type.Nodes.Cast<TreeNode>().Single().Tag));

                ToolStrip toolbar = Find<ToolStrip>(form, "toolStrip1");
                tree.SelectedNode = type;
                toolbar.Items["addAllButton"].PerformClick();
                tree.SelectedNode = type.Nodes.Cast<TreeNode>().Single(n => EntityRecord.AreEqual(cardio, (EntityRecord)n.Tag));
                toolbar.Items["delButton"].PerformClick();
                toolbar.Items["saveButton"].PerformClick();
            }

            var settings = server.Rows("SELECT COALESCE(t.\"UMPNAME\", '-') || '/' || COALESCE(y.\"VMPNAME\", '-') || '/' || COALESCE(p.\"PRNAME\", '-') " +
                "FROM \"FIES\".\"SECTION_DEPEND_SETTINGS\" s LEFT JOIN \"FIES\".\"V006_MEDICAL_TERMS\" t ON t.\"MedicalTermsID\" = s.\"MedicalTerms\" " +
                "LEFT JOIN \"FIES\".\"V008_MEDICAL_TYPE\" y ON y.\"MedicalTypeID\" = s.\"MedicalType\" LEFT JOIN \"FIES\".\"V002_PROFILE\" p ON p.\"ProfileID\" = s.\"Profile\" " +
                "WHERE s.\"PlanPeriod\" = '" + period.PrimaryKey + "'").Select(r => (string)r[0]).OrderBy(t => t, StringComparer.Ordinal);
            Assert.Equal(new[] { "Дневной стационар/-/-", "Дневной стационар/Специализированная/-", "Дневной стационар/Специализированная/Неврология" }, settings);
        }

        [Fact]
        public void APeriodsLimitsShowByLimitTypeKeepTheFilteredOrganisationAndAreStoredBySave()
        {
            EntityRecord period = Record("FIES.PLAN_PERIOD", "Year", 2046);
            EntityRecord volume = Record("FIES.PLAN_LIMIT_TYPE", "Name", "Предельный объём", "DisplayOrder", 1);
            EntityRecord first = Record("FIES.MO", "NAM_MOP", "Поликлиника 11");
            EntityRecord firstLimits = Record("FIES.PLAN_ITEM_LIMITS", "Mo", first, "PlanPeriod", period);
            Record("FIES.PLAN_ITEM_LIMITS", "Mo", Record("FIES.MO", "NAM_MOP", "Поликлиника 12"), "PlanPeriod", period);
            EntityRecord limit = Record("FIES.LIMIT_VALUE", "PlanItemLimits", firstLimits, "PlanLimitType", volume, "LimitValue", 100m);
            string column = "L_" + volume.PrimaryKey.ToString().Replace("-", string.Empty) + "_0";

            using (var form = new PlanForms.PlanLimitsForm())
            {
                form.Show();
                Application.DoEvents();
                Find<PriteTra.UI.LinkBox>(form, "periodLinkBox").Value = period;
                Find<Button>(form, "showAllBtn").PerformClick();
                Assert.Equal(2, form.Rows.Count);
                Find<PriteTra.UI.LinkBox>(form, "moFilterBox").Value = first;
                object row = form.Rows.Single();
                Assert.Equal(100m, row.GetType().GetProperty(column).GetValue(row));

                row.GetType().GetProperty(column).SetValue(row, 120m);
                Find<ToolStrip>(form, "toolbar").Items["СохранитьCommand"].PerformClick();
            }

            Assert.Equal(120m, server.Rows("SELECT \"LimitValue\" FROM \"FIES\".\"LIMIT_VALUE\" WHERE \"LimitValueID\" = '" + limit.PrimaryKey + "'").Single()[0]);
        }

        [Fact]
        public void ScriptGenerationFindsTheDocGeneratorViewsOfTheClientAndThePlatform()
        {
            var client = typeof(PlanForms.BasePlanRequestForm).Assembly;
            var platform = System.Reflection.Assembly.GetAssembly(typeof(DocGenerator));
            // Under Mono the client's WPF views do not load: the types that do are searched, by
            // their base classes (IsSubclassOf of a class), without loading a window that hosts WPF,
            // which would then stay unloadable in this process.
            List<Type> types = Loadable(client).Concat(Loadable(platform)).Where(IsDocGenerator).ToList();

            Assert.Contains(typeof(App.Bindings.BindingBase), types);
            Assert.Contains(client.GetType("App.Budget.Ui.BudgetGrid"), types);
            Assert.Contains(client.GetType("ItemAllocation.AllocationForm"), types);
            Assert.DoesNotContain(typeof(DocGenerator), types);

            // As the generation writes them: a view with a record gives its table's scripts.
            var ids = new Dictionary<string, int>();
            var panel = new App.Bindings.RecordFieldsPanel();
            panel.SetEntity(context.Create("FIES.PLAN_NOTE", false));
            string script = SummaryWriter.GetTableScript(panel, ids);
            Assert.Contains("PLAN_NOTE", script);
            Assert.Contains("NoteText", SummaryWriter.GetServerFileScript(panel));
            Assert.Contains("FIES.PLAN_NOTE", ids.Keys);
        }

        static bool IsDocGenerator(Type type)
        {
            for (Type t = type.BaseType; t != null; t = t.BaseType)
                if (t == typeof(DocGenerator))
                    return true;
            return false;
        }

        static IEnumerable<Type> Loadable(System.Reflection.Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (System.Reflection.ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>A plan request of the organisation (its save writes the plan row of its key that its items refer to).</summary>
        EntityRecord Request(EntityRecord mo, string description)
        {
            EntityRecord request = context.Create("CALDANIX.PLAN_REQUEST", true);
            request.SetFieldValue(new Schema.FieldDescriptor("CreatorUser"), Record("FIES.USERS", "Mo", mo));
            request.SetFieldValue(new Schema.FieldDescriptor("Mo"), mo);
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
