/*
 * Maps the CALDANIX.TP_TYPE_DEPENDENCY_SETTING table to a persistent record that ties a TpType
 * entity to a collection of section dependency settings. It follows the same pattern as the tariff
 * dependency record. The key is returned as a field object, while TpType and SectionDependSettings
 * are read from the property's Value and written with SetValue. The static descriptors hold the
 * column strings used by those accessors, plus PlanPeriod.
 */
#pragma warning disable

using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using VCLib.Common;

namespace Caldanix.TpTypeDependency
{
	#region CALDANIX.TP_TYPE_DEPENDENCY_SETTING(CALDANIX.TP_TYPE_DEPENDENCY_SETTING)数据实体层类

	///<summary>
	///CALDANIX.TP_TYPE_DEPENDENCY_SETTING数据实体对象
	///表[CALDANIX.TP_TYPE_DEPENDENCY_SETTING]的字段与数据对象属性对应关系如下:
	///<para>相子表：[表ID]->TpTypeDependencySettingID，[章级别工资标准关系列表]->SectionDependSettings，[该计划该组织年度绩效目标百分比]->PlanPeriod，[评议档次]->TpType
	///<para>表备注：【绩效考核】【部门级】部门绩效奖金分配表。说明：此表用于保存某年某月的绩效目标金额和评议档次的关系。【依赖】CALDANIX.TP_TYPE
	///</summary>
	[Serializable]
	public class TpTypeDependencySettingEntity : App.Records.PersistentRecord
	{
		#region TpTypeDependencySettingEntity类的构造函数

		///<summary>默认构造函数
		///</summary>
		public TpTypeDependencySettingEntity()
			: base("CALDANIX.TP_TYPE_DEPENDENCY_SETTING")
		{
		}

		/// <summary>
		/// CreateEmpty uses this constructor to produce a blank record under this instance's data
		/// name.
		/// </summary>
		protected TpTypeDependencySettingEntity(string DataName)
			: base(DataName)
		{
		}

		protected TpTypeDependencySettingEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// Deserialization constructor. State comes back through the base, which keeps the record
		/// usable with runtime serialization of [Serializable] types.
		/// </summary>
		protected TpTypeDependencySettingEntity(SerializationInfo info, StreamingContext context)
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
			// Returns this concrete type, so a record built from a definition, context and key can
			// still be reached through the typed accessors below.
			return new TpTypeDependencySettingEntity(a, b, c);
		}

		///<summary>数据实体对象的类型化快速克隆函数
		///</summary>
		///<returns>克隆的新对象
		///</returns>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new TpTypeDependencySettingEntity(base.GetDataName());
		}

		#endregion

		#region 节点属性方法

		///<summary>实体对象属性[表ID]->TpTypeDependencySettingID 的类型化读取方法
		///<para>类型：PK_TYPE - INTEGER_FIELD
		///</summary>
		public KeyFields.IdField TpTypeDependencySettingId()
		{
			// This key string must match TpTypeDependencySettingIdColumn. The cast throws
			// InvalidCastException if the stored field is not an IdField.
			return (KeyFields.IdField)base.Properties()["TpTypeDependencySettingID"];
		}

		///<summary>实体对象属性[章级别工资标准关系列表]->SectionDependSettings 的类型化读取方法
		///<para>类型：CHILD_LIST - SectionDependSetting(章级别工资标准关系)实体类型的List列表
		///<para>备注： 【相子表：TARIFF_DEPENDECY_SETTING_ID】
		///</summary>
		public global::SectionDependSettings.DependencyResolver SectionDependSettings()
		{
			// Uses the same key and return type as the tariff dependency record's accessor, so
			// code that handles section settings can read either record the same way.
			return (global::SectionDependSettings.DependencyResolver)base.Properties()["SectionDependSettings"].Value;
		}

		///<summary>实体对象属性[章级别工资标准关系列表]->SectionDependSettings 的类型化写入方法
		///</summary>
		public void SetSectionDependSettings(global::SectionDependSettings.DependencyResolver value)
		{
			base.Properties()["SectionDependSettings"].SetValue(value);
		}

		///<summary>实体对象属性[评议档次]->TpType 的类型化读取方法
		///<para>类型：MONO_ENTITY - TpType(评议档次)实体类型
		///</summary>
		public TpTypes.TpTypeEntity TpType()
		{
			// Returns the linked TpType record itself, taken from the property's Value. SetTpType
			// is the matching way to change it.
			return (TpTypes.TpTypeEntity)base.Properties()["TpType"].Value;
		}

		///<summary>实体对象属性[评议档次]->TpType 的类型化写入方法
		///</summary>
		public void SetTpType(TpTypes.TpTypeEntity value)
		{
			// The setter, the getter and TpTypeColumn all use the same key string, so all three
			// must change together if the column is renamed.
			base.Properties()["TpType"].SetValue(value);
		}

		#endregion

		#region 实体对象类型的属性名静态字符串对象

		///<summary>TpTypeDependencySettingEntity类的属性名[表ID]->TpTypeDependencySettingID，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor TpTypeDependencySettingIdColumn = new Schema.FieldDescriptor("TpTypeDependencySettingID");

		///<summary>TpTypeDependencySettingEntity类的属性名[章级别工资标准关系列表]->SectionDependSettings，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor SectionDependSettingsColumn = new Schema.FieldDescriptor("SectionDependSettings");

		///<summary>TpTypeDependencySettingEntity类的属性名[该计划该组织年度绩效目标百分比]->PlanPeriod，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor PlanPeriodColumn = new Schema.FieldDescriptor("PlanPeriod");

		///<summary>TpTypeDependencySettingEntity类的属性名[评议档次]->TpType，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor TpTypeColumn = new Schema.FieldDescriptor("TpType");

		#endregion
	}

	#endregion
}
