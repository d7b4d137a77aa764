/*
 * Maps one row of FIES.TP_SOURCE onto a persistent record with an id, a name and two
 * PlanValueSmoSet fields named TpSourceTypes and TpCosts. It has no setters. All four getters
 * return the field objects from the base collection, so changes go through those objects.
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
using TextFields;

namespace TpSource
{
	#region TP_SOURCE
	/// <summary>
	/// Источник поступления<BR/>
	/// Таблица: "FIES.TP_SOURCE".<br/>
	/// </summary>
	[Serializable]
	public class TpSourceEntity : PersistentRecord
	{
		#region Constructors & Destructor
		/// <summary>
		/// The public constructor binds the record to table "FIES.TP_SOURCE"; the protected ones
		/// serve the base factory methods and deserialization.
		/// </summary>
		public TpSourceEntity () : base("FIES.TP_SOURCE") 			{		}
		protected TpSourceEntity (string DataName) : base(DataName) { }
		protected TpSourceEntity (ObjectDefinition od, DataContext apartment, object pkValue)
			:	base(od, apartment, pkValue)		{		}
		protected TpSourceEntity (SerializationInfo info, StreamingContext context)
			: base(info, context)			{		}
		#endregion Constructors & Destructor
		#region World
		/// <summary>
		/// Keeps base-created instances typed as TpSourceEntity.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
			{	return new TpSourceEntity(od, apartment, pkValue);	}
		protected override EntityRecord CreateEmpty()
			{	return new TpSourceEntity(base.GetDataName());	}
		#endregion World

		#region Attributes
		/// <summary>
		/// Ссылка на источник поступления топлива<br/>
		/// </summary>
		public IdField GetTpSourceId()
			{	
				return (IdField)base.GetFields()["TpSourceID"];
			}
		
		public FolderRef GetName()
			{	
				return (FolderRef)base.GetFields()["Name"];
			}
		
		/// <summary>
		/// Итем для страницы с формой "Источники поступления топлива"<br/>
		/// </summary>
		public PlanValueSmoSet GetTpSourceTypes()
		{	
			// Returned as the set field itself rather than a Value, so callers work on the set in
			// place. An entry of another type makes the cast throw InvalidCastException.
			return (PlanValueSmoSet)base.GetFields()["TpSourceTypes"];
		}
		
		/// <summary>
		/// Итем для страницы с формой "Да/Нет (Ответ?)ИТОГИ по строкам затрат"<br/>
		/// </summary>
		public PlanValueSmoSet GetTpCosts()
		{	
			return (PlanValueSmoSet)base.GetFields()["TpCosts"];
		}
		
		#endregion Attributes

		#region Properties Name string constant
		/// <summary>
		/// These strings must equal the indexer keys above, e.g. "TpSourceID" with upper-case ID.
		/// </summary>
		public static readonly FieldDescriptor TpSourceIdKey = new FieldDescriptor("TpSourceID");
		public static readonly FieldDescriptor NameKey = new FieldDescriptor("Name");
		public static readonly FieldDescriptor TpSourceTypesKey = new FieldDescriptor("TpSourceTypes");
		public static readonly FieldDescriptor TpCostsKey = new FieldDescriptor("TpCosts");
		#endregion Properties Name string constant
	}
	#endregion TP_SOURCE
}
