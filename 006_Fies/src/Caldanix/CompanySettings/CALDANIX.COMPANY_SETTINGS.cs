/*
 * Maps the CALDANIX.COMPANY_SETTINGS table to a persistent record that exposes only its key
 * column. The public constructor binds the record to that table name. The protected constructors
 * and the two factory overrides let the record be rebuilt as a CompanySettingsEntity from a data
 * name, from a definition with a data context and key, or from serialized state.
 */
#pragma warning disable

using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using VCLib.Common;

namespace Caldanix.CompanySettings
{
	#region CALDANIX.COMPANY_SETTINGS(CALDANIX.COMPANY_SETTINGS)数据实体层类

	///<summary>
	///CALDANIX.COMPANY_SETTINGS数据实体对象
	///表[CALDANIX.COMPANY_SETTINGS]的字段与数据对象属性对应关系如下:
	///<para>相子表：[表ID]->CompanySettingsID
	///<para>表备注：【公用基础表】保存库房属性等计算机相关配置属性。【依赖】
	///</summary>
	[Serializable]
	public class CompanySettingsEntity : App.Records.PersistentRecord
	{
		#region CompanySettingsEntity类的构造函数

		///<summary>默认构造函数
		///</summary>
		public CompanySettingsEntity()
			: base("CALDANIX.COMPANY_SETTINGS")
		{
		}

		/// <summary>
		/// CreateEmpty uses this constructor so that a blank copy keeps the data name this instance
		/// carries instead of going back to the fixed table name.
		/// </summary>
		protected CompanySettingsEntity(string DataName)
			: base(DataName)
		{
		}

		protected CompanySettingsEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		protected CompanySettingsEntity(SerializationInfo info, StreamingContext context)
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
			// The definition, data context and key are passed on unchanged, so the new record is
			// bound to the context given as an argument, not to this instance's context.
			return new CompanySettingsEntity(a, b, c);
		}

		///<summary>数据实体对象的类型化快速克隆函数
		///</summary>
		///<returns>克隆的新对象
		///</returns>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new CompanySettingsEntity(base.GetDataName());
		}

		#endregion

		#region 节点属性方法

		///<summary>实体对象属性[表ID]->CompanySettingsID 的类型化读取方法
		///<para>类型：PK_TYPE - INTEGER_FIELD
		///</summary>
		public KeyFields.IdField CompanySettingsId()
		{
			// The field object itself is returned, not its value. The direct cast throws
			// InvalidCastException if the stored field has another type.
			return (KeyFields.IdField)base.Properties()["CompanySettingsID"];
		}

		#endregion

		#region 实体对象类型的属性名静态字符串对象

		///<summary>CompanySettingsEntity类的属性名[表ID]->CompanySettingsID，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor CompanySettingsIdColumn = new Schema.FieldDescriptor("CompanySettingsID");

		#endregion
	}

	#endregion
}
