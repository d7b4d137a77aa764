/*
 * Maps one row of table FIES.TP_LINK onto a persistent record that pairs a TpFinType reference
 * with a TpType reference, keyed by TpLinkID. Every accessor looks its field up by name in the
 * base field collection. The indexer strings and the static FieldDescriptor names must therefore
 * spell each column identically.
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
using App.Fies.TpFinType;

namespace TpLink
{
	#region TP_LINK
	/// <summary>
	/// Сущность без описания<BR/>
	/// Таблица: "FIES.TP_LINK".<br/>
	/// </summary>
	[Serializable]
	public class TpLinkEntity : PersistentRecord
	{
		#region Constructors & Destructor
		/// <summary>
		/// The protected constructors let the base class and the runtime deserializer build
		/// instances of this exact type.
		/// </summary>
		public TpLinkEntity () : base("FIES.TP_LINK") 			{		}
		protected TpLinkEntity (string DataName) : base(DataName) { }
		protected TpLinkEntity (ObjectDefinition od, DataContext apartment, object pkValue)
			:	base(od, apartment, pkValue)		{		}
		protected TpLinkEntity (SerializationInfo info, StreamingContext context)
			: base(info, context)			{		}
		#endregion Constructors & Destructor
		#region World
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
			{	return new TpLinkEntity(od, apartment, pkValue);	}
		protected override EntityRecord CreateEmpty()
			{	return new TpLinkEntity(base.GetDataName());	}
		#endregion World

		#region Attributes
		/// <summary>
		/// Ссылка на топливо<br/>
		/// </summary>
		public IdField GetTpLinkId()
			{	
				// Returns the field object itself, not its Value; the reference fields below go
				// through Value instead.
				return (IdField)base.GetFields()["TpLinkID"];
			}
		
		public TpFinTypeEntity GetTpFinType()
			{	
				// A null Value casts to null; a value of another type throws InvalidCastException.
				return (TpFinTypeEntity)base.GetFields()["TpFinType"].Value;
			}
		
		public void SetTpFinType(TpFinTypeEntity value)
			{
				base.GetFields()["TpFinType"].SetValue(value);
			}
		
		public TpTypeEntity GetTpType()
			{	
				return (TpTypeEntity)base.GetFields()["TpType"].Value;
			}
		
		public void SetTpType(TpTypeEntity value)
			{
				base.GetFields()["TpType"].SetValue(value);
			}
		
		#endregion Attributes

		#region Properties Name string constant
		/// <summary>
		/// Holds the same strings as the indexer lookups above, including the upper-case
		/// "TpLinkID".
		/// </summary>
		public static readonly FieldDescriptor TpLinkIdKey = new FieldDescriptor("TpLinkID");
		public static readonly FieldDescriptor TpFinTypeKey = new FieldDescriptor("TpFinType");
		public static readonly FieldDescriptor TpTypeKey = new FieldDescriptor("TpType");
		#endregion Properties Name string constant
	}
	#endregion TP_LINK
}
