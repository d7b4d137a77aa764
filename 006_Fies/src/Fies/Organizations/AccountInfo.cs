namespace Fies.Organizations
{
    using System;
    using CALDANIX.Entities;
    
    
    /// <summary>
    /// Расширенная сущность класса &lt;b&gt;FIES.MO&lt;/b&gt;
    /// </summary>
    [System.Serializable()]
    public partial class AccountInfo : App.Records.PersistentRecord
    {
        
        #region Default constructors
        
        /// <summary>
        /// "FIES.MO" must stay identical to the class name passed in Load and CreateQuery.
        /// Otherwise records created here and records loaded or queried there belong to different
        /// classes.
        /// </summary>
        public AccountInfo() : 
                base("FIES.MO")
        {
        }
        
        /// <summary>
        /// Lets a derived entity bind to a data name other than "FIES.MO" while reusing these
        /// accessors.
        /// </summary>
        protected AccountInfo(string DataName) : 
                base(DataName)
        {
        }
        
        /// <summary>
        /// Used by CreateInstance. The three arguments go to the base unchanged.
        /// </summary>
        protected AccountInfo(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        
        /// <summary>
        /// Deserialization calls this constructor on the concrete type. Without it, a serialized
        /// AccountInfo cannot be read back.
        /// </summary>
        protected AccountInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        
        /// <summary>
        /// The factory builds records through this override. Without it the factory would produce
        /// the base type, and the casts in Load would fail.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c)
        {
            return new AccountInfo(a, b, c);
        }
        
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // The copy is built through the single-string constructor, so it keeps this record's
            // data name rather than always "FIES.MO".
            return new AccountInfo(this.GetDataName());
        }
        #endregion

        #region EntityPropertyDefinition

        /// <summary>
        /// Возвращает поле TF_OKATO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef TerritoryOkatoCode
        {
            get
            {
                // Each accessor looks its field up by column name, so the string must match the
                // matching descriptor in AccountInfo.Keys. The cast throws InvalidCastException if
                // the column's field is of another type.
                return ((TextFields.FolderRef)(this.GetFields()["TF_OKATO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MCOD класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MunicipalityCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["MCOD"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле NAM_MOP класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ParentName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["NAM_MOP"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле INN класса FIES.MO
        /// </summary>
        public TextFields.FolderRef TaxpayerNumber
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["INN"]));
            }
        }

        /// <summary>
        /// Возвращает поле OGRN класса FIES.MO
        /// </summary>
        public TextFields.FolderRef StateRegistrationNumber
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["OGRN"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KPP класса FIES.MO
        /// </summary>
        public TextFields.FolderRef TaxRegistrationReasonCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["KPP"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле INDEX_J класса FIES.MO
        /// </summary>
        public TextFields.FolderRef PostalIndex
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["INDEX_J"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле ADDR_J класса FIES.MO
        /// </summary>
        public TextFields.FolderRef LegalAddress
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["ADDR_J"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле FAM_RUK класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ManagerLastName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["FAM_RUK"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле IM_RUK класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ManagerFirstName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["IM_RUK"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле OT_RUK класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ManagerMiddleName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["OT_RUK"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле PHONE класса FIES.MO
        /// </summary>
        public TextFields.FolderRef Phone
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["PHONE"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле FAX класса FIES.MO
        /// </summary>
        public TextFields.FolderRef Fax
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["FAX"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле E_MAIL класса FIES.MO
        /// </summary>
        public TextFields.FolderRef Email
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["E_MAIL"]));
            }
        }

        /// <summary>
        /// Возвращает поле MP класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MpCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["MP"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле WWW класса FIES.MO
        /// </summary>
        public TextFields.FolderRef Website
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["WWW"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле D_BEGIN класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField StartDate
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["D_BEGIN"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле D_END класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField EndDate
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["D_END"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле NAME_E класса FIES.MO
        /// </summary>
        public TextFields.FolderRef FullName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["NAME_E"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле DUVED класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField ApprovalDate
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["DUVED"]));
            }
        }

        /// <summary>
        /// Возвращает поле D_EDIT класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField LastEditDate
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["D_EDIT"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле IsActive класса FIES.MO
        /// </summary>
        public FlagValue IsActive
        {
            get
            {
                return ((FlagValue)(this.GetFields()["IsActive"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле ShortFIODative класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ShortFullNameDative
        {
            get
            {
                // The column is "ShortFIODative" even though the property is ShortFullNameDative.
                // Keep the column string as it stands.
                return ((TextFields.FolderRef)(this.GetFields()["ShortFIODative"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MO_NUMBER класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MoNumber
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["MO_NUMBER"]));
            }
        }

        /// <summary>
        /// Возвращает поле NAM_MOK класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ShortName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["NAM_MOK"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле IsFondHolder класса FIES.MO
        /// </summary>
        public FlagValue IsFundHolder
        {
            get
            {
                // The column is spelled "IsFondHolder". Renaming the string to match the property
                // would look up a column that IsFundHolderKey does not describe.
                return ((FlagValue)(this.GetFields()["IsFondHolder"]));
            }
        }

        /// <summary>
        /// Возвращает поле IsUsingDigitalSignature класса FIES.MO
        /// </summary>
        public FlagValue UsesDigitalSignature
        {
            get
            {
                // The column name "IsUsingDigitalSignature" differs from the property name and
                // must match UsesDigitalSignatureKey.
                return ((FlagValue)(this.GetFields()["IsUsingDigitalSignature"]));
            }
        }

        /// <summary>
        /// Возвращает поле NAM_MFF класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MffName
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["NAM_MFF"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KDsp класса FIES.MO
        /// </summary>
        public Amount KdSp
        {
            get
            {
                return ((Amount)(this.GetFields()["KDsp"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KDpn класса FIES.MO
        /// </summary>
        public Amount KdPn
        {
            get
            {
                return ((Amount)(this.GetFields()["KDpn"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KDsi класса FIES.MO
        /// </summary>
        public Amount KdSi
        {
            get
            {
                return ((Amount)(this.GetFields()["KDsi"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KDzp класса FIES.MO
        /// </summary>
        public Amount KdZp
        {
            get
            {
                return ((Amount)(this.GetFields()["KDzp"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле KDsub класса FIES.MO
        /// </summary>
        public Amount KdSub
        {
            get
            {
                return ((Amount)(this.GetFields()["KDsub"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле Longitude класса FIES.MO
        /// </summary>
        public Amount Longitude
        {
            get
            {
                return ((Amount)(this.GetFields()["Longitude"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле Latitude класса FIES.MO
        /// </summary>
        public Amount Latitude
        {
            get
            {
                return ((Amount)(this.GetFields()["Latitude"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MoCode класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MoCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["MoCode"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле UIDMO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef UniqueMoId
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["UIDMO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле IDMO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MoId
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["IDMO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле OKTMO_P класса FIES.MO
        /// </summary>
        public TextFields.FolderRef OktmoCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["OKTMO_P"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле SUBJ класса FIES.MO
        /// </summary>
        public TextFields.FolderRef SubjectCode
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["SUBJ"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле D_BEGIN_OMS класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField OmsStartDate
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["D_BEGIN_OMS"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле PARENT_IDMO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ParentMoId
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["PARENT_IDMO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле PARENT_UIDMO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef ParentUniqueMoId
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["PARENT_UIDMO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле VID_MO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MoKind
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["VID_MO"]));
            }
        }

        /// <summary>
        /// Возвращает поле OID_MO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef MoOid
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["OID_MO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле OID_SPMO класса FIES.MO
        /// </summary>
        public TextFields.FolderRef SpMoOid
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["OID_SPMO"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле GAR_ADDRESS класса FIES.MO
        /// </summary>
        public TextFields.FolderRef GarAddress
        {
            get
            {
                return ((TextFields.FolderRef)(this.GetFields()["GAR_ADDRESS"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле DATEBEG класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField DateBegin
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["DATEBEG"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле DATEEND класса FIES.MO
        /// </summary>
        public TimeFields.DateTimeField DateEnd
        {
            get
            {
                return ((TimeFields.DateTimeField)(this.GetFields()["DATEEND"]));
            }
        }

        /// <summary>
        /// Возвращает поле ORG класса FIES.MO
        /// </summary>
        public EnumFields.StatusField Organization
        {
            get
            {
                return ((EnumFields.StatusField)(this.GetFields()["ORG"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MoOwnershipType класса FIES.MO
        /// </summary>
        public EnumFields.StatusField OwnershipType
        {
            get
            {
                return ((EnumFields.StatusField)(this.GetFields()["MoOwnershipType"]));
            }
        }
        
        /// <summary>
        /// Возвращает/устанавливает свойство OKOPF класса FIES.MO
        /// </summary>
        public Okopf.O005OkopfEntity OkopfCode
        {
            get
            {
                // Linked records are read through Value, unlike the text, date and flag accessors,
                // which return the field object itself. If Value is null, the cast returns null
                // instead of throwing.
                return ((Okopf.O005OkopfEntity)(this.GetFields()["OKOPF"].Value));
            }
            set
            {
                // Writes go through the field rather than assigning Value directly. The same
                // pattern is used by every settable link below.
                this.GetFields()["OKOPF"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Возвращает поле VEDPRI класса FIES.MO
        /// </summary>
        public F007DepartmentEntity Subordination
        {
            get
            {
                return ((F007DepartmentEntity)(this.GetFields()["VEDPRI"].Value));
            }
            set
            {
                this.GetFields()["VEDPRI"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Возвращает поле MoType класса FIES.MO
        /// </summary>
        public Fies.Type.MoTypeEntity MoType
        {
            get
            {
                return ((Fies.Type.MoTypeEntity)(this.GetFields()["MoType"].Value));
            }
            set
            {
                this.GetFields()["MoType"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Возвращает поле Rajonrt класса FIES.MO
        /// </summary>
        public Address.Districts.RajonRtEntity District
        {
            get
            {
                return ((Address.Districts.RajonRtEntity)(this.GetFields()["Rajonrt"].Value));
            }
            set
            {
                this.GetFields()["Rajonrt"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Возвращает поле Mo класса FIES.MO
        /// </summary>
        public AccountInfo RelatedMo
        {
            get
            {
                // The link points to another AccountInfo, so the same class is on both ends of the
                // "Mo" column.
                return ((AccountInfo)(this.GetFields()["Mo"].Value));
            }
            set
            {
                this.GetFields()["Mo"].SetValue(value);
            }
        }

        /// <summary>
        /// Возвращает поле TfomsBranchMo класса FIES.MO
        /// </summary>
        public App.Tfoms.BranchMo.TfomsBranchMoEntity TfomsBranch
        {
            get
            {
                // This reads the "TfomsBranchMo" column, which matches TfomsBranchMoKey, not
                // TfomsBranchKey.
                return ((App.Tfoms.BranchMo.TfomsBranchMoEntity)(this.GetFields()["TfomsBranchMo"].Value));
            }
            set
            {
                this.GetFields()["TfomsBranchMo"].SetValue(value);
            }
        }
        
        /// <summary>
        /// Возвращает поле MoLicenses класса FIES.MO
        /// </summary>
        public PlanValueSmoSet Licenses
        {
            get
            {
                // Collections are returned as the field object, not its Value, so callers work
                // with the set itself.
                return ((PlanValueSmoSet)(this.GetFields()["MoLicenses"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле Coefficients класса FIES.MO
        /// </summary>
        public PlanValueSmoSet Coefficients
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["Coefficients"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле PlanPeriodMoLinks класса FIES.MO
        /// </summary>
        public PlanValueSmoSet PlanPeriodMoLinks
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["PlanPeriodMoLinks"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MoDepartments класса FIES.MO
        /// </summary>
        public PlanValueSmoSet Departments
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["MoDepartments"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MoLevelHistorys класса FIES.MO
        /// </summary>
        public PlanValueSmoSet LevelHistories
        {
            get
            {
                // The column name "MoLevelHistorys" is kept as spelled and must match
                // LevelHistoriesKey.
                return ((PlanValueSmoSet)(this.GetFields()["MoLevelHistorys"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле BankAccounts класса FIES.MO
        /// </summary>
        public PlanValueSmoSet BankAccounts
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["BankAccounts"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле Mos класса FIES.MO
        /// </summary>
        public PlanValueSmoSet ChildMos
        {
            get
            {
                // ChildMos reads the "Mos" column. CreateQuery and HasNoChildMos both depend on
                // this name.
                return ((PlanValueSmoSet)(this.GetFields()["Mos"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле SmoCoefGroups класса FIES.MO
        /// </summary>
        public PlanValueSmoSet CoefficientGroups
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["SmoCoefGroups"]));
            }
        }
        
        /// <summary>
        /// Возвращает поле MoFiles класса FIES.MO
        /// </summary>
        public PlanValueSmoSet Files
        {
            get
            {
                return ((PlanValueSmoSet)(this.GetFields()["MoFiles"]));
            }
        }
        #endregion

        #region Find methods
        
        /// <summary>
        /// With no context given, the class-level loader is used. Otherwise the given context does
        /// the loading. In both cases the flag passes through unchanged.
        /// </summary>
        public static AccountInfo Load(bool a = true, DataAccess.DataContext b = null)
        {
            if ((b == null))
            {
                // The cast yields null on a null result and throws if the loader returns a record
                // of another class.
                return ((AccountInfo)(EntityFactories.EntityRecord.Create("FIES.MO", a)));
            }
            return ((AccountInfo)(b.Create("FIES.MO", a)));
        }
        
        /// <summary>
        /// The value a goes to the loader as is, together with the class name. A null context falls
        /// back to the class-level loader.
        /// </summary>
        public static AccountInfo Load(object a, DataAccess.DataContext b = null)
        {
            if ((b == null))
            {
                return ((AccountInfo)(EntityFactories.EntityRecord.Find("FIES.MO", a)));
            }
            return ((AccountInfo)(b.Find("FIES.MO", a)));
        }
        #endregion

        /// <summary>
        /// Runs for a record being given its defaults. New records start active, not a fund holder,
        /// and not using a digital signature.
        /// </summary>
        protected override void InitializeDefaults()
        {
            // The base defaults run first, so the three flags below win over anything the base
            // sets for them. Moving this call after them would let the base overwrite them.
            base.InitializeDefaults();
            this.IsActive.SetValue(true);
            this.IsFundHolder.SetValue(false);
            this.UsesDigitalSignature.SetValue(false);
        }

        /// <summary>
        /// Public entry to the protected SetDefaults. It also reruns the base defaults, so any
        /// values already set in those fields are overwritten.
        /// </summary>
        public void ResetDefaults()
        {
            this.InitializeDefaults();
        }

        /// <summary>
        /// MoCode is required only when the context is a RoleContext. In any other context the base
        /// set is returned unchanged.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext a)
        {
            AttributeSet b = base.GetRequiredAttributes(a);
            if ((a is RoleContext))
            {
                // MoCodeKey is added to the set the base returned, so base requirements are kept.
                b.AddRequired(((ExpressionType)(MoCodeKey)));
            }
            return b;
        }
        
        protected override RuleSet Validate(RoleContext a)
        {
            return base.Validate(a);
        }

        public static ConfigOption CreateQuery()
        {
            // The query targets "FIES.MO" with the "Mos" descriptor read ahead and no condition.
            DataQuery a = new DataQuery("FIES.MO", ((PriteTra.Expression.Lexem)(null)));
            a.SetAttributes(new AttributeSet((ConfigOption)(ChildMosKey)));
            a.IsDistinct = true;
            return a;
        }

        /// <summary>
        /// Returns true only when the "Mos" collection has zero items. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public static bool HasNoChildMos(AccountInfo a)
        {
            return (a.ChildMos.Count == 0);
        }
    }
}
