namespace Fies.Organizations
{
    
    
    public partial class AccountInfo : App.Records.PersistentRecord
    {
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;TF_OKATO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor TerritoryOkatoKey = new Schema.FieldDescriptor("TF_OKATO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MCOD&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MunicipalityCodeKey = new Schema.FieldDescriptor("MCOD");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;NAM_MOP&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ParentNameKey = new Schema.FieldDescriptor("NAM_MOP");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;INN&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor TaxpayerNumberKey = new Schema.FieldDescriptor("INN");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OGRN&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor StateRegistrationNumberKey = new Schema.FieldDescriptor("OGRN");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KPP&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor TaxRegistrationReasonCodeKey = new Schema.FieldDescriptor("KPP");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;INDEX_J&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor PostalIndexKey = new Schema.FieldDescriptor("INDEX_J");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;ADDR_J&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LegalAddressKey = new Schema.FieldDescriptor("ADDR_J");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;FAM_RUK&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ManagerLastNameKey = new Schema.FieldDescriptor("FAM_RUK");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;IM_RUK&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ManagerFirstNameKey = new Schema.FieldDescriptor("IM_RUK");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OT_RUK&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ManagerMiddleNameKey = new Schema.FieldDescriptor("OT_RUK");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;PHONE&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor PhoneKey = new Schema.FieldDescriptor("PHONE");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;FAX&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor FaxKey = new Schema.FieldDescriptor("FAX");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;E_MAIL&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor EmailKey = new Schema.FieldDescriptor("E_MAIL");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MP&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MpCodeKey = new Schema.FieldDescriptor("MP");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;WWW&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor WebsiteKey = new Schema.FieldDescriptor("WWW");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;D_BEGIN&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor StartDateKey = new Schema.FieldDescriptor("D_BEGIN");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;D_END&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor EndDateKey = new Schema.FieldDescriptor("D_END");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;NAME_E&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor FullNameKey = new Schema.FieldDescriptor("NAME_E");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;DUVED&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ApprovalDateKey = new Schema.FieldDescriptor("DUVED");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;D_EDIT&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LastEditDateKey = new Schema.FieldDescriptor("D_EDIT");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;IsActive&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor IsActiveKey = new Schema.FieldDescriptor("IsActive");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;ShortFIODative&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ShortFullNameDativeKey = new Schema.FieldDescriptor("ShortFIODative");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MO_NUMBER&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoNumberKey = new Schema.FieldDescriptor("MO_NUMBER");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;NAM_MOK&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ShortNameKey = new Schema.FieldDescriptor("NAM_MOK");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;IsFondHolder&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor IsFundHolderKey = new Schema.FieldDescriptor("IsFondHolder");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;IsUsingDigitalSignature&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor UsesDigitalSignatureKey = new Schema.FieldDescriptor("IsUsingDigitalSignature");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;NAM_MFF&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MffNameKey = new Schema.FieldDescriptor("NAM_MFF");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KDsp&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor KdSpKey = new Schema.FieldDescriptor("KDsp");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KDpn&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor KdPnKey = new Schema.FieldDescriptor("KDpn");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KDsi&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor KdSiKey = new Schema.FieldDescriptor("KDsi");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KDzp&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor KdZpKey = new Schema.FieldDescriptor("KDzp");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;KDsub&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor KdSubKey = new Schema.FieldDescriptor("KDsub");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Longitude&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LongitudeKey = new Schema.FieldDescriptor("Longitude");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Latitude&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LatitudeKey = new Schema.FieldDescriptor("Latitude");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoCode&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoCodeKey = new Schema.FieldDescriptor("MoCode");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;UIDMO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor UniqueMoIdKey = new Schema.FieldDescriptor("UIDMO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;IDMO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoIdKey = new Schema.FieldDescriptor("IDMO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OKTMO_P&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor OktmoCodeKey = new Schema.FieldDescriptor("OKTMO_P");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;SUBJ&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor SubjectCodeKey = new Schema.FieldDescriptor("SUBJ");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;D_BEGIN_OMS&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor OmsStartDateKey = new Schema.FieldDescriptor("D_BEGIN_OMS");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;PARENT_IDMO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ParentMoIdKey = new Schema.FieldDescriptor("PARENT_IDMO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;PARENT_UIDMO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ParentUniqueMoIdKey = new Schema.FieldDescriptor("PARENT_UIDMO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;VID_MO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoKindKey = new Schema.FieldDescriptor("VID_MO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OID_MO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoOidKey = new Schema.FieldDescriptor("OID_MO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OID_SPMO&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor SpMoOidKey = new Schema.FieldDescriptor("OID_SPMO");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;GAR_ADDRESS&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor GarAddressKey = new Schema.FieldDescriptor("GAR_ADDRESS");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;DATEBEG&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor DateBeginKey = new Schema.FieldDescriptor("DATEBEG");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;DATEEND&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor DateEndKey = new Schema.FieldDescriptor("DATEEND");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;ORG&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor OrganizationKey = new Schema.FieldDescriptor("ORG");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoOwnershipType&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor OwnershipTypeKey = new Schema.FieldDescriptor("MoOwnershipType");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;OKOPF&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor OkopfCodeKey = new Schema.FieldDescriptor("OKOPF");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;VEDPRI&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor SubordinationKey = new Schema.FieldDescriptor("VEDPRI");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoType&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoTypeKey = new Schema.FieldDescriptor("MoType");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Rajonrt&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor DistrictKey = new Schema.FieldDescriptor("Rajonrt");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;TFOMSBranch&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor TfomsBranchKey = new Schema.FieldDescriptor("TFOMSBranch");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Mo&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor RelatedMoKey = new Schema.FieldDescriptor("Mo");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;ActualMoLevel&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ActualMoLevelKey = new Schema.FieldDescriptor("ActualMoLevel");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;TfomsBranchMo&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor TfomsBranchMoKey = new Schema.FieldDescriptor("TfomsBranchMo");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoLicenses&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LicensesKey = new Schema.FieldDescriptor("MoLicenses");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Coefficients&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor CoefficientsKey = new Schema.FieldDescriptor("Coefficients");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;PlanPeriodMoLinks&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor PlanPeriodMoLinksKey = new Schema.FieldDescriptor("PlanPeriodMoLinks");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoDepartments&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor DepartmentsKey = new Schema.FieldDescriptor("MoDepartments");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoLevelHistorys&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor LevelHistoriesKey = new Schema.FieldDescriptor("MoLevelHistorys");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;BankAccounts&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor BankAccountsKey = new Schema.FieldDescriptor("BankAccounts");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;Mos&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor ChildMosKey = new Schema.FieldDescriptor("Mos");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;SmoCoefGroups&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor CoefficientGroupsKey = new Schema.FieldDescriptor("SmoCoefGroups");
        
        /// <summary>
        /// Статический экземпляр колонки &lt;b&gt;MoFiles&lt;/b&gt;. Используется для доступа к настройкам колонки.
        /// </summary>
        public static readonly Schema.FieldDescriptor FilesKey = new Schema.FieldDescriptor("MoFiles");
    }
}
