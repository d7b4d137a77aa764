/*
 * Maps the CALDANIX.SUBPROGRAMM table to a persistent record whose typed accessors look up each
 * column by name in the base's property collection. Scalar columns come back as field objects, so
 * callers read or write through the field rather than through the record. A newly initialized
 * record gets a priority of zero through InitializeDefaults. The static descriptors give the same
 * column names to code that refers to columns without an instance.
 */
#pragma warning disable

using System;
using System.Runtime.Serialization;
using System.Linq.Expressions;

using VCLib.Common;

namespace Caldanix.Subprogramms
{
	#region CALDANIX.SUBPROGRAMM(CALDANIX.SUBPROGRAMM)数据实体层类

	///<summary>
	///CALDANIX.SUBPROGRAMM数据实体对象
	///表[CALDANIX.SUBPROGRAMM]的字段与数据对象属性对应关系如下:
	///<para>相子表： [子程序ID]->SubprogrammID，[名称]->Name，[优先级]->Priority，[条件]->Condition，[执行起始日]->DateBegin，[执行截止日]->DateEnd
	///<para>表备注：子程序【说明：定义子程序包括：计划编号、名称、优先级、执行条件描述、执行日期范围。执行条件描述为一串Javascript表达式，返回值类型为布尔型。【依赖】
	///</summary>
	[Serializable]
	public class ConfigRow : App.Records.PersistentRecord
	{
		#region ConfigRow类的构造函数

		///<summary>默认构造函数
		///</summary>
		public ConfigRow()
			: base("CALDANIX.SUBPROGRAMM")
		{
		}

		/// <summary>
		/// CreateEmpty uses this constructor to build a blank record under the current data name
		/// rather than the fixed table name.
		/// </summary>
		protected ConfigRow(string DataName)
			: base(DataName)
		{
		}

		protected ConfigRow(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		/// <summary>
		/// This is the deserialization path for the [Serializable] record, and all state is
		/// restored by the base.
		/// </summary>
		protected ConfigRow(SerializationInfo info, StreamingContext context)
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
			return new ConfigRow(a, b, c);
		}

		///<summary>数据实体对象的类型化快速克隆函数
		///</summary>
		///<returns>克隆的新对象
		///</returns>
		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new ConfigRow(base.GetDataName());
		}

		protected override void InitializeDefaults()
		{
			// The base initialization runs first, so the zero written next is the value the field
			// holds afterward, even if the base set another default for Priority. A new ConfigRow
			// therefore reads Priority 0 until a caller changes it.
			base.InitializeDefaults();
			this.Priority().SetValue(0);
		}

		#endregion

		#region 节点属性方法

		///<summary>实体对象属性[子程序ID]->SubprogrammID 的类型化读取方法
		///<para>类型：PK_TYPE - INTEGER_FIELD
		///</summary>
		public KeyFields.IdField SubprogrammId()
		{
			// This key text must match the string in SubprogrammIdColumn. If the stored field has
			// another type, this cast throws InvalidCastException.
			return (KeyFields.IdField)base.Properties()["SubprogrammID"];
		}

		///<summary>实体对象属性[名称]->Name 的类型化读取方法
		///<para>类型：MONO_FIELD - CHAR_FIELD
		///</summary>
		public TextFields.FolderRef Name()
		{
			return (TextFields.FolderRef)base.Properties()["Name"];
		}

		///<summary>实体对象属性[优先级]->Priority 的类型化读取方法
		///<para>类型：MONO_FIELD - INTEGER_FIELD
		///<para>备注： 【DefaultValue：0】
		///</summary>
		public Fields.IntegerField Priority()
		{
			return (Fields.IntegerField)base.Properties()["Priority"];
		}

		///<summary>实体对象属性[条件]->Condition 的类型化读取方法
		///<para>类型：MONO_FIELD - CHAR_FIELD
		///</summary>
		public TextFields.FolderRef Condition()
		{
			return (TextFields.FolderRef)base.Properties()["Condition"];
		}

		///<summary>实体对象属性[执行起始日]->DateBegin 的类型化读取方法
		///<para>类型：MONO_FIELD - DATE_FIELD
		///</summary>
		public TimeFields.DateTimeField DateBegin()
		{
			// This class does not compare DateBegin with DateEnd. Any order between the two dates
			// is left to the code that sets them.
			return (TimeFields.DateTimeField)base.Properties()["DateBegin"];
		}

		///<summary>实体对象属性[执行截止日]->DateEnd 的类型化读取方法
		///<para>类型：MONO_FIELD - DATE_FIELD
		///</summary>
		public TimeFields.DateTimeField DateEnd()
		{
			return (TimeFields.DateTimeField)base.Properties()["DateEnd"];
		}

		#endregion

		#region 实体对象类型的属性名静态字符串对象

		///<summary>ConfigRow类的属性名[子程序ID]->SubprogrammID，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor SubprogrammIdColumn = new Schema.FieldDescriptor("SubprogrammID");

		///<summary>ConfigRow类的属性名[名称]->Name，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor NameColumn = new Schema.FieldDescriptor("Name");

		///<summary>ConfigRow类的属性名[优先级]->Priority，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor PriorityColumn = new Schema.FieldDescriptor("Priority");

		///<summary>ConfigRow类的属性名[条件]->Condition，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor ConditionColumn = new Schema.FieldDescriptor("Condition");

		///<summary>ConfigRow类的属性名[执行起始日]->DateBegin，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor DateBeginColumn = new Schema.FieldDescriptor("DateBegin");

		///<summary>ConfigRow类的属性名[执行截止日]->DateEnd，用于在程序中的安全书写
		///</summary>
		public static readonly Schema.FieldDescriptor DateEndColumn = new Schema.FieldDescriptor("DateEnd");

		#endregion
	}

	#endregion
}
