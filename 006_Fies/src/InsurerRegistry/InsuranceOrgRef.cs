/*
 * Maps one persistent record stored under the data name "FIES.SMO" and gives typed access to its
 * columns. All values live in the inherited FieldValues collection, keyed by column name. The
 * static descriptors name those columns, and each accessor looks up a column by a literal string
 * and casts the stored field object to a concrete field type. Instances come from the public
 * constructor, from the base class through the CreateInstance and CreateEmpty overrides, or from
 * deserialization. OKOPF is the one column read and written as an entity value rather than
 * returned as a field object.
 */
using System;
using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using TextFields;
using TimeFields;
using Fields;
using EnumFields;
using Schema;
using Okopf;


namespace InsurerRegistry
{
    /// <summary>
    /// The Serializable attribute works together with the protected serialization constructor
    /// below. Removing either one breaks formatter-based round-tripping of this type.
    /// </summary>
    [Serializable]
	public class InsuranceOrgRef : PersistentRecord
	{

        /// <summary>
        /// Binds a new record to the fixed data name "FIES.SMO". A record built this way always
        /// starts under that name, whatever name other instances carry.
        /// </summary>
        public InsuranceOrgRef() : base("FIES.SMO") {}

		/// <summary>
		/// Used by CreateEmpty so that an empty copy keeps the data name of the record it came
		/// from. A record created under a data name other than "FIES.SMO" therefore produces empty
		/// records under that same name, not the default.
		/// </summary>
		protected InsuranceOrgRef(string DataName) : base(DataName){}
		/// <summary>
		/// Used by CreateInstance to build a record for a given definition, context and primary key
		/// value. All three arguments are forwarded to the base class unchanged.
		/// </summary>
		protected InsuranceOrgRef(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) {}

		/// <summary>
		/// Deserialization entry point. It forwards the serialization info and context to the base
		/// class, which restores the state.
		/// </summary>
		protected InsuranceOrgRef(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base( info, context) {}
		/// <summary>
		/// The base class calls this factory when it needs a new record, so the result is this type
		/// and its typed accessors stay usable. The arguments a, b and c are passed through in
		/// order as the definition, context and key value.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c) {
            return new InsuranceOrgRef(a, b, c);
        }

		/// <summary>
		/// Builds a blank record of this type that reuses the current data name from GetDataName.
		/// </summary>
		protected override EntityRecord CreateEmpty(){
            return new InsuranceOrgRef(GetDataName());
        }

        #region "Typed fields & properties"

			/// <summary>
            ///ТФОМС ОКАТО
			/// </summary>
			public static readonly FieldDescriptor TfOkatoKey = new FieldDescriptor("TF_OKATO");

			/// <summary>
            ///Код МО в СМО
			/// </summary>
			public static readonly FieldDescriptor SmoCodeKey = new FieldDescriptor("SMOCOD");

			/// <summary>
            ///Наименование МО по паспорту
			/// </summary>
			public static readonly FieldDescriptor NamSmopKey = new FieldDescriptor("NAM_SMOP");

			/// <summary>
            ///Наименование МО в Общероссийском классификаторе(ОКАТО)
			/// </summary>
			public static readonly FieldDescriptor NamSmokKey = new FieldDescriptor("NAM_SMOK");

			/// <summary>
            ///ИНН
			/// </summary>
			public static readonly FieldDescriptor InnKey = new FieldDescriptor("INN");

			/// <summary>
            ///ОГРН
			/// </summary>
			public static readonly FieldDescriptor OgrnKey = new FieldDescriptor("OGRN");

			/// <summary>
            ///КПП
			/// </summary>
			public static readonly FieldDescriptor KppKey = new FieldDescriptor("KPP");

			/// <summary>
            ///Почтовый индекс
			/// </summary>
			public static readonly FieldDescriptor IndexJKey = new FieldDescriptor("INDEX_J");

			/// <summary>
            ///Адрес юридический/почтовый
			/// </summary>
			public static readonly FieldDescriptor AddrJKey = new FieldDescriptor("ADDR_J");

			/// <summary>
            ///Фамилия руководителя
			/// </summary>
			public static readonly FieldDescriptor FamRukKey = new FieldDescriptor("FAM_RUK");

			/// <summary>
            ///Имя руководителя
			/// </summary>
			public static readonly FieldDescriptor ImRukKey = new FieldDescriptor("IM_RUK");

			/// <summary>
            ///Отчество руководителя
			/// </summary>
			public static readonly FieldDescriptor OtRukKey = new FieldDescriptor("OT_RUK");

			/// <summary>
            ///Телефоны организации
			/// </summary>
			public static readonly FieldDescriptor PhoneKey = new FieldDescriptor("PHONE");

			/// <summary>
            ///Факс организации
			/// </summary>
			public static readonly FieldDescriptor FaxKey = new FieldDescriptor("FAX");

			/// <summary>
            ///Адрес электронной почты
			/// </summary>
			public static readonly FieldDescriptor EmailKey = new FieldDescriptor("E_MAIL");

			/// <summary>
            ///Реквизиты договора
			/// </summary>
			public static readonly FieldDescriptor NDocKey = new FieldDescriptor("N_DOC");

			/// <summary>
            ///Дата заключения договора
			/// </summary>
			public static readonly FieldDescriptor StartDateKey = new FieldDescriptor("D_START");

			/// <summary>
            ///Срок действия
			/// </summary>
			public static readonly FieldDescriptor DataEndKey = new FieldDescriptor("DATA_E");

			/// <summary>
            ///Адрес сайта
			/// </summary>
			public static readonly FieldDescriptor WebsiteKey = new FieldDescriptor("WWW");

			/// <summary>
            ///Дата регистрации организации в качестве СМО
			/// </summary>
			public static readonly FieldDescriptor BeginDateKey = new FieldDescriptor("D_BEGIN");

			/// <summary>
            ///Дата окончания деятельности в качестве СМО
			/// </summary>
			public static readonly FieldDescriptor EndDateKey = new FieldDescriptor("D_END");

			/// <summary>
            ///Организационно-правовая форма
			/// </summary>
			public static readonly FieldDescriptor NameEKey = new FieldDescriptor("NAME_E");

			/// <summary>
            ///Юридическое основания
			/// </summary>
			public static readonly FieldDescriptor DuvedKey = new FieldDescriptor("DUVED");

			/// <summary>
            ///Дата внесения изменения
			/// </summary>
			public static readonly FieldDescriptor EditDateKey = new FieldDescriptor("D_EDIT");

			/// <summary>
            ///Почтовый индекс (фактический)
			/// </summary>
			public static readonly FieldDescriptor IndexFKey = new FieldDescriptor("INDEX_F");

			/// <summary>
            ///Адрес фактический
			/// </summary>
			public static readonly FieldDescriptor AddrFKey = new FieldDescriptor("ADDR_F");

			/// <summary>
            ///Налоговый режим
			/// </summary>
			public static readonly FieldDescriptor NalPKey = new FieldDescriptor("NAL_P");

			/// <summary>
            ///Колличество застрахованных
			/// </summary>
			public static readonly FieldDescriptor KolZlKey = new FieldDescriptor("KOL_ZL");

			/// <summary>
            ///Является ли участником ТФОМС
			/// </summary>
			public static readonly FieldDescriptor IsActiveKey = new FieldDescriptor("IsActive");

			/// <summary>
            ///ФИО руководителя в дательном падеже
			/// </summary>
			public static readonly FieldDescriptor ShortFioDativeKey = new FieldDescriptor("ShortFIODative");

			/// <summary>
            ///Краткое название
			/// </summary>
			public static readonly FieldDescriptor ShortNameKey = new FieldDescriptor("ShortName");

			/// <summary>
            ///Название СМО в родительном падеже
			/// </summary>
			public static readonly FieldDescriptor NamSmffKey = new FieldDescriptor("NAM_SMFF");
            ///<summary>
            ///Ключ к организации
			/// </summary>
			public static readonly FieldDescriptor OrgKey = new FieldDescriptor("ORG");
			/// <summary>
            ///Ключ к ОКОПФ
			/// </summary>
		    public static readonly FieldDescriptor OkopfKey = new FieldDescriptor("OKOPF");

			/// <summary>
			/// Each accessor reads FieldValues by the same column string that the matching
			/// descriptor above holds. Renaming a column therefore means changing both the
			/// descriptor and the literal here. The cast throws InvalidCastException if the stored
			/// field is of another type.
			/// </summary>
			public FolderRef TfOkato() {
                return (FolderRef)FieldValues["TF_OKATO"];
			}

			/// <summary>
			/// Returns the field object itself, not its value. Callers read or change the value
			/// through that object.
			/// </summary>
			public FolderRef SmoCode() {
                return (FolderRef)FieldValues["SMOCOD"];
			}

			public FolderRef NamSmop() {
                return (FolderRef)FieldValues["NAM_SMOP"];
			}

			public FolderRef NamSmok() {
                return (FolderRef)FieldValues["NAM_SMOK"];
			}

			public FolderRef Inn() {
                return (FolderRef)FieldValues["INN"];
			}

			public FolderRef Ogrn() {
                return (FolderRef)FieldValues["OGRN"];
			}

			public FolderRef Kpp() {
                return (FolderRef)FieldValues["KPP"];
			}

			public FolderRef IndexJ() {
                return (FolderRef)FieldValues["INDEX_J"];
			}

			public FolderRef AddrJ() {
                return (FolderRef)FieldValues["ADDR_J"];
			}

			public FolderRef FamRuk() {
                return (FolderRef)FieldValues["FAM_RUK"];
			}

			public FolderRef ImRuk() {
                return (FolderRef)FieldValues["IM_RUK"];
			}

			public FolderRef OtRuk() {
                return (FolderRef)FieldValues["OT_RUK"];
			}

			public FolderRef Phone() {
                return (FolderRef)FieldValues["PHONE"];
			}

			public FolderRef Fax() {
                return (FolderRef)FieldValues["FAX"];
			}

			public FolderRef Email() {
                return (FolderRef)FieldValues["E_MAIL"];
			}

			public FolderRef NDoc() {
                return (FolderRef)FieldValues["N_DOC"];
			}

			/// <summary>
			/// Date columns come back as DateTimeField, so a column's accessor type must match the
			/// kind of field the record holds for it. For example, "D_START" cast to FolderRef
			/// would throw.
			/// </summary>
			public DateTimeField StartDate() {
                return (DateTimeField)FieldValues["D_START"];
			}

			public DateTimeField DataEnd() {
                return (DateTimeField)FieldValues["DATA_E"];
			}

			public FolderRef Website() {
                return (FolderRef)FieldValues["WWW"];
			}

			/// <summary>
			/// Returns the field object for "D_BEGIN". Together with EndDate, it holds the start
			/// and end of the organisation's registration period.
			/// </summary>
			public DateTimeField BeginDate() {
                return (DateTimeField)FieldValues["D_BEGIN"];
			}

			public DateTimeField EndDate() {
                return (DateTimeField)FieldValues["D_END"];
			}

			public FolderRef NameE() {
                return (FolderRef)FieldValues["NAME_E"];
			}

			public DateTimeField Duved() {
                return (DateTimeField)FieldValues["DUVED"];
			}

			/// <summary>
			/// Returns the field object for "D_EDIT", the date a change was made.
			/// </summary>
			public DateTimeField EditDate() {
                return (DateTimeField)FieldValues["D_EDIT"];
			}

			public FolderRef IndexF() {
                return (FolderRef)FieldValues["INDEX_F"];
			}

			public FolderRef AddrF() {
                return (FolderRef)FieldValues["ADDR_F"];
			}

			public FolderRef NalP() {
                return (FolderRef)FieldValues["NAL_P"];
			}

			/// <summary>
			/// "KOL_ZL" is read as an IntegerField, the only integer-typed column in this record.
			/// </summary>
			public IntegerField KolZl() {
                return (IntegerField)FieldValues["KOL_ZL"];
			}

			/// <summary>
			/// "IsActive" is read as a FlagValue, so this is the accessor to change if that
			/// column's stored type changes.
			/// </summary>
			public FlagValue IsActive() {
                return (FlagValue)FieldValues["IsActive"];
			}

			public FolderRef ShortFioDative() {
                return (FolderRef)FieldValues["ShortFIODative"];
			}

			public FolderRef ShortName() {
                return (FolderRef)FieldValues["ShortName"];
			}

			/// <summary>
			/// Returns the field object for "NAM_SMFF", the same FolderRef pattern as the other
			/// text-like columns.
			/// </summary>
			public FolderRef NamSmff() {
                return (FolderRef)FieldValues["NAM_SMFF"];
			}

			/// <summary>
			/// "ORG" is cast to StatusField, unlike the FolderRef-typed columns.
			/// </summary>
			public StatusField Org() {
                return (StatusField)FieldValues["ORG"];
			}

			/// <summary>
			/// Unlike the other accessors, this one unwraps the field's Value and casts it to
			/// O005OkopfEntity. Callers get the referenced entity directly, and a stored value of
			/// any other type throws InvalidCastException.
			/// </summary>
			public O005OkopfEntity Okopf() {
                return (O005OkopfEntity)FieldValues["OKOPF"].Value;
			}

			/// <summary>
			/// The counterpart to Okopf. It writes through SetValue on the same "OKOPF" field, so
			/// reading back after a set goes through the same field object.
			/// </summary>
			public void SetOkopf(O005OkopfEntity value) {
                FieldValues["OKOPF"].SetValue(value);
			}

        #endregion
    }
}
