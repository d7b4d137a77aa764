using System;
using VCLib;
using VCLib.Common;

namespace FactItemSumModel
{
   /**
   <summary>
Запись таблицы фактов глобальной статистики планирования</summary>
    */
   [Serializable]
   public class FactItemSumEntity:App.Records.PersistentRecord
   {
    /**
   <summary>
Конструктор. Создает пустую запись таблицы фактов глобальной статистики планирования.</summary>
    */
       public FactItemSumEntity():base("FIES.FACT_ITEM_SUM"){}
       /**
       <summary>
Конструктор по имени таблицы фактов глобальной статистики планирования.</summary>
       <param name="DataName">Имя таблицы фактов глобальной статистики планирования.</param>
       */
        protected  FactItemSumEntity(string DataName):base( DataName){}
       /**
       <summary>
       Конструктор по измерениям и значению первичного ключа.
       </summary>
       <param name="od">Текущая область данных.</param>
       <param name="apartment">Квартира для связей. Для данного типа не используется.</param>
       <param name="pkValue">Значение первичного ключа таблицы фактов глобальной статистики планирования.</param>
       */
       protected  FactItemSumEntity(DataObjects.ObjectDefinition od,DataAccess.DataContext apartment, object pkValue):base(od,apartment, pkValue) { }
        /**
       <summary>
       Конструктор, предназначенный для де-сериализации.
       </summary>
       */
       protected  FactItemSumEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context) {}
       /** <summary>Создать пустой объект данных.
       */
       protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment,  object pkValue)
       {
           // The override must return this class and not the base record type. Otherwise a record
           // built through it would not be a FactItemSumEntity, and casting it to reach GetSmo,
           // GetMo and the other typed accessors would fail. The object definition, apartment and
           // key value are forwarded to the base constructor unchanged.
           return new FactItemSumEntity(od,apartment,pkValue);
       }
       /** <summary>Создать новый, но не записывать в БД пустой объект данных.
       */
       protected override EntityFactories.EntityRecord CreateEmpty()
       {
           // The copy is built from the table name returned by GetDataName rather than through the
           // public constructor. This keeps it bound to the same table as the source, including a
           // name that a derived type passed to the protected constructor. The public constructor
           // would always bind it to FIES.FACT_ITEM_SUM. Only the name is carried over: the key
           // and the field values Value, FactYear, Smo, Mo, PlanParameter and PeriodSection are
           // not copied, so the result starts empty and is not yet written.
           return new FactItemSumEntity(base.GetDataName());
       }
       /**
		<summary> Уникальный лдентификатор записи</summary>
		*/
       public static readonly Schema.FieldDescriptor FactItemSumIdKey=new Schema.FieldDescriptor("FactItemSumID");
       /** <summary>
		 Уникальный лдентификатор записи</summary>
        */
       public KeyFields.IdField GetFactItemSumId() {return (KeyFields.IdField)GetAttributes()["FactItemSumID"];}
       /**
		<summary> Значение параметра глобальной статистике планирования</summary>
		*/
       public static readonly Schema.FieldDescriptor ValueKey=new Schema.FieldDescriptor("Value");
       /** <summary>
		 Значение параметра глобальной статистике планирования</summary>
        */
       public Amount GetValue() {return (Amount)GetAttributes()["Value"];}
       /**
		<summary> Год факта</summary>
		*/
       public static readonly Schema.FieldDescriptor FactYearKey=new Schema.FieldDescriptor("FactYear");
       /** <summary>
		 Год факта</summary>
        */
       public Fields.IntegerField GetFactYear() {return (Fields.IntegerField)GetAttributes()["FactYear"];}
       /**
		<summary> Код СМО</summary>
		*/
       public static readonly Schema.FieldDescriptor SmoKey=new Schema.FieldDescriptor("Smo");
       /** <summary>
		 Код СМО</summary>
        */
       public InsurerRegistry.InsuranceOrgRef GetSmo() {return (InsurerRegistry.InsuranceOrgRef)GetAttributes()["Smo"].Value;}
       /** <summary>
		 Код СМО</summary>
        */
       public void SetSmo(InsurerRegistry.InsuranceOrgRef value) {GetAttributes()["Smo"].SetValue(value);}
       /**
		<summary> Код МО</summary>
		*/
       public static readonly Schema.FieldDescriptor MoKey=new Schema.FieldDescriptor("Mo");
       /** <summary>
		 Код МО</summary>
        */
       public Fies.Organizations.AccountInfo GetMo() {return (Fies.Organizations.AccountInfo)GetAttributes()["Mo"].Value;}
       /** <summary>
		 Код МО</summary>
        */
       public void SetMo(Fies.Organizations.AccountInfo value) {GetAttributes()["Mo"].SetValue(value);}
       /**
		<summary> Планируемый параметр</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanParameterKey=new Schema.FieldDescriptor("PlanParameter");
       /** <summary>
		 Планируемый параметр</summary>
        */
       public PlanParameters.ParameterDefinition GetPlanParameter() {return (PlanParameters.ParameterDefinition)GetAttributes()["PlanParameter"].Value;}
       /** <summary>
		 Планируемый параметр</summary>
        */
       public void SetPlanParameter(PlanParameters.ParameterDefinition value) {GetAttributes()["PlanParameter"].SetValue(value);}
       /**
		<summary> Секция периодов</summary>
		*/
       public static readonly Schema.FieldDescriptor PeriodSectionKey=new Schema.FieldDescriptor("PeriodSection");
       /** <summary>
		 Секция периодов</summary>
        */
       public Caldanix.Periods.ConfigEntry GetPeriodSection() {return (Caldanix.Periods.ConfigEntry)GetAttributes()["PeriodSection"].Value;}
       /** <summary>
		 Секция периодов</summary>
        */
       public void SetPeriodSection(Caldanix.Periods.ConfigEntry value) {GetAttributes()["PeriodSection"].SetValue(value);}
   }
}

namespace PlanFactStatisticsModel
{
   /**
   <summary>
Запись таблицы фактов для сравнения с планом</summary>
    */
   [Serializable]
   public class PlanFactStatisticsEntity:App.Records.PersistentRecord
   {
    /**
   <summary>
Конструктор. Создает пустую запись таблицы фактов для сравнения с планом.</summary>
    */
       public PlanFactStatisticsEntity():base("FIES.PLAN_FACT_STATISTICS"){}
       /**
       <summary>
Конструктор по имени таблицы фактов для сравнения с планом.</summary>
       <param name="DataName">Имя таблицы фактов для сравнения с планом.</param>
       */
        protected  PlanFactStatisticsEntity(string DataName):base( DataName){}
       /**
       <summary>
       Конструктор по измерениям и значению первичного ключа.
       </summary>
       <param name="od">Текущая область данных.</param>
       <param name="apartment">Квартира для связей. Для данного типа не используется.</param>
       <param name="pkValue">Значение первичного ключа таблицы фактов для сравнения с планом.</param>
       */
       protected  PlanFactStatisticsEntity(DataObjects.ObjectDefinition od,DataAccess.DataContext apartment, object pkValue):base(od,apartment, pkValue) { }
        /**
       <summary>
       Конструктор, предназначенный для де-сериализации.
       </summary>
       */
       protected  PlanFactStatisticsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):base(info,context) {}
       /** <summary>Создать пустой объект данных.
       */
       protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment,  object pkValue)
       {
           // The override must return this class so that a record built through it can be cast to
           // PlanFactStatisticsEntity and its typed accessors used. The object definition,
           // apartment and key value are forwarded to the base constructor unchanged.
           return new PlanFactStatisticsEntity(od,apartment,pkValue);
       }
       /** <summary>Создать новый, но не записывать в БД пустой объект данных.
       */
       protected override EntityFactories.EntityRecord CreateEmpty()
       {
           // The copy is built from the table name returned by GetDataName rather than through the
           // public constructor, so it stays on the same table as the source and not on
           // FIES.PLAN_FACT_STATISTICS by default. No field is copied. The plan and fact values,
           // monthly sums, Periods, Mo, TfomsBranch, PlanPeriod and PlanParameter all start empty
           // in the copy, and it is not yet written.
           return new PlanFactStatisticsEntity(base.GetDataName());
       }
       /**
		<summary> Уникальный лдентификатор записи</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanFactStatisticsIdKey=new Schema.FieldDescriptor("PlanFactStatisticsID");
       /** <summary>
		 Уникальный лдентификатор записи</summary>
        */
       public KeyFields.IdField GetPlanFactStatisticsId() {return (KeyFields.IdField)GetAttributes()["PlanFactStatisticsID"];}
       /**
		<summary> Плановое значение</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanValueKey=new Schema.FieldDescriptor("PlanValue");
       /** <summary>
		 Плановое значение</summary>
        */
       public Amount GetPlanValue() {return (Amount)GetAttributes()["PlanValue"];}
       /**
		<summary> Фактическое значение</summary>
		*/
       public static readonly Schema.FieldDescriptor FactValueKey=new Schema.FieldDescriptor("FactValue");
       /** <summary>
		 Фактическое значение</summary>
        */
       public Amount GetFactValue() {return (Amount)GetAttributes()["FactValue"];}
       /**
		<summary> Плановое значение мес-но</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanSumKey=new Schema.FieldDescriptor("PlanSum");
       /** <summary>
		 Плановое значение мес-но</summary>
        */
       public Amount GetPlanSum() {return (Amount)GetAttributes()["PlanSum"];}
       /**
		<summary> Фактическое значение мес-но</summary>
		*/
       public static readonly Schema.FieldDescriptor FactSumKey=new Schema.FieldDescriptor("FactSum");
       /** <summary>
		 Фактическое значение мес-но</summary>
        */
       public Amount GetFactSum() {return (Amount)GetAttributes()["FactSum"];}
       /**
		<summary> Кол-во календарных периодов месяцев</summary>
		*/
       public static readonly Schema.FieldDescriptor PeriodsKey=new Schema.FieldDescriptor("Periods");
       /** <summary>
		 Кол-во календарных периодов месяцев</summary>
        */
       public EnumFields.StatusField GetPeriods() {return (EnumFields.StatusField)GetAttributes()["Periods"];}
       /**
		<summary> Код МО</summary>
		*/
       public static readonly Schema.FieldDescriptor MoKey=new Schema.FieldDescriptor("Mo");
       /** <summary>
		 Код МО</summary>
        */
       public Fies.Organizations.AccountInfo GetMo() {return (Fies.Organizations.AccountInfo)GetAttributes()["Mo"].Value;}
       /** <summary>
		 Код МО</summary>
        */
       public void SetMo(Fies.Organizations.AccountInfo value) {GetAttributes()["Mo"].SetValue(value);}
       /**
		<summary> Код филиала ТФОМС</summary>
		*/
       public static readonly Schema.FieldDescriptor TfomsBranchKey=new Schema.FieldDescriptor("TfomsBranch");
       /** <summary>
		 Код филиала ТФОМС</summary>
        */
       public App.Tfoms.Branch.BranchRef GetTfomsBranch() {return (App.Tfoms.Branch.BranchRef)GetAttributes()["TfomsBranch"].Value;}
       /** <summary>
		 Код филиала ТФОМС</summary>
        */
       public void SetTfomsBranch(App.Tfoms.Branch.BranchRef value) {GetAttributes()["TfomsBranch"].SetValue(value);}
       /**
		<summary> Плановый период</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanPeriodKey=new Schema.FieldDescriptor("PlanPeriod");
       /** <summary>
		 Плановый период</summary>
        */
       public Fies.PlanPeriods.PlanContext GetPlanPeriod() {return (Fies.PlanPeriods.PlanContext)GetAttributes()["PlanPeriod"].Value;}
       /** <summary>
		 Плановый период</summary>
        */
       public void SetPlanPeriod(Fies.PlanPeriods.PlanContext value) {GetAttributes()["PlanPeriod"].SetValue(value);}
       /**
		<summary> Планируемый параметр</summary>
		*/
       public static readonly Schema.FieldDescriptor PlanParameterKey=new Schema.FieldDescriptor("PlanParameter");
       /** <summary>
		 Планируемый параметр</summary>
        */
       public PlanParameters.ParameterDefinition GetPlanParameter() {return (PlanParameters.ParameterDefinition)GetAttributes()["PlanParameter"].Value;}
       /** <summary>
		 Планируемый параметр</summary>
        */
       public void SetPlanParameter(PlanParameters.ParameterDefinition value) {GetAttributes()["PlanParameter"].SetValue(value);}
   }
}
