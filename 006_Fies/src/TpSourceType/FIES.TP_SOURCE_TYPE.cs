/*
 * Maps one row of FIES.TP_SOURCE_TYPE onto a persistent record that pairs a TpSourceEntity with a
 * TpTypeEntity, keyed by TpSourceTypeID. Each reference has a getter that casts the field's Value
 * and a setter that writes through SetValue. Both are located by name in the base field
 * collection.
 */
using System;
using System.Data.Common;
using System.Timers;
using System.Reflection;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using App.Records;
using KeyFields;
using Schema;
using TpTypes;
using TpSource;

namespace TpSourceType
{
	#region TP_SOURCE_TYPE
	/// <summary>
	/// Тип источника поступлениия<BR/>
	/// Таблица: "FIES.TP_SOURCE_TYPE".<br/>
	/// </summary>
	[Serializable]
	public class TpSourceTypeEntity : PersistentRecord
	{
		#region Constructors & Destructor
		public TpSourceTypeEntity () : base("FIES.TP_SOURCE_TYPE") 			{		}
		protected TpSourceTypeEntity (string DataName) : base(DataName) { }
		protected TpSourceTypeEntity (ObjectDefinition od, DataContext apartment, object pkValue)
			:	base(od, apartment, pkValue)		{		}
		protected TpSourceTypeEntity (SerializationInfo info, StreamingContext context)
			: base(info, context)			{		}
		#endregion Constructors & Destructor
		#region World
		/// <summary>
		/// Returns TpSourceTypeEntity so records created by the base class keep this type.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
			{	return new TpSourceTypeEntity(od, apartment, pkValue);	}
		protected override EntityRecord CreateEmpty()
			{	return new TpSourceTypeEntity(base.GetDataName());	}
		#endregion World

		#region Attributes
		/// <summary>
		/// Ссылка на тип источника поступлениия<br/>
		/// </summary>
		public IdField GetTpSourceTypeId()
			{	
				return (IdField)base.GetFields()["TpSourceTypeID"];
			}
		
		public TpSourceEntity GetTpSource()
			{	
				// A null Value casts to null; a stored object of another type throws
				// InvalidCastException.
				return (TpSourceEntity)base.GetFields()["TpSource"].Value;
			}
		
		public void SetTpSource(TpSourceEntity value)
			{
				// Only the TpSource field changes; TpType is set separately.
				base.GetFields()["TpSource"].SetValue(value);
			}
		
		public TpTypeEntity GetTpType()
			{	
				return (TpTypeEntity)base.GetFields()["TpType"].Value;
			}
		
		public void SetTpType(TpTypeEntity value)
			{
				// Stores the type through the field's SetValue, the same path as SetTpSource.
				base.GetFields()["TpType"].SetValue(value);
			}
		
		#endregion Attributes

		#region Properties Name string constant
		/// <summary>
		/// Names match the indexer strings; "TpSourceTypeID" keeps its upper-case ID.
		/// </summary>
		public static readonly FieldDescriptor TpSourceTypeIdKey = new FieldDescriptor("TpSourceTypeID");
		public static readonly FieldDescriptor TpSourceKey = new FieldDescriptor("TpSource");
		public static readonly FieldDescriptor TpTypeKey = new FieldDescriptor("TpType");
		#endregion Properties Name string constant
	}
	#endregion TP_SOURCE_TYPE
}
