/*
 * Describes one pay list item stored under the data name "FIES.PAY_LIST_ITEM", whose columns are
 * read and written through the base record's attribute map keyed by column name. A new record
 * takes its creation time, user and medical organization from ConfigDefaults. Validation ties the
 * medical terms field to the RequirePayList flag of the referenced Kosgu record, and
 * GetRequiredAttributes asks for that flag and those columns in the role context where Validate
 * reads them. BuildCriteria turns the item's year and month into a query condition over a pair of
 * start and end date fields, and DefineCommands offers editing only when a source reporting period
 * is set.
 */
namespace Fies.Payments
{
  using System;
  using System.Runtime.Serialization;
  using App.Conversion;
  using App.Records;
  using App.Tfoms.MedicalTerms;
  using App.Users;
  using AppConfiguration;
  using CALDANIX.Entities;
  using Commands;
  using Contexts;
  using DataAccess;
  using DataObjects;
  using EntityFactories;
  using EnumFields;
  using Fields;
  using Fies.Organizations;
  using FinancialMonitoringReporting;
  using KeyFields;
  using PaymentOrders;
  using Schema;
  using TimeFields;

  [Serializable]
  public class PayListItemEntity : PersistentRecord
  {
    #region Колонки
    /// <summary>
    /// Column descriptors used in criteria and required-attribute sets; each name string must match
    /// the key the matching getter below uses in the attribute map, or lookups will not find the
    /// field.
    /// </summary>
    public static readonly FieldDescriptor PayListItemIdColumn = new FieldDescriptor("PayListItemID");
    public static readonly FieldDescriptor CreateDateTimeColumn = new FieldDescriptor("CreateDateTime");
    public static readonly FieldDescriptor YearColumn = new FieldDescriptor("Y");
    public static readonly FieldDescriptor ValueColumn = new FieldDescriptor("Value");
    public static readonly FieldDescriptor MonthColumn = new FieldDescriptor("M");
    public static readonly FieldDescriptor PaymentSourceColumn = new FieldDescriptor("PaymentSource");
    public static readonly FieldDescriptor ItemTypeColumn = new FieldDescriptor("ItemType");
    public static readonly FieldDescriptor UsersColumn = new FieldDescriptor("Users");
    public static readonly FieldDescriptor MedicalOrganizationColumn = new FieldDescriptor("Mo");
    public static readonly FieldDescriptor KosguColumn = new FieldDescriptor("Kosgu");
    public static readonly FieldDescriptor BankAccountColumn = new FieldDescriptor("BankAccount");
    public static readonly FieldDescriptor MedicalTermsColumn = new FieldDescriptor("MedicalTerms");
    public static readonly FieldDescriptor SourceReportingPeriodColumn = new FieldDescriptor("SourceReportingPeriod");
    public static readonly FieldDescriptor PaymentOrderColumn = new FieldDescriptor("PaymentOrder");
    #endregion
    #region Конструкторы
    public PayListItemEntity() : 
    base("FIES.PAY_LIST_ITEM")
    {
    }

    /// <summary>
    /// Keeps a caller-supplied data name, which CreateEmpty passes in so an empty copy keeps this
    /// record's data name.
    /// </summary>
    protected PayListItemEntity(string DataName) : 
    base(DataName)
    {
    }

    /// <summary>
    /// Used by CreateInstance when the framework materializes a record for a given definition,
    /// context and key value.
    /// </summary>
    protected PayListItemEntity(ObjectDefinition od, DataContext apartment, object pkValue) : 
    base(od, apartment, pkValue)
    {
    }

    /// <summary>
    /// Serialization constructor needed by the [Serializable] base record.
    /// </summary>
    protected PayListItemEntity(SerializationInfo info, StreamingContext context) : 
    base(info, context)
    {
    }
    #endregion

    protected override EntityRecord CreateInstance(ObjectDefinition a, DataContext b, object c)
    {
      return new PayListItemEntity(a, b, c);
    }

    protected override EntityRecord CreateEmpty()
    {
      return new PayListItemEntity(this.GetDataName());
    }

    #region Атрибуты

    public IdField GetPayListItemId()
    {
      return (IdField)this.GetAttributes()["PayListItemID"];
    }

    public DateTimeField GetCreateDateTime()
    {
      return (DateTimeField)this.GetAttributes()["CreateDateTime"];
    }

    public IntegerField GetYear()
    {
      return (IntegerField)this.GetAttributes()["Y"];
    }

    public Amount GetValue()
    {
      return (Amount)this.GetAttributes()["Value"];
    }

    /// <summary>
    /// Month is held as a status field; BuildCriteria reads it as an integer through AsInt.
    /// </summary>
    public StatusField GetMonth()
    {
      return (StatusField)this.GetAttributes()["M"];
    }

    public StatusField GetPaymentSource()
    {
      return (StatusField)this.GetAttributes()["PaymentSource"];
    }

    public StatusField GetItemType()
    {
      return (StatusField)this.GetAttributes()["ItemType"];
    }

    /// <summary>
    /// Reference getters cast the attribute's Value, so a stored value of another type throws
    /// InvalidCastException here.
    /// </summary>
    public Users2 GetUsers()
    {
      return (Users2)this.GetAttributes()["Users"].Value;
    }

    public void SetUsers(Users2 value)
    {
      this.GetAttributes()["Users"].SetValue(value);
    }

    public AccountInfo GetMedicalOrganization()
    {
      return (AccountInfo)this.GetAttributes()["Mo"].Value;
    }

    public void SetMedicalOrganization(AccountInfo value)
    {
      this.GetAttributes()["Mo"].SetValue(value);
    }

    public KosguEntity GetKosgu()
    {
      return (KosguEntity)this.GetAttributes()["Kosgu"].Value;
    }

    public void SetKosgu(KosguEntity value)
    {
      this.GetAttributes()["Kosgu"].SetValue(value);
    }

    public V006MedicalTermsEntity GetMedicalTerms()
    {
      return (V006MedicalTermsEntity)this.GetAttributes()["MedicalTerms"].Value;
    }

    public void SetMedicalTerms(V006MedicalTermsEntity value)
    {
      this.GetAttributes()["MedicalTerms"].SetValue(value);
    }

    public FinancialMonitoringReportingPeriodsEntity GetSourceReportingPeriod()
    {
      return (FinancialMonitoringReportingPeriodsEntity)this.GetAttributes()["SourceReportingPeriod"].Value;
    }

    public void SetSourceReportingPeriod(FinancialMonitoringReportingPeriodsEntity value)
    {
      this.GetAttributes()["SourceReportingPeriod"].SetValue(value);
    }

    public PaymentOrderEntity GetPaymentOrder()
    {
      return (PaymentOrderEntity)this.GetAttributes()["PaymentOrder"].Value;
    }

    public void SetPaymentOrder(PaymentOrderEntity value)
    {
      this.GetAttributes()["PaymentOrder"].SetValue(value);
    }
    #endregion

    /// <summary>
    /// Without a context the global EntityRecord factory is used; otherwise the record is created
    /// inside the given context. The create flag is passed through unchanged.
    /// </summary>
    public static PayListItemEntity Create(bool create = true, DataContext context = null)
    {
      if (context == null)
      {
        return (PayListItemEntity)EntityRecord.Create("FIES.PAY_LIST_ITEM", create);
      }

      return (PayListItemEntity)context.Create("FIES.PAY_LIST_ITEM", create);
    }

    /// <summary>
    /// Looks the record up by primary key, either globally or within the given context, following
    /// the same rule as Create.
    /// </summary>
    public static PayListItemEntity LoadFrom(object pKeyValue, DataContext context = null)
    {
      if (context == null)
      {
        return (PayListItemEntity)EntityRecord.Find("FIES.PAY_LIST_ITEM", pKeyValue);
      }

      return (PayListItemEntity)context.Find("FIES.PAY_LIST_ITEM", pKeyValue);
    }

    protected override void InitializeDefaults()
    {
      // Base defaults run first so the values set below are not overwritten by them.
      base.InitializeDefaults();
      // The creation time comes from the synced clock in ConfigDefaults rather than the local
      // clock.
      this.GetCreateDateTime().SetValue(ConfigDefaults.GetSyncedTime());
      Users2 currentUser = ConfigDefaults.CurrentUser;
      // With no current user the Users field is set to null; conversion only happens when a user
      // exists. The organization below follows the same rule.
      Users2 users = currentUser == null ? null : ConversionExtensions.ConvertTo<Users2>(currentUser);
      this.SetUsers(users);
      AccountInfo currentAccount = ConfigDefaults.CurrentUserAccount;
      AccountInfo medicalOrganization = currentAccount == null ? null : ConversionExtensions.ConvertTo<AccountInfo>(currentAccount);
      this.SetMedicalOrganization(medicalOrganization);
    }

    public override AttributeSet GetRequiredAttributes(AttributeContext element)
    {
      AttributeSet requiredAttributes = base.GetRequiredAttributes(element);
      // In a role context Validate reads MedicalTerms and the Kosgu flag, so both are requested
      // here.
      if (element is RoleContext)
      {
        requiredAttributes.Add(MedicalTermsColumn);
        // Path through the Kosgu reference to its RequirePayList column, so the referenced
        // record's flag is loaded too.
        requiredAttributes.AddPath(new PriteTra.Expression.Path(new ConfigOption[]{KosguColumn, KosguEntity.RequirePayListColumn}));
      }
      else
      {
        if (element is DetailAttribute)
        {
          // Detail views also need the source reporting period, which DefineCommands checks.
          requiredAttributes.Add(SourceReportingPeriodColumn);
        }
      }

      return requiredAttributes;
    }

    protected override RuleSet Validate(RoleContext a)
    {
      RuleSet alert = base.Validate(a);
      // RequirePayList 1 means medical terms are mandatory; 2 means they must be empty. Any other
      // value, or no Kosgu, adds no error. Example: Kosgu flag 2 with MedicalTerms set reports an
      // error on the MedicalTerms column.
      if (this.GetKosgu() != null && this.GetKosgu().RequirePayList.AsInt() == 1 && this.GetMedicalTerms() == null)
      {
        alert.AddError(this, MedicalTermsColumn, "Обязательное поле");
      }
      else
      {
        if (this.GetKosgu() != null && this.GetKosgu().RequirePayList.AsInt() == 2 && this.GetMedicalTerms() != null)
        {
          alert.AddError(this, MedicalTermsColumn, "При выбранном заполнении МП КОСГУ не может быть выбрано условие оказания медицинской помощи");
        }
      }

      return alert;
    }

    /// <summary>
    /// Builds a condition that field a falls on or before the item's month and field b is empty or
    /// falls on or after it, so a range [a, b] covering that month matches. Returns null when year
    /// or month is empty, and callers must handle that.
    /// </summary>
    public DependencyBuilder BuildCriteria(FieldDescriptor a, FieldDescriptor b)
    {
      if (this.GetYear().IsEmpty() || this.GetMonth().IsEmpty())
      {
        return null;
      }

      DependencyBuilder criteria = new DependencyBuilder();

      // Start part: a's year is earlier, or it is the same year with a month up to the item's.
      // Example, item year N month 5: a in year N-1 passes, a in year N month 5 passes, a in year
      // N month 6 fails.
      DependencyBuilder startCriteria = new DependencyBuilder(QueryOperator.Or);
      startCriteria.Add(new BinaryExpression(new ListValue(DatePart.Year, a), new ArrayValue((object)this.GetYear().Value), OperatorKind.Less));
      DependencyBuilder startYearCriteria = new DependencyBuilder();
      startYearCriteria.Add(new BinaryExpression(new ListValue(DatePart.Year, a), new ArrayValue((object)this.GetYear().Value)));
      startYearCriteria.Add(new BinaryExpression(new ListValue(DatePart.Month, a), new ArrayValue((object)this.GetMonth().AsInt()), OperatorKind.LessOrEqual));
      startCriteria.Add(startYearCriteria);
      criteria.Add(startCriteria);

      DependencyBuilder endCriteria = new DependencyBuilder(QueryOperator.Or);
      // End part: a null b counts as open-ended and always passes; otherwise b's year is later, or
      // it is the same year with a month from the item's onward. Example, item month 5 in year N:
      // b in year N month 4 fails, b in year N+1 passes.
      endCriteria.Add(new BinaryExpression(b, new ArrayValue((ArrayValue)null)));
      endCriteria.Add(new BinaryExpression(new ListValue(DatePart.Year, b), new ArrayValue((object)this.GetYear().Value), OperatorKind.Greater));
      DependencyBuilder endYearCriteria = new DependencyBuilder();
      endYearCriteria.Add(new BinaryExpression(new ListValue(DatePart.Year, b), new ArrayValue((object)this.GetYear().Value)));
      endYearCriteria.Add(new BinaryExpression(new ListValue(DatePart.Month, b), new ArrayValue((object)this.GetMonth().AsInt()), OperatorKind.GreaterOrEqual));
      endCriteria.Add(endYearCriteria);
      criteria.Add(endCriteria);

      return criteria;
    }

    public override void DefineCommands(CommandBuilder a, EntityRecord b, string c, CommandContext d)
    {
      base.DefineCommands(a, b, c, d);
      // The edit command is added only in the default command context and only when a source
      // reporting period is set.
      if (d == CommandContext.Default && this.GetSourceReportingPeriod() != null)
      {
        a.Add(EntityRecord.EditCommand);
      }
    }
  }
}
