/*
 * Maps the CALDANIX.TARIFF_DEPENDECY_SETTING table to a persistent record that links a base tariff
 * record and a collection of section dependency settings. Unlike plain columns, both links are
 * read through the property's Value, cast to their entity or resolver type, and written back with
 * SetValue, so callers handle the related objects directly. The key is still returned as a field
 * object. Static descriptors carry the column strings that the accessors use, plus one for
 * PlanPeriod.
 */
#pragma warning disable

using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using VCLib.Common;

namespace Caldanix.TariffDependency
{
	#region CALDANIX.TARIFF_DEPENDECY_SETTING(CALDANIX.TARIFF_DEPENDECY_SETTING)数据实体层类

	///<summary>
	///CALDANIX.TARIFF_DEPENDECY_SETTING数据实体对象
	///表[CALDANIX.TARIFF_DEPENDECY_SETTING]的字段与数据对象属性对应关系如下:
	///<para>相子表：[表ID]->TariffDependecySettingID，[基础工资标准ID]→BaseTariff，[章级别工资标准关系列表]->SectionDependSettings，[该计划该组织年度绩效目标百分比]->PlanPeriod
	///<para>表备注：【绩效考核】【部门级】部门绩效奖金分配表。说明：此表用于保存某年某月的绩效目标金额和基礎工资標準的关系因为部门级奖金核算需要工资级别信息，表中预先设置某年的绩效目标总金额和 对应的级别工资标准。这个只保存绩效目标划分的数据关系。【依赖】CALDANIX.BASIC_TARIFF
	///</summary>
	[Serializable]
	public class TariffDependecySettingEntity : App.Records.PersistentRecord
	{
		#region TariffDependecySettingEntity类的构造函数

		///<summary>默认构造函数
		///</summary>
		public TariffDependecySettingEntity()
			: base("CALDANIX.TARIFF_DEPENDECY_SETTING")
		{
		}

		/// <summary>
		/// CreateEmpty uses this constructor to make a blank record that keeps the current data
		/// name.
		/// </summary>
		protected TariffDependecySettingEntity(string DataName)
			: base(DataName)
		{
		}

		protected TariffDependecySettingEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Restores serialized state through the base; this class reads none of its own fields
		/// here.
		/// </summary>
		protected TariffDependecySettingEntity(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		#endregion

		#region DataObject的其它相关方法

		/// <summary>数据实体对象的类型化克隆函数
		/// </summary>
		/// <returns>克隆的新对象</returns>
		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition a, DataAccess.DataContext b, object c)
		{
			// The definition, context and key are passed on unchanged, so the new record belongs
			// to the supplied context.
			return new TariffDependecySettingEntity(a, b, c);
		}

		///<summary>数据实体对象的类型化快速克隆函数
		///</summary>
		///<returns>克隆的新对象
		///</returns>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new TariffDependecySettingEntity(base.GetDataName());
		}

		#endregion

		#region 节点属性方法

		///<summary>实体对象属性[表ID]->TariffDependecySettingID 的类型化读取方法
		///<para>类型：PK_TYPE - INTEGER_FIELD
		///</summary>
		public KeyFields.IdField TariffDependencySettingId()
		{
			// The lookup key keeps the table's spelling TariffDependecySettingID, which differs
			// from the method name. This string must stay identical to the one in
			// TariffDependencySettingIdColumn and to the stored property name.
			return (KeyFields.IdField)base.Properties()["TariffDependecySettingID"];
		}

		///<summary>实体对象属性[基础工资标准ID]->BaseTariff 的类型化读取方法
		///<para>类型：MONO_ENTITY - BasicTariff(基础工资标准)实体类型
		///</summary>
		public Tariffs.Base.BaseTariffEntity BaseTariff()
		{
			// Returns the linked record taken from Value rather than the field object, so this
			// method gives no field-level access. Use BaseTariffColumn to refer to the link and
			// SetBaseTariff to change it.
			return (Tariffs.Base.BaseTariffEntity)base.Properties()["BaseTariff"].Value;
		}

		///<summary>实体对象属性[基础工资标准ID]->BaseTariff 的类型化写入方法
		///</summary>
		public void SetBaseTariff(Tariffs.Base.BaseTariffEntity value)
		{
			base.Properties()["BaseTariff"].SetValue(value);
		}

		///<summary>实体对象属性[章级别工资标准关系列表]->SectionDependSettings 的类型化读取方法
		///<para>类型：CHILD_LIST - SectionDependSetting(章级别工资标准关系)实体类型的List列表
		///<para>备注： 【相子表：TARIFF_DEPENDECY_SETTING_ID】
		///</summary>
		public global::SectionDependSettings.DependencyResolver SectionDependSettings()
		{
			return (global::SectionDependSettings.DependencyResolver)base.Properties()["SectionDependSettings"].Value;
		}

		///<summary>实体对象属性[章级别工资标准关系列表]->SectionDependSettings 的类型化写入方法
		///</summary>
		public void SetSectionDependSettings(global::SectionDependSettings.DependencyResolver value)
		{
			// Replaces the whole child collection object in one call. This class offers no way to
			// add or remove single entries.
			base.Properties()["SectionDependSettings"].SetValue(value);
		}

		#endregion

		#region 实体对象类型的属性名静态字符串对象

		///<summary>TariffDependecySettingEntity类的属性名[表ID]->TariffDependecySettingID，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor TariffDependencySettingIdColumn = new Schema.FieldDescriptor("TariffDependecySettingID");

		///<summary>TariffDependecySettingEntity类的属性名[基础工资标准ID]->BaseTariff，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor BaseTariffColumn = new Schema.FieldDescriptor("BaseTariff");

		///<summary>TariffDependecySettingEntity类的属性名[章级别工资标准关系列表]->SectionDependSettings，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor SectionDependSettingsColumn = new Schema.FieldDescriptor("SectionDependSettings");

		///<summary>TariffDependecySettingEntity类的属性名[该计划该组织年度绩效目标百分比]->PlanPeriod，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor PlanPeriodColumn = new Schema.FieldDescriptor("PlanPeriod");

		#endregion
	}

	#endregion
}
