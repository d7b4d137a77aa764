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
    /// The FAP funding refresh of a TP cost record and the section dependency settings, run by the
    /// running server's handlers as a client sends them.
    /// </summary>
    public class FundingAndSectionTests : IClassFixture<RunningServer>
    {
        readonly RunningServer server;
        readonly DataContext context;

        public FundingAndSectionTests(RunningServer server)
        {
            this.server = server;
            server.Connect();
            // The records go to the server as their FIES classes, as the client sends them.
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            context = new DataContext((IDataProvider)Activator.GetObject(typeof(VCLib.Server.RemoteService), server.Url("VCLib.rem")));
        }

        EntityRecord Save(string dataName, params object[] columnsAndValues)
        {
            return context.Saved(dataName, false, columnsAndValues);
        }

        /// <summary>A plan period of the year, an MO linked to it and the FAP funding norms of the year by population.</summary>
        EntityRecord[] FapSetting(int year)
        {
            EntityRecord period = Save("FIES.PLAN_PERIOD", "Year", year);
            EntityRecord mo = Save("FIES.MO", "NAM_MOP", "ЦРБ " + year);
            Save("FIES.PLAN_PERIOD_MO_LINK", "PlanPeriod", period, "Mo", mo);
            Save("FIES.FAP_FUNDING", "PopulationSizeBegin", 100, "PopulationSizeEnd", 900, "FundingAmount", 1200000m,
                "DateBegin", new DateTime(year, 1, 1), "DateEnd", new DateTime(year, 12, 31));
            Save("FIES.FAP_FUNDING", "PopulationSizeBegin", 901, "PopulationSizeEnd", 1500, "FundingAmount", 1900000m,
                "DateBegin", new DateTime(year, 1, 1), "DateEnd", new DateTime(year, 12, 31));
            return new[] { period, mo };
        }

        List<object[]> FapRows(EntityRecord tpCost)
        {
            return server.Rows("SELECT \"Name\", \"ValueSum\" FROM \"FIES\".\"TP_COST_FAP_CALCULATION\" WHERE \"TpCost\" = @p0 ORDER BY \"Name\"", tpCost.PrimaryKey);
        }

        [Fact]
        public void RefreshFapListFillsTheRowsFromTheFapsOfTheOrganisationWithTheirFundingForThePeriod()
        {
            EntityRecord[] setting = FapSetting(2031);
            Save("FIES.MO_DEPARTMENT", "Name", "ФАП Березовка", "DepartmentType", 0, "PeopleCount", 650, "Mo", setting[1]);
            Save("FIES.MO_DEPARTMENT", "Name", "ФАП Липовка", "DepartmentType", 0, "PeopleCount", 1200, "Mo", setting[1]);
            EntityRecord tpCost = Save("FIES.TP_COST", "PlanPeriod", setting[0], "Organization", setting[1]);

            new Process("RefreshFapListProcess", tpCost).Run();

            List<object[]> rows = FapRows(tpCost);
            Assert.Equal(new[] { "ФАП Березовка", "ФАП Липовка" }, rows.Select(r => (string)r[0]));
            Assert.Equal(new[] { 1200000m, 1900000m }, rows.Select(r => (decimal)r[1]));
        }

        [Fact]
        public void RefreshFapListLeavesOutDepartmentsWithoutFundingOrOfAnotherKindAndReplacesTheOldRows()
        {
            EntityRecord[] setting = FapSetting(2032);
            EntityRecord other = FapSetting(2033)[1];
            Save("FIES.MO_DEPARTMENT", "Name", "ФАП Дубки", "DepartmentType", 0, "PeopleCount", 300, "Mo", setting[1]);
            // No norm holds 40 people; a polyclinic is no FAP; a FAP of another organisation.
            Save("FIES.MO_DEPARTMENT", "Name", "ФАП Хутор", "DepartmentType", 0, "PeopleCount", 40, "Mo", setting[1]);
            Save("FIES.MO_DEPARTMENT", "Name", "Поликлиника", "DepartmentType", 1, "PeopleCount", 300, "Mo", setting[1]);
            Save("FIES.MO_DEPARTMENT", "Name", "ФАП Чужой", "DepartmentType", 0, "PeopleCount", 300, "Mo", other);
            EntityRecord tpCost = Save("FIES.TP_COST", "PlanPeriod", setting[0], "Organization", setting[1]);

            new Process("RefreshFapListProcess", tpCost).Run();
            new Process("RefreshFapListProcess", tpCost).Run();

            List<object[]> rows = FapRows(tpCost);
            Assert.Equal(new[] { "ФАП Дубки" }, rows.Select(r => (string)r[0]));
            Assert.Equal(1200000m, (decimal)rows[0][1]);
        }

        static readonly object sectionsLock = new object();
        static bool sectionsSaved;

        /// <summary>The sections the settings depend on, in their order: the conditions, the type and the profile of care.</summary>
        void Sections()
        {
            lock (sectionsLock)
            {
                if (sectionsSaved)
                    return;
                Save("FIES.PLAN_SECTION", "Name", "Условия оказания", "SectionAlias", "MedicalTerms", "SectionLevel", 1, "SectionDependType", 0);
                Save("FIES.PLAN_SECTION", "Name", "Вид помощи", "SectionAlias", "MedicalType", "SectionLevel", 2, "SectionDependType", 0);
                Save("FIES.PLAN_SECTION", "Name", "Профиль", "SectionAlias", "Profile", "SectionLevel", 3, "SectionDependType", 0);
                sectionsSaved = true;
            }
        }

        /// <summary>The settings of the period as "terms/type/profile" names ("-" for none), sorted.</summary>
        List<string> Settings(EntityRecord period)
        {
            return server.Rows("SELECT COALESCE(t.\"UMPNAME\", '-') || '/' || COALESCE(y.\"VMPNAME\", '-') || '/' || COALESCE(p.\"PRNAME\", '-') " +
                "FROM \"FIES\".\"SECTION_DEPEND_SETTINGS\" s LEFT JOIN \"FIES\".\"V006_MEDICAL_TERMS\" t ON t.\"MedicalTermsID\" = s.\"MedicalTerms\" " +
                "LEFT JOIN \"FIES\".\"V008_MEDICAL_TYPE\" y ON y.\"MedicalTypeID\" = s.\"MedicalType\" LEFT JOIN \"FIES\".\"V002_PROFILE\" p ON p.\"ProfileID\" = s.\"Profile\" " +
                "WHERE s.\"PlanPeriod\" = @p0", period.PrimaryKey).Select(r => (string)r[0]).OrderBy(t => t, StringComparer.Ordinal).ToList();
        }

        [Fact]
        public void RecalculateSectionsDependSettingsAddsTheMissingUpperLevelsOfTheDependencyGraphOnce()
        {
            Sections();
            EntityRecord period = Save("FIES.PLAN_PERIOD", "Year", 2040);
            EntityRecord day = Save("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Дневной стационар");
            EntityRecord special = Save("FIES.V008_MEDICAL_TYPE", "VMPNAME", "Специализированная");
            EntityRecord cardio = Save("FIES.V002_PROFILE", "PRNAME", "Кардиология");
            EntityRecord neuro = Save("FIES.V002_PROFILE", "PRNAME", "Неврология");
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", period, "MedicalTerms", day, "MedicalType", special, "Profile", cardio);
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", period, "MedicalTerms", day, "MedicalType", special, "Profile", neuro);

            new Process("RecalculateSectionsDependSettings").Run();
            new Process("RecalculateSectionsDependSettings").Run();

            Assert.Equal(new[] { "Дневной стационар/-/-", "Дневной стационар/Специализированная/-",
                "Дневной стационар/Специализированная/Кардиология", "Дневной стационар/Специализированная/Неврология" }, Settings(period));
        }

        [Fact]
        public void EnsureActualDependecyGraphCopiesTheSettingsOfTheLatestEarlierPeriodToAPeriodWithout()
        {
            Sections();
            EntityRecord older = Save("FIES.PLAN_PERIOD", "Year", 2060);
            EntityRecord latest = Save("FIES.PLAN_PERIOD", "Year", 2061);
            EntityRecord period = Save("FIES.PLAN_PERIOD", "Year", 2062);
            EntityRecord round = Save("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Круглосуточный стационар");
            EntityRecord high = Save("FIES.V008_MEDICAL_TYPE", "VMPNAME", "Высокотехнологичная");
            EntityRecord surgery = Save("FIES.V002_PROFILE", "PRNAME", "Хирургия");
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", older, "MedicalTerms", round);
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", latest, "MedicalTerms", round);
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", latest, "MedicalTerms", round, "MedicalType", high, "Profile", surgery);

            new Process("EnsureActualDependecyGraph", period).Run();

            Assert.Equal(new[] { "Круглосуточный стационар/-/-", "Круглосуточный стационар/Высокотехнологичная/Хирургия" }, Settings(period));
        }

        [Fact]
        public void EnsureActualDependecyGraphCopiesNothingToAPeriodThatHasSettings()
        {
            Sections();
            EntityRecord earlier = Save("FIES.PLAN_PERIOD", "Year", 2070);
            EntityRecord period = Save("FIES.PLAN_PERIOD", "Year", 2071);
            EntityRecord home = Save("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Амбулаторно");
            EntityRecord other = Save("FIES.V006_MEDICAL_TERMS", "UMPNAME", "Вне медицинской организации");
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", earlier, "MedicalTerms", other);
            Save("FIES.SECTION_DEPEND_SETTINGS", "PlanPeriod", period, "MedicalTerms", home);

            new Process("EnsureActualDependecyGraph", period).Run();

            Assert.Equal(new[] { "Амбулаторно/-/-" }, Settings(period));
        }
    }
}
