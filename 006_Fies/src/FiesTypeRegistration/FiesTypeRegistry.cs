/*
 * Builds a table that maps string keys of the form "FIES." plus an upper-case name to entity
 * types, by calling RegisterType on the given AppContext once for each pair. The single static
 * method keeps no state of its own, so every effect of registration lives in the context that is
 * passed in. The many using directives are there only so that the typeof expressions below can
 * name their types by simple name. Types whose simple names are not covered by those directives,
 * or would clash, are written with a qualifier in the call itself.
 */
using Address.Districts;
using Address.Regions;
using Address.Streets;
using AddressModel;
using App.AddressLicenseWorks;
using App.Addresses;
using App.Departments;
using App.Fies.Protocols;
using App.Fies.TpFinType;
using App.Fies.TpFinTypeAgePath;
using App.Fies.TpFinTypeLink;
using App.Kosgu;
using App.LinkLicenceTypeMedicalService;
using App.MedicalServices;
using App.PlanValues;
using App.Tfoms.Branch;
using App.Tfoms.BranchMo;
using App.Tfoms.MedicalTerms;
using App.Tfoms.Profile;
using BankAccounts;
using CALDANIX.Entities;
using Caldanix.Bank;
using Caldanix.CompanySettings;
using Caldanix.Dashboard.GraphReportUsersGroupLink;
using Caldanix.Dashboard.GraphTableColumn;
using Caldanix.Insured.RightProtect;
using Caldanix.Parameters;
using Caldanix.Periods;
using Caldanix.PlanLimits;
using Caldanix.Planning2;
using Caldanix.Subprogramms;
using Caldanix.TariffDependency;
using Caldanix.TpTypeDependency;
using CityModel;
using CoefficientModels;
using Coefficients;
using DashboardGraphReports;
using DashboardGraphs;
using DateParameterValues;
using FactItemSumModel;
using Fies.AgeGroup;
using Fies.CoefficientLexems;
using Fies.CoefficientSubitems;
using Fies.CoefficientTypes;
using Fies.Country;
using Fies.DepartmentAddress;
using Fies.District;
using Fies.ExternalPlanSumValues;
using Fies.ExternalPlanSums;
using Fies.FactItems;
using Fies.Level;
using Fies.LevelHistory;
using Fies.Licence;
using Fies.LicenceType;
using Fies.LimitValue;
using Fies.MedicalType;
using Fies.Meeting.ExcludeRule;
using Fies.Meeting.Member;
using Fies.MonthValues;
using Fies.Oksm;
using Fies.Payment;
using Fies.Payments;
using Fies.People;
using Fies.PeriodData;
using Fies.PlanPeriodMoLinks;
using Fies.PlanPeriods;
using Fies.PoliticalDistrict;
using Fies.ProtocolMembers;
using Fies.ProtocolRequestResults;
using Fies.Rajon;
using Fies.RequestsInProtocol;
using Fies.Smo.CoefMonthValues;
using Fies.Soul;
using Fies.SplitSettings;
using Fies.Type;
using Fies.VmpMethod;
using Fies.VmpType;
using FiesPlanItemLimits;
using FiesPlanItems;
using FinGroupCoef;
using FinGroupCoefSubitem;
using FinGroupCostLink;
using FinGroupLink;
using Finance.CloseItems;
using Finance.ClosedMonthTariffs;
using Finance.ClosedValues;
using FinancePlan.ItemTariffs;
using FinancePlan.Items;
using FinancePlan.Settings;
using FinancialMonitoringReporting;
using FloatParameterValues;
using GenNumbers;
using InsurerRegistry;
using LicenseApprovals;
using LicenseProfiles;
using ListsEntities;
using ListsEntityUsersGroups;
using MedicalLicensing;
using MeetingProtocols;
using MeetingProtocolsOnMo;
using MeetingProtocolsOnRequest;
using MeetingResolveModel;
using MeetingRuleModel;
using MoInProtocolModel;
using MoParameterAccesses;
using MoParameterItems;
using MoParameters;
using MonitoringPeriodClose;
using NsiUpdates;
using OkatoClassifier;
using OkfsClassifier;
using Okopf;
using OkvedClassifier;
using ParameterGroups;
using ParameterSections;
using ParameterValueTypes;
using ParameterValues;
using PayCategory;
using PayParameterGroups;
using PayParameterServices;
using PayParametr;
using PaymentOrders;
using PlanFactStatisticsModel;
using PlanItemSmoModel;
using PlanNoteModel;
using PlanNoticeModel;
using PlanParameters;
using PlanRequestCorrections;
using PlanRequestMains;
using PlanRequests;
using PlanSections;
using PlanSections2;
using ProgramSettings;
using RabbitSend;
using SectionDependSettings;
using SmoCoefficients;
using Staffing.Dictionaries;
using Staffing.WorkerHolidayTransfers;
using Staffing.WorkerHolidays;
using Staffing.Workers;
using StringParameterValues;
using Tariffs.Base;
using TpCostFapCalculations;
using TpCostItems;
using TpCosts;
using TpFinCloseModels;
using TpFinClosedCoefModels;
using TpFinClosedMonthsModels;
using TpFinCoefficients;
using TpFinGroupAgeGroups;
using TpFinGroups;
using TpFinModels;
using TpLink;
using TpOtherSource;
using TpSource;
using TpSourceType;
using TpTypes;
using WebStatistics;
using WebStatisticsRole;

namespace FiesTypeRegistration
{
    /// <summary>
    /// Регистрация типов сущностей FIES
    /// </summary>
    public static class FiesTypeRegistry
    {
        /// <summary>
        /// Регистрирует типы сущностей по ключам таблиц
        /// </summary>
        public static void RegisterEntityTypes(AppContext context)
        {
            // Each statement pairs one literal key with one Type. The key is a plain string, so
            // the compiler checks neither its spelling nor that it is unique, and a mistyped or
            // repeated key is not caught at build time. The typeof side is checked, because
            // renaming or removing a type stops this file from compiling. A null context throws
            // NullReferenceException on this first call, before anything is registered.
            context.RegisterType("FIES.ADDRESS", typeof(AddressEntity));
            context.RegisterType("FIES.CITY", typeof(CityEntity));
            context.RegisterType("FIES.COUNTRY", typeof(CountryEntity));
            context.RegisterType("FIES.DISTRICT", typeof(DistrictEntity));
            context.RegisterType("FIES.GEN_NUMBERS", typeof(GeneralNumbersEntity));
            context.RegisterType("FIES.COMPANY_SETTINGS", typeof(CompanySettingsEntity));
            context.RegisterType("FIES.PERIOD_DATA", typeof(PeriodDataEntity));
            context.RegisterType("FIES.POLITICAL_DISTRICT", typeof(PoliticalDistrictEntity));
            context.RegisterType("FIES.RAJON", typeof(RajonEntity));
            context.RegisterType("FIES.RAJONRT", typeof(RajonRtEntity));
            // Region and Street are registered under their own names, without the Entity suffix
            // most other types here carry, so a search for "RegionEntity" will not find this
            // pairing.
            context.RegisterType("FIES.REGION", typeof(Region));
            context.RegisterType("FIES.STREET", typeof(Street));
            // Users2 is written with its full App.Users qualifier because App.Users is not among
            // the using directives at the top. Adding that using and shortening the name would
            // work only if no other imported namespace also defines a Users2.
            context.RegisterType("FIES.USERS", typeof(App.Users.Users2));
            // The worker, holiday and holiday-transfer types come from the Staffing namespaces
            // imported above. They sit next to one another here so that related keys can be found
            // together.
            context.RegisterType("FIES.WORKER", typeof(WorkerEntity));
            context.RegisterType("FIES.RABBIT_SEND_OBJECT", typeof(RabbitSendObject));
            context.RegisterType("FIES.WORKER_HOLIDAY", typeof(WorkerHolidayEntity));
            context.RegisterType("FIES.WORKER_HOLIDAY_TRANSFER", typeof(WorkerHolidayTransferEntity));
            // These pay keys spell the word as "PARAMETR" inside the key strings, and the types
            // follow the same spelling. Any new key for this group must copy that spelling
            // exactly, because the literal is matched as written.
            context.RegisterType("FIES.PAY_CATEGORY", typeof(PayCategoryEntity));
            context.RegisterType("FIES.PAY_PARAMETR_GROUP", typeof(PayParametrGroupEntity));
            context.RegisterType("FIES.PAY_PARAMETR", typeof(PayParametrEntity));
            context.RegisterType("FIES.MEDICAL_SERVICE", typeof(MedicalServiceEntity));
            context.RegisterType("FIES.PAY_PARAMETR_SERVICE", typeof(PayParametrServiceEntity));
            // F007DepartmentEntity keeps its letter-and-digit prefix as part of the type name. The
            // key repeats the prefix, so the two stay aligned by name only, not by any check.
            context.RegisterType("FIES.F007_DEPARTMENT", typeof(F007DepartmentEntity));
            // The key "FIES.MO" maps to Fies.Organizations.AccountInfo. That type is written fully
            // qualified because its namespace is not imported. The type name does not echo the
            // key, so finding the type for this key means reading this line.
            context.RegisterType("FIES.MO", typeof(Fies.Organizations.AccountInfo));
            context.RegisterType("FIES.MO_TYPE", typeof(MoTypeEntity));
            context.RegisterType("FIES.MO_DEPARTMENT", typeof(MoDepartmentEntity));
            // "FIES.MO_LICENSE" and "FIES.MO_LICENCE" below differ by one letter and map to
            // different types, MoLicenseEntity and MoLicenceEntity. A change to either key has to
            // keep the spelling of the right one.
            context.RegisterType("FIES.MO_LICENSE", typeof(MoLicenseEntity));
            context.RegisterType("FIES.MO_LICENSE_USL_OK", typeof(MoLicenseUslOkEntity));
            context.RegisterType("FIES.MO_LICENSE_PROFILE", typeof(MoLicenseProfileEntity));
            context.RegisterType("FIES.MO_LICENCE", typeof(MoLicenceEntity));
            context.RegisterType("FIES.MO_LICENCE_TYPE", typeof(MoLicenceTypeEntity));
            context.RegisterType("FIES.LINK_MO_LICENCE_TYPE_MEDICAL_SERVICE", typeof(LinkMoLicenceTypeMedicalServiceEntity));
            // The coefficient keys are grouped together. "FIES.COEFFICENT_STATINFO" is spelled
            // differently from its neighbours, so it has to be copied as written rather than
            // rebuilt from the pattern of the others.
            context.RegisterType("FIES.COEFFICIENT", typeof(CoefficientEntity));
            context.RegisterType("FIES.COEFFICIENT_TYPE", typeof(CoefficientTypeEntity));
            context.RegisterType("FIES.COEFFICIENT_LEXEM", typeof(CoefficientLexemEntity));
            context.RegisterType("FIES.COEFFICENT_STATINFO", typeof(CoefficientStatInfoEntity));
            context.RegisterType("FIES.COEFFICIENT_SUBITEM", typeof(CoefficientSubitemEntity));
            context.RegisterType("FIES.FAP_FUNDING", typeof(FapFundingEntity));
            context.RegisterType("FIES.TP_COST_FAP_CALCULATION", typeof(TpCostFapCalculationEntity));
            // "FIES.SMO" maps to InsuranceOrgRef, another pairing where the type name gives no
            // hint of the key.
            context.RegisterType("FIES.SMO", typeof(InsuranceOrgRef));
            // The five keys from O001 to O005 each carry their code prefix in both the key and the
            // type name. They follow the same pattern, with the code prefix, an underscore and the
            // classifier name.
            context.RegisterType("FIES.O001_OKSM", typeof(O001OksmEntity));
            context.RegisterType("FIES.O002_OKATO", typeof(O002OkatoEntity));
            context.RegisterType("FIES.O003_OKVED", typeof(O003OkvedEntity));
            context.RegisterType("FIES.O004_OKFS", typeof(O004OkfsEntity));
            context.RegisterType("FIES.O005_OKOPF", typeof(O005OkopfEntity));
            // In the plan keys, several types have general-sounding names, such as ItemNames for
            // "FIES.PLAN", PathSegments for "FIES.PLAN_ITEM" and PlanContext for
            // "FIES.PLAN_PERIOD". The key, not the type name, tells which pairing is meant, so
            // renaming these types should be checked against these lines.
            context.RegisterType("FIES.MONTH_VALUES", typeof(MonthValueCollection));
            context.RegisterType("FIES.PLAN_PARAMETER", typeof(ParameterDefinition));
            context.RegisterType("FIES.PLAN_PARAMETR_SECTION", typeof(PlanParametrSectionEntity));
            context.RegisterType("FIES.PLAN_SECTION", typeof(PlanItem));
            context.RegisterType("FIES.LIMIT_VALUE", typeof(LimitValueEntity));
            context.RegisterType("FIES.PLAN", typeof(ItemNames));
            context.RegisterType("FIES.PLAN_ITEM", typeof(PathSegments));
            context.RegisterType("FIES.PLAN_PERIOD", typeof(PlanContext));
            context.RegisterType("FIES.PLAN_ITEM_LIMITS", typeof(PlanItemLimitsEntity));
            // Two different types share the simple name PlanItemMonthValues and are told apart
            // only by their MonthValues and MonthValueSmos qualifiers. Dropping a qualifier would
            // make the name ambiguous, and the file would stop compiling.
            context.RegisterType("FIES.PLAN_ITEM_MONTH_VALUES", typeof(MonthValues.PlanItemMonthValues));
            context.RegisterType("FIES.PLAN_ITEM_MONTH_VALUES_SMO", typeof(MonthValueSmos.PlanItemMonthValues));
            context.RegisterType("FIES.PLAN_REQUEST", typeof(PlanRequestEntity));
            // PlanValue and PlanValueSmo are likewise written with a qualifier, keeping the plain
            // and "_SMO" variants of the key tied to their own types.
            context.RegisterType("FIES.PLAN_VALUE", typeof(PlanValues.PlanValue));
            context.RegisterType("FIES.PLAN_VALUE_SMO", typeof(PlanValueSmos.PlanValueSmo));
            context.RegisterType("FIES.DICTIONARY_BASE", typeof(DictionaryBaseEntity));
            // "FIES.SECTION_DEPEND_SETTINGS" maps to DependencyResolver and "FIES.PLAN_LIMIT_TYPE"
            // maps to ExpressionRow. These are more pairings where the key and the type name share
            // no words.
            context.RegisterType("FIES.SECTION_DEPEND_SETTINGS", typeof(DependencyResolver));
            context.RegisterType("FIES.PLAN_LIMIT_TYPE", typeof(ExpressionRow));
            context.RegisterType("FIES.PARAMETER_GROUP", typeof(ParameterGroupEntity));
            context.RegisterType("FIES.PLAN_NOTE", typeof(PlanNoteEntity));
            context.RegisterType("FIES.PLAN_REQUEST_MAIN", typeof(PlanRequestMainEntity));
            context.RegisterType("FIES.PLAN_REQUEST_CORRECT", typeof(PlanRequestCorrectEntity));
            // Like the O-codes above, the V-coded keys keep their code prefix in both the key and
            // the type name.
            context.RegisterType("FIES.V002_PROFILE", typeof(V002ProfileEntity));
            context.RegisterType("FIES.V006_MEDICAL_TERMS", typeof(V006MedicalTermsEntity));
            context.RegisterType("FIES.V008_MEDICAL_TYPE", typeof(V008MedicalTypeEntity));
            context.RegisterType("FIES.V010_PAY", typeof(V010PayEntity));
            context.RegisterType("FIES.V018_VMP_TYPE", typeof(V018VmpTypeEntity));
            context.RegisterType("FIES.V019_VMP_METHOD", typeof(V019VmpMethodEntity));
            context.RegisterType("FIES.SMO_PLAN_REQUEST_STATUS", typeof(SmoPlanRequestStatusEntity));
            context.RegisterType("FIES.PLAN_ITEM_SMO", typeof(PlanItemSmoEntity));
            // "FIES.PERIOD_SECTION" maps to ConfigEntry, and PlanRequestAttachmentFile on the next
            // line is written with its PlanRequestAttachments qualifier.
            context.RegisterType("FIES.PERIOD_SECTION", typeof(ConfigEntry));
            context.RegisterType("FIES.PLAN_REQUEST_ATTACHMENT_FILE", typeof(PlanRequestAttachments.PlanRequestAttachmentFile));
            // "FIES.TFOMS_BRANCH" maps to BranchRef, while the related "FIES.TFOMS_BRANCH_MO" uses
            // an Entity-suffixed type.
            context.RegisterType("FIES.TFOMS_BRANCH", typeof(BranchRef));
            context.RegisterType("FIES.TFOMS_BRANCH_MO", typeof(TfomsBranchMoEntity));
            context.RegisterType("FIES.FACT_ITEM", typeof(FactItemEntity));
            context.RegisterType("FIES.FACT_ITEM_SUM", typeof(FactItemSumEntity));
            context.RegisterType("FIES.LISTS_ENTITY", typeof(ListsEntityEntity));
            context.RegisterType("FIES.LISTS_ENTITY_USERS_GROUP", typeof(ListsEntityUsersGroupEntity));
            // "FIES.MONTH_VALUE" (singular) maps to MonthValueModels.MonthValue.
            // "FIES.MONTH_VALUES" (plural) above maps to MonthValueCollection, so the two keys
            // differ only by a final letter.
            context.RegisterType("FIES.MONTH_VALUE", typeof(MonthValueModels.MonthValue));
            context.RegisterType("FIES.PLAN_VALUE_PROPOSAL", typeof(PlanValueProposalEntity));
            context.RegisterType("FIES.PROGRAM_SETTINGS", typeof(ProgramSettingsEntity));
            context.RegisterType("FIES.PLAN_NOTICE", typeof(PlanNoticeEntity));
            // The protocol and meeting keys here, and the further ones at "FIES.PROTOCOL" and
            // "FIES.MEETING_PROTOCOL_ON_MO" below, are split across the list rather than kept in
            // one block.
            context.RegisterType("FIES.REQUEST_IN_PROTOCOL", typeof(RequestInProtocolEntity));
            context.RegisterType("FIES.PROTOCOL_MEMBER", typeof(ProtocolMemberEntity));
            context.RegisterType("FIES.MEETING_MEMBER", typeof(MeetingMemberEntity));
            context.RegisterType("FIES.MEETING_PROTOCOL", typeof(MeetingProtocolEntity));
            context.RegisterType("FIES.MEETING_RESOLVE", typeof(MeetingResolveEntity));
            context.RegisterType("FIES.PROTOCOL_REQUEST_RESULT", typeof(ProtocolRequestResultEntity));
            context.RegisterType("FIES.MEETING_PROTOCOL_ON_REQUEST", typeof(MeetingProtocolOnRequestEntity));
            context.RegisterType("FIES.SPLIT_SETTINGS", typeof(SplitSettingsEntity));
            // "FIES.SUBPROGRAMM" maps to ConfigRow, which is not an Entity-suffixed type.
            context.RegisterType("FIES.SUBPROGRAMM", typeof(ConfigRow));
            context.RegisterType("FIES.EXTERNAL_PLAN_SUM", typeof(ExternalPlanSumEntity));
            context.RegisterType("FIES.EXTERNAL_PLAN_SUM_VALUE", typeof(ExternalPlanSumValueEntity));
            context.RegisterType("FIES.AGE_GROUP", typeof(AgeGroupEntity));
            // The MO parameter keys cover the parameter, its items, sections, access and values.
            // Each value kind (string, float, date) has its own key and type, and
            // "FIES.MO_PARAMETER_VALUE_TYPE" is distinct from
            // "FIES.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE" registered further down.
            context.RegisterType("FIES.MO_PARAMETER", typeof(MoParameterEntity));
            context.RegisterType("FIES.MO_PARAMETER_ITEM", typeof(MoParameterItemEntity));
            context.RegisterType("FIES.MO_PARAMETER_SECTION", typeof(MoParameterSectionEntity));
            context.RegisterType("FIES.MO_PARAMETER_ACCESS", typeof(MoParameterAccessEntity));
            context.RegisterType("FIES.MO_PARAMETER_VALUE", typeof(MoParameterValueEntity));
            context.RegisterType("FIES.MO_PARAMETER_VALUE_STRING", typeof(MoParameterValueStringEntity));
            context.RegisterType("FIES.MO_PARAMETER_VALUE_FLOAT", typeof(MoParameterValueFloatEntity));
            context.RegisterType("FIES.MO_PARAMETER_VALUE_DATE", typeof(MoParameterValueDateEntity));
            context.RegisterType("FIES.MO_PARAMETER_VALUE_TYPE", typeof(MoParameterValueTypeEntity));
            // "FIES.TARIFF_DEPENDECY_SETTING" and its type TariffDependecySettingEntity share the
            // same spelling. A new key must use it as it stands to match.
            context.RegisterType("FIES.TARIFF_DEPENDECY_SETTING", typeof(TariffDependecySettingEntity));
            context.RegisterType("FIES.BASE_TARIFF", typeof(BaseTariffEntity));
            context.RegisterType("FIES.TP_COST", typeof(TpCostEntity));
            context.RegisterType("FIES.TP_COST_ITEM", typeof(TpCostItemEntity));
            context.RegisterType("FIES.TP_OTHER_SOURCE", typeof(TpOtherSourceEntity));
            context.RegisterType("FIES.TP_SOURCE", typeof(TpSourceEntity));
            context.RegisterType("FIES.TP_TYPE", typeof(TpTypeEntity));
            context.RegisterType("FIES.TP_TYPE_DEPENDENCY_SETTING", typeof(TpTypeDependencySettingEntity));
            context.RegisterType("FIES.TP_SOURCE_TYPE", typeof(TpSourceTypeEntity));
            context.RegisterType("FIES.PROTOCOL", typeof(ProtocolEntity));
            context.RegisterType("FIES.MEETING_PROTOCOL_ON_MO", typeof(MeetingProtocolOnMoEntity));
            context.RegisterType("FIES.MO_IN_PROTOCOL", typeof(MoInProtocolEntity));
            // In the TP_FIN group, "FIES.TP_FIN_ITEM" maps to CommissionItem and
            // "FIES.TP_FIN_ITEM_TARIF" maps to CommissionAmount. These two break the Entity-suffix
            // pattern of the rest of the group.
            context.RegisterType("FIES.TP_FIN", typeof(TpFinEntity));
            context.RegisterType("FIES.TP_FIN_COEF", typeof(TpFinCoefEntity));
            context.RegisterType("FIES.TP_FIN_GROUP", typeof(TpFinGroupEntity));
            context.RegisterType("FIES.TP_FIN_GROUP_COEF", typeof(TpFinGroupCoefEntity));
            context.RegisterType("FIES.TP_FIN_GROUP_COEF_SUBITEM", typeof(TpFinGroupCoefSubitemEntity));
            context.RegisterType("FIES.TP_FIN_ITEM", typeof(CommissionItem));
            context.RegisterType("FIES.TP_FIN_SETTINGS", typeof(TpFinSettingsEntity));
            context.RegisterType("FIES.TP_FIN_TYPE", typeof(TpFinTypeEntity));
            context.RegisterType("FIES.TP_FIN_TYPE_LINK", typeof(TpFinTypeLinkEntity));
            context.RegisterType("FIES.TP_LINK", typeof(TpLinkEntity));
            context.RegisterType("FIES.TP_FIN_TYPE_AGE_PATH", typeof(TpFinTypeAgePathEntity));
            context.RegisterType("FIES.TP_FIN_ITEM_TARIF", typeof(CommissionAmount));
            context.RegisterType("FIES.TP_FIN_GROUP_AGE_GROUP", typeof(TpFinGroupAgeGroupEntity));
            // The soul, NSI update, people and dashboard keys that follow share no common prefix
            // beyond "FIES.". They are placed between the TP_FIN block and the closing block
            // below.
            context.RegisterType("FIES.MO_SOUL", typeof(MoSoulEntity));
            context.RegisterType("FIES.NSI_UPDATE", typeof(NsiUpdateEntity));
            context.RegisterType("FIES.MO_PEOPLE", typeof(MoPeopleEntity));
            context.RegisterType("FIES.MO_PARAMETER_MO_PARAMETER_VALUE_TYPE", typeof(MoParameterMoParameterValueTypeEntity));
            context.RegisterType("FIES.DASHBOARD_GRAPH_REPORT", typeof(DashboardGraphReportEntity));
            context.RegisterType("FIES.DASHBOARD_GRAPH_REPORT_USERS_GROUP_LINK", typeof(DashboardGraphReportUsersGroupLinkEntity));
            context.RegisterType("FIES.PLAN_PERIOD_MO_LINK", typeof(PlanPeriodMoLinkEntity));
            context.RegisterType("FIES.DASHBOARD_GRAPH_TABLE_COLUMN", typeof(DashboardGraphTableColumnEntity));
            context.RegisterType("FIES.DASHBOARD_GRAPHS_LINK", typeof(DashboardGraphsLinkEntity));
            // The close, closed-coefficient, closed-value, closed-months and closed-month-tariff
            // keys are grouped together. "TARIFS" here is spelled with one F in both the key and
            // the type, unlike "TARIFF" elsewhere in the list.
            context.RegisterType("FIES.TP_FIN_CLOSE", typeof(TpFinCloseEntity));
            context.RegisterType("FIES.TP_FIN_CLOSE_ITEM", typeof(TpFinCloseItemEntity));
            context.RegisterType("FIES.TP_FIN_CLOSED_COEF", typeof(TpFinClosedCoefEntity));
            context.RegisterType("FIES.TP_FIN_CLOSED_VALUE", typeof(TpFinClosedValueEntity));
            context.RegisterType("FIES.TP_FIN_CLOSED_MONTHS", typeof(TpFinClosedMonthsEntity));
            context.RegisterType("FIES.TP_FIN_CLOSED_MONTH_TARIFS", typeof(TpFinClosedMonthTarifsEntity));
            context.RegisterType("FIES.TP_FIN_GROUP_LINK", typeof(TpFinGroupLinkEntity));
            context.RegisterType("FIES.TP_FIN_GROUP_COST_LINK", typeof(TpFinGroupCostLinkEntity));
            context.RegisterType("FIES.MEETING_RULE", typeof(MeetingRuleEntity));
            context.RegisterType("FIES.MEETING_EXCLUDE_RULE", typeof(MeetingExcludeRuleEntity));
            // Payment, level, KOSGU and bank keys follow, each with its own Entity-suffixed type.
            context.RegisterType("FIES.PAY_LIST_ITEM", typeof(PayListItemEntity));
            context.RegisterType("FIES.PAYMENT_ORDER", typeof(PaymentOrderEntity));
            context.RegisterType("FIES.MO_LEVEL", typeof(MoLevelEntity));
            context.RegisterType("FIES.MO_LEVEL_HISTORY", typeof(MoLevelHistoryEntity));
            context.RegisterType("FIES.KOSGU", typeof(KosguEntity));
            context.RegisterType("FIES.KOSGU_GROUP", typeof(KosguGroupEntity));
            context.RegisterType("FIES.KOSGU_ARTICLE", typeof(KosguArticleEntity));
            context.RegisterType("FIES.KOSGU_SUB_ARTICLE", typeof(KosguSubArticleEntity));
            context.RegisterType("FIES.BANK", typeof(BankEntity));
            context.RegisterType("FIES.BANK_ACCOUNT", typeof(BankAccountEntity));
            context.RegisterType("FIES.PLAN_FACT_STATISTICS", typeof(PlanFactStatisticsEntity));
            context.RegisterType("FIES.WEB_STATISTICS_PATH", typeof(WebStatisticsPathEntity));
            context.RegisterType("FIES.WEB_STATISTICS_PATH_ROLE", typeof(WebStatisticsPathRoleEntity));
            // "FIES.INSURED_RIGTH_PROTECT" and InsuredRigthProtectEntity share the same letter
            // order, which has to be kept as written.
            context.RegisterType("FIES.INSURED_RIGTH_PROTECT", typeof(InsuredRigthProtectEntity));
            context.RegisterType("FIES.MO_ADDRESS", typeof(MoAddressEntity));
            context.RegisterType("FIES.MO_DEPARTMENT_ADDRESS", typeof(MoDepartmentAddressEntity));
            context.RegisterType("FIES.MO_ADDRESS_LICENSE_WORK", typeof(MoAddressLicenseWorkEntity));
            // "FIES.SMO_COEF_GROUP" maps to PathNames and "FIES.SMO_COEF_MONTH_VALUES" maps to
            // PeriodFields. These are more pairings where the type name does not follow from the
            // key.
            context.RegisterType("FIES.SMO_COEF_GROUP", typeof(PathNames));
            context.RegisterType("FIES.SMO_COEF_MONTH_VALUES", typeof(PeriodFields));
            // The module-settings, file and financial-monitoring types are written with their
            // namespace or class qualifiers. This keeps them distinct from anything of the same
            // simple name brought in by the using directives.
            context.RegisterType("FIES.LPU_MODULE_SETTINGS", typeof(Fies.LpuModule.LpuModuleSettings));
            context.RegisterType("FIES.TARIFF_GRID_MODULE_SETTING", typeof(App.TariffGrid.TariffGridModuleSetting));
            context.RegisterType("FIES.MO_FILE", typeof(MoFileRecords.MoFile));
            context.RegisterType("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", typeof(FinancialMonitoringReportingPeriodsEntity));
            context.RegisterType("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY", typeof(FinancialMonitoring.FinancialMonitoringReportingPeriodsHistory));
            // This is the last registration. Any key added after it joins the same flat list in
            // the same way, with no grouping or ordering imposed by the code.
            context.RegisterType("FIES.MONITORING_PERIOD_CLOSE_SETTING", typeof(MonitoringPeriodCloseSettingEntity));
        }
    }
}
