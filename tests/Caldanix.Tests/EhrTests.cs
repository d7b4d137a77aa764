using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using DataAccess;
using EHR.Entities;
using EHR.Entities.MessageObjects;
using EntityFactories;
using Npgsql;
using Xunit;
using Process = VCLib.Common.Process;

namespace Caldanix.Tests
{
    /// <summary>
    /// The stand-in NSI service (stubs/NsiService, started as the README says, on a free port) and
    /// a running server whose endpoint "SOAPServPortType" points at it. The EHR holders read the
    /// loaded books when the server starts, so a first server loads the insurers book (two
    /// versions) and the document types book from the stand-in and is given the dependency row of
    /// an attribute and the additional parameter of the insurers book, as a client gives them;
    /// the tests run on a second server started on a copy of that database.
    /// </summary>
    public sealed class EhrServer : IDisposable
    {
        public const string InsurersOid = "1.2.643.5.1.13.13.99.2.366";
        public const string DocumentTypesOid = "1.2.643.5.1.13.13.99.2.195";

        readonly System.Diagnostics.Process nsi;
        readonly RunningServer loader;

        public EhrServer()
        {
            string address = "http://127.0.0.1:" + RunningServer.FreePort() + "/nsi";
            nsi = System.Diagnostics.Process.Start(new ProcessStartInfo("mono", Path.Combine(TestSettings.RepoRoot, "bin", "NsiService.exe") + " " + address) { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.StartsWith("NSI service listening", nsi.StandardOutput.ReadLine());
                loader = Prepare(address);
            }
            catch
            {
                nsi.Kill();
                throw;
            }
        }

        RunningServer Prepare(string address)
        {
            // The EHR record classes, so that the records the server sends back are of them here too.
            EhrServices.ServiceRegistrar.Register(null);

            var loader = new RunningServer(config => PointAtNsi(config, address));
            try
            {
                Connect(loader);
                Load("EHR.EHR_RUS_MDN366", InsurersOid, "1.1");
                InsurersVersion = Load("EHR.EHR_RUS_MDN366", InsurersOid, null);
                DocumentTypesVersion = Load("EHR.EHR_RUS", DocumentTypesOid, null);
                EntityRecord entity = Save("VCLib.ENTITIES", "EntityID", EntityRecord.GetSectionByName("FIES.MO").GetId(), "Name", "FIES.MO");
                EntityRecord attribute = Save("EHR.EHR_ATTRIBUTE", "Code", "INSURER", "Name", "Страховая организация");
                EntityRecord book = Save("EHR.EHR_REF_BOOK", "RefCode", "EHR.EHR_RUS_MDN366", "Reference", "MDN366", "Oid", InsurersOid);
                Save("EHR.EHR_REFERENCE", "Entity", entity, "Attribute", attribute, "PId", book, "RefId", book);
                EntityRecord unloaded = Save("EHR.EHR_REF_BOOK", "RefCode", "EHR.EHR_RUS_F032", "Reference", "F032");
                Save("EHR.EHR_REFERENCE", "Entity", entity, "Attribute", Save("EHR.EHR_ATTRIBUTE", "Code", "LICENCE"), "PId", unloaded);
                EntityRecord consultation = Context.Find("EHR.EHR_RUS", Rows("select \"EhrRusID\" from \"EHR\".\"EHR_RUS\" where \"IdEHR\" = 75").Single()[0]);
                EntityRecord parameter = Save("EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS", "EhrRef", Context.Find("EHR.EHR_RUS_REF_BOOKS", InsurersVersion), "DocumentType", consultation);
                Save("EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS", "AdditionalParams", parameter, "FieldNumber", 4, "FieldValue", "Страховщик пациента");
                loader.Stop();
                Npgsql.NpgsqlConnection.ClearAllPools();

                string copyOf = ConnectionString;
                Server = new RunningServer(config =>
                {
                    PointAtNsi(config, address);
                    string database = new NpgsqlConnectionStringBuilder(((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString")).Database;
                    using (var connection = new NpgsqlConnection(new NpgsqlConnectionStringBuilder(copyOf) { Database = "postgres" }.ConnectionString))
                    {
                        connection.Open();
                        new NpgsqlCommand("create database \"" + database + "\" template \"" + new NpgsqlConnectionStringBuilder(copyOf).Database + "\"", connection).ExecuteNonQuery();
                    }
                });
                Connect(Server);
            }
            catch
            {
                loader.Dispose();
                throw;
            }
            return loader;
        }

        static void PointAtNsi(XmlDocument config, string address)
        {
            ((XmlElement)config.SelectSingleNode("//client/endpoint[@name='SOAPServPortType']")).SetAttribute("address", address);
        }

        /// <summary>The server the context is connected to (the loader, then the copy).</summary>
        RunningServer connected;

        void Connect(RunningServer server)
        {
            connected = server;
            server.Connect();
            Context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
            var config = new XmlDocument();
            config.Load(Path.Combine(server.Folder, "ServerApp.exe.config"));
            ConnectionString = ((XmlElement)config.SelectSingleNode("//connectionStrings/add[@name='FIES']")).GetAttribute("connectionString");
        }

        public RunningServer Server { get; private set; }
        public DataContext Context { get; private set; }
        public string ConnectionString { get; private set; }
        /// <summary>The newest version of the insurers book (1.2).</summary>
        public Guid InsurersVersion { get; private set; }
        /// <summary>The version of the document types book (3.4), whose entries are EHR.EHR_RUS itself.</summary>
        public Guid DocumentTypesVersion { get; private set; }

        /// <summary>Loads a version of a book from the NSI service on the server (the newest one without a version); gives the id of the version.</summary>
        public Guid Load(string entity, string oid, string version)
        {
            var load = new Process("LoadRefBookProcess");
            load.SetParameterValue("EhrEntity", entity);
            load.SetParameterValue("OID", oid);
            if (version != null)
                load.SetParameterValue("CurrVersion", version);
            return (Guid)load.Run()[load];
        }

        public EntityRecord Save(string dataName, params object[] columnsAndValues)
        {
            return Context.Saved(dataName, false, columnsAndValues);
        }

        public List<object[]> Rows(string sql, params object[] values)
        {
            return connected.Rows(sql, values);
        }

        public void Dispose()
        {
            Process.Runner = null;
            if (Server != null)
                Server.Dispose();
            loader.Dispose();
            nsi.Kill();
            nsi.WaitForExit();
        }
    }

    /// <summary>
    /// The EHR reference books on the running server: each process of the EHR plug-in sent over
    /// remoting as a client sends it, on the books loaded from the stand-in NSI service.
    /// </summary>
    public class EhrTests : IClassFixture<EhrServer>
    {
        readonly EhrServer ehr;

        public EhrTests(EhrServer ehr)
        {
            this.ehr = ehr;
        }

        static Process Make(string name, params object[] parametersAndValues)
        {
            var process = new Process(name);
            for (int i = 0; i < parametersAndValues.Length; i += 2)
                process.SetParameterValue((string)parametersAndValues[i], parametersAndValues[i + 1]);
            return process;
        }

        /// <summary>Runs the process on the server; gives its result.</summary>
        static object Ask(string name, params object[] parametersAndValues)
        {
            Process process = Make(name, parametersAndValues);
            return process.Run()[process];
        }

        [Fact]
        public void ABookLoadedFromTheNsiServiceLandsInTheTables()
        {
            Guid id = ehr.Load("EHR.EHR_RUS", EhrServer.DocumentTypesOid, null);
            Assert.Equal(new object[] { "EHR_RUS", "3.4", EhrServer.DocumentTypesOid, true, "EHR.EHR_RUS" },
                ehr.Rows("select b.\"Code\", b.\"CurrVersion\", b.\"OID\", b.\"isActual\", e.\"Name\" from \"EHR\".\"EHR_RUS_REF_BOOKS\" b join \"VCLib\".\"ENTITIES\" e on e.\"EntityID\" = b.\"Entities\" where b.\"EhrRusRefBooksID\" = @p0", id).Single());
            Assert.Equal(new[] { "75 Протокол консультации", "76 Направление на госпитализацию" },
                ehr.Rows("select \"CodeEHR\" || ' ' || \"NameEHR\" from \"EHR\".\"EHR_RUS\" where \"EhrRusRefBooks\" = @p0 order by \"IdEHR\"", id).Select(r => (string)r[0]));

            // A version read from a CSV file of the book (RefbookReader) instead of the service.
            var fromFile = (Guid)Ask("LoadRefBookProcess", "EhrEntity", "EHR.EHR_RUS", "CurrVersion", "3.3",
                "FileName", Path.Combine(TestSettings.RepoRoot, "003_EHR", "samples", "doctypes.csv"));
            Assert.Equal(new[] { "75|Протокол консультации", "77|Выписной эпикриз; стационар", "|Справка" },
                ehr.Rows("select coalesce(\"CodeEHR\", '') || '|' || \"NameEHR\" from \"EHR\".\"EHR_RUS\" where \"EhrRusRefBooks\" = @p0 order by \"IdEHR\"", fromFile).Select(r => (string)r[0]));

            // A version the service does not hold: the load ends with the service's message, and nothing is loaded.
            Assert.Equal("Версия 3.5 справочника " + EhrServer.DocumentTypesOid + " не найдена",
                Assert.Throws<VCLib.Common.ProcessException>(() => ehr.Load("EHR.EHR_RUS", EhrServer.DocumentTypesOid, "3.5")).Message);
            Assert.Empty(ehr.Rows("select 1 from \"EHR\".\"EHR_RUS_REF_BOOKS\" where \"CurrVersion\" = '3.5'"));
        }

        [Fact]
        public void ALoadedVersionRefreshesTheProgramSettingsAsTheVersionsSaveDoes()
        {
            // The FIES records, as the client makes them.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            // A saved version makes the settings holder read the settings: an applied protocol changes nothing (2).
            EntityRecord settings = ehr.Context.ChangedSettings("PlanRequestCorrectCreationType", 2);
            ehr.Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F013", "CurrVersion", "1.0");
            // Then they copy an applied protocol's values to proposals (0), which the holder answers once a loaded version refreshed it.
            settings.SetFieldValue(new Schema.FieldDescriptor("PlanRequestCorrectCreationType"), 0);
            ehr.Context.Save(settings);
            ehr.Load("EHR.EHR_RUS", EhrServer.DocumentTypesOid, "3.4");

            EntityRecord request = ehr.Context.New("FIES.PLAN_REQUEST", true, "PlanPeriod", ehr.Save("FIES.PLAN_PERIOD", "Year", 2030), "Mo", ehr.Save("FIES.MO", "MoCode", "460009"));
            EntityRecord item = ((Caldanix.Planning2.ItemNames)request).GetPlanItems().AddNew();
            ehr.Context.Save(request);
            ehr.Save("FIES.PLAN_VALUE", "PlanItem", item, "PlanParameter", ehr.Save("FIES.PLAN_PARAMETER", "Name", "Visits", "ParameterType", 1), "Value", 100m);
            EntityRecord protocol = ehr.Context.New("FIES.MEETING_PROTOCOL_ON_REQUEST", false, "IsApply", true);
            ((PlanValueSmoSet)protocol.GetFields()["RequestsInProtocol"]).AddNew().SetFieldValue(new Schema.FieldDescriptor("PlanRequest"), request);
            ehr.Context.Save(protocol);
            ehr.Context.Save(ehr.Context.Find("FIES.MEETING_PROTOCOL_ON_REQUEST", protocol.PrimaryKey));
            Assert.Equal(new object[] { 100m }, ehr.Rows("select \"Value\" from \"FIES\".\"PLAN_VALUE_PROPOSAL\" where \"PlanItem\" = @p0", item.PrimaryKey).Select(r => r[0]));
        }

        [Fact]
        public void TheBookCacheGivesABooksRowAndItsRowForADocumentType()
        {
            var asked = new List<RequestedEhrDictionary>
            {
                new RequestedEhrDictionary { EhrCode = "MDN366" },
                new RequestedEhrDictionary { EhrCode = "MDN366", DocumentType = "75" },
                new RequestedEhrDictionary { EhrCode = "MDN366", DocumentType = "76" },
            };
            var rows = (List<EhrRefBooks>)Ask("GetRefBooksProcess", "ListOfDictionaries", asked);
            Assert.Equal(new object[] { "MDN366", EhrServer.InsurersOid, "1.2", null }, new object[] { rows[0].Code, rows[0].CodeSystem, rows[0].CurrVersion, rows[0].DisplayName });
            Assert.Equal(new object[] { "MDN366", "1.2", "Страховщик пациента", "75" }, new object[] { rows[1].Code, rows[1].CurrVersion, rows[1].DisplayName, rows[1].CDADocumentType });
            Assert.Null(rows[2]);

            var single = (EhrRefBooks)Ask("GetRefBooksProcess", "CodeEHR", "MDN366", "CDADocumentType", "75");
            Assert.Equal("Страховщик пациента", single.DisplayName);
            Assert.Equal("1.2", Ask("GetRefBookLatestVersionProcess", "CodeEHR", "MDN366"));
            Assert.Null(Ask("GetRefBookLatestVersionProcess", "CodeEHR", "F032"));

            // A version saved on the running server joins the cache, and its rows follow its changes.
            EntityRecord added = ehr.Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F012", "Name", "Тарифы", "CurrVersion", "2.1", "OID", "1.2.643.5.1.13.13.99.2.12");
            Assert.Equal("Тарифы", ((EhrRefBooks)Ask("GetRefBooksProcess", "CodeEHR", "F012")).CodeSystemName);
            added.SetFieldValue(EhrColumns.Name, "Тарифы ОМС");
            added.SetFieldValue(EhrColumns.CurrVersion, "2.2");
            ehr.Context.Save(added);
            EhrRefBooks changed = (EhrRefBooks)Ask("GetRefBooksProcess", "CodeEHR", "F012");
            Assert.Equal(new[] { "Тарифы ОМС", "2.2" }, new[] { changed.CodeSystemName, changed.CurrVersion });
            Assert.Equal("2.2", Ask("GetRefBookLatestVersionProcess", "CodeEHR", "F012"));

            // A row for a document type comes with the book's parameter, and a later version of the
            // book without that parameter takes it away again.
            EntityRecord consultation = ehr.Context.Find("EHR.EHR_RUS", ehr.Rows("select \"EhrRusID\" from \"EHR\".\"EHR_RUS\" where \"IdEHR\" = 75").First()[0]);
            EntityRecord parameter = ehr.Save("EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS", "EhrRef", added, "DocumentType", consultation);
            ehr.Save("EHR.ADDITIONAL_EHR_REF_BOOKS_FIELDS", "AdditionalParams", parameter, "FieldNumber", 4, "FieldValue", "Тариф приёма");
            added = ehr.Context.Find("EHR.EHR_RUS_REF_BOOKS", added.PrimaryKey);
            added.SetFieldValue(EhrColumns.Name, "Тарифы ОМС 2022");
            ehr.Context.Save(added);
            Assert.Equal("Тариф приёма", ((EhrRefBooks)Ask("GetRefBooksProcess", "CodeEHR", "F012", "CDADocumentType", "75")).DisplayName);
            EntityRecord next = ehr.Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F012", "Name", "Тарифы", "CurrVersion", "2.3", "OID", "1.2.643.5.1.13.13.99.2.12");
            next.SetFieldValue(EhrColumns.Name, "Тарифы ОМС");
            ehr.Context.Save(next);
            Assert.Null(Ask("GetRefBooksProcess", "CodeEHR", "F012", "CDADocumentType", "75"));
            Assert.Equal("2.3", Ask("GetRefBookLatestVersionProcess", "CodeEHR", "F012"));
        }

        [Fact]
        public void DependencyLookupsGiveTheLoadedBookOfAnAttributeAndItsEntries()
        {
            Process check = Make("CheckRecordExist", "entity", "FIES.MO", "attribute", "INSURER");
            VCLib.Common.ProcessOutput output = check.Run();
            Assert.Equal("MDN366", output[check]);
            Assert.Equal(EhrServer.InsurersOid, output["oid"]);
            Assert.Equal(ehr.InsurersVersion, Ask("CheckRecordExist", "entity", "FIES.MO", "attribute", "INSURER", "outEhrRusRefBook", true));

            var entry = (AttributeValue)Ask("GetEhrProcess", "entity", "FIES.MO", "attribute", "INSURER", "code", "01003");
            Assert.Equal("СМО Забота", entry.GetFieldValue(AttributeValue.NameEhr));
            Assert.Equal(3, ((List<EntityRecord>)Ask("GetEhrProcess", "entity", "FIES.MO", "attribute", "INSURER")).Count);

            Assert.Contains("Загрузите справочник с кодом: RUS_F032", Assert.ThrowsAny<Exception>(() => Ask("CheckRecordExist", "entity", "FIES.MO", "attribute", "LICENCE")).Message);
            Assert.Contains("не заведена запись", Assert.ThrowsAny<Exception>(() => Ask("GetEhrProcess", "entity", "FIES.MO", "attribute", "ADDRESS")).Message);
        }

        [Fact]
        public void EntriesComeByOidVersionAndColumnAndTheLatestDownloadedVersionIsKnown()
        {
            Assert.Equal("1.2", Ask("GetLatestDownloadedVersionDictionaryProcess", "EhrEntity", "EHR.EHR_RUS_MDN366"));
            var older = (AttributeValue)Ask("GetEhrItemProcess", "OID", EhrServer.InsurersOid, "CurrVersion", "1.1", "Column", "CodeEHR", "Value", "01002");
            Assert.Equal("СМО Здоровье", older.GetFieldValue(AttributeValue.NameEhr));
            var latest = (AttributeValue)Ask("GetEhrForClientProcess", "OID", EhrServer.InsurersOid, "Column", "CodeEHR", "Value", "01002");
            Assert.Equal("СМО Здоровье-Плюс", latest.GetFieldValue(AttributeValue.NameEhr));

            Assert.ThrowsAny<Exception>(() => Ask("GetEhrItemProcess", "OID", EhrServer.InsurersOid, "CurrVersion", "1.1", "Column", "CodeEHR", "Value", "01003"));
            Assert.ThrowsAny<Exception>(() => Ask("GetEhrItemProcess", "OID", EhrServer.InsurersOid, "CurrVersion", "2.0", "Column", "CodeEHR", "Value", "01001"));
        }

        [Fact]
        public void TheInsurerOfACodeIsItsLastModifiedEntry()
        {
            var insurer = (AttributeValue)Ask("GetEhrRusMdn366ByCodeProcess", "SmoCode", "01002");
            Assert.Equal("СМО Здоровье-Плюс", insurer.GetFieldValue(AttributeValue.NameEhr));
            Assert.Null(Ask("GetEhrRusMdn366ByCodeProcess", "SmoCode", "99999"));
        }

        [Fact]
        public void TheCopyScriptInsertsTheVersionAndItsEntries()
        {
            string text = (string)Make("EHRDictionaryScriptInsertProcess", "EhrRusRefBooksID", ehr.InsurersVersion).Run()["result"];
            Assert.Contains("e.EntName = 'EHR_RUS_MDN366'", text);
            Assert.Contains("select newid(), 'MDN366', 'MDN366', '1.2', ", text);
            // The entries of the version: the first names the columns of the temporary table, the others follow it.
            Assert.Contains("'01001' as CodeEHR", text);
            // The entries carry the book's own columns after the base book's, each once, and no bare key value.
            Assert.Contains("select @EhrRusRefBooksID, NEWID(), @EntityID, 3, '01003', 'СМО Забота', '01003', 20260601.0000000000" + Environment.NewLine, text);
            Assert.Equal(1, text.Split(new[] { " as CodeEHR" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("insert into EHR.T_EHR_RUS (EhrRusRefBooks, EhrRusID, type_, IdEHR, CodeEHR, NameEHR)", text);
            Assert.Contains("insert into EHR.EHR_RUS_MDN366 (EhrRusID, smocod, selfdatetimelastmodified)", text);
        }

        [Fact]
        public void TheCopyScriptOfABookStoredInTheBaseTableNamesTheFixedColumnsOnceAndInsertsIntoItOnly()
        {
            string text = (string)Make("EHRDictionaryScriptInsertProcess", "EhrRusRefBooksID", ehr.DocumentTypesVersion).Run()["result"];
            Assert.Contains("e.EntName = 'EHR_RUS'", text);
            Assert.Contains("\t, 75 as IdEHR" + Environment.NewLine + "\t, '75' as CodeEHR" + Environment.NewLine + "\t, 'Протокол консультации' as NameEHR" + Environment.NewLine + "into [#EHR_RUS]", text);
            Assert.Contains("select @EhrRusRefBooksID, NEWID(), @EntityID, 76, '76', 'Направление на госпитализацию'" + Environment.NewLine, text);
            Assert.Equal(1, text.Split(new[] { " as type_" }, StringSplitOptions.None).Length - 1);
            // The version's insert and the entries' insert into EHR.T_EHR_RUS, no other.
            Assert.Equal(2, text.Split(new[] { "insert into " }, StringSplitOptions.None).Length - 1);
        }

        [Fact]
        public void SavingTreeRowsStartsTheRecalculationOfTheirEntity()
        {
            // The rows inserted in one head process start "RecalculateEHREntity" once, in the save's transaction.
            EntityRecord first = ehr.Context.Create("EHR.EHR_RUS_TREE", false);
            first.SetFieldValue(EhrObject.EentityIdColumn, 7);
            EntityRecord second = ehr.Context.Create("EHR.EHR_RUS_TREE", false);
            second.SetFieldValue(EhrObject.EentityIdColumn, 8);
            var save = new Process("Save", first);
            save.Add(new Process("Save", second));
            save.Run();
            Assert.Equal(new object[] { 7, 8 }, ehr.Rows("select \"Eentity_id\" from \"EHR\".\"EHR_RUS_TREE\" order by 1").Select(r => r[0]));
        }

        [Fact]
        public void DeletingABooksParameterDeletesTheBookVersionItBelongsTo()
        {
            EntityRecord version = ehr.Save("EHR.EHR_RUS_REF_BOOKS", "Code", "F011", "CurrVersion", "1.0");
            EntityRecord parameter = ehr.Save("EHR.ADDITIONAL_EHR_REF_BOOKS_PARAMS", "EhrRef", version);
            new Process("Delete", parameter).Run();
            Assert.Empty(ehr.Rows("select 1 from \"EHR\".\"ADDITIONAL_EHR_REF_BOOKS_PARAMS\" where \"AdditionalEhrRefBooksParamsID\" = @p0", parameter.PrimaryKey));
            Assert.Empty(ehr.Rows("select 1 from \"EHR\".\"EHR_RUS_REF_BOOKS\" where \"EhrRusRefBooksID\" = @p0", version.PrimaryKey));
        }
    }
}
