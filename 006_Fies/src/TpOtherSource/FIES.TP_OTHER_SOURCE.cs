/*
 * Maps one row of FIES.TP_OTHER_SOURCE onto a persistent record keyed by TpOtherSourceID. It has
 * scalar fields (sum, volume, description, type status and an MBT flag) and references to a
 * TpCostItem and a TpCost. Scalar getters return the field objects from the base collection,
 * reference getters cast their Value, and setters write through SetValue. The IsMBT flag is the
 * only field whose nullability this class changes.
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
using EnumFields;
using TpCosts;
using TpCostItems;

namespace TpOtherSource
{
	#region TP_OTHER_SOURCE
	/// <summary>
	/// Другой источник поступления топлива<BR/>
	/// Таблица: "FIES.TP_OTHER_SOURCE".<br/>
	/// </summary>
	[Serializable]
	public class TpOtherSourceEntity : PersistentRecord
	{
		#region Constructors & Destructor
		public TpOtherSourceEntity () : base("FIES.TP_OTHER_SOURCE") 			{		}
		protected TpOtherSourceEntity (string DataName) : base(DataName) { }
		protected TpOtherSourceEntity (ObjectDefinition od, DataContext apartment, object pkValue)
			:	base(od, apartment, pkValue)		{		}
		protected TpOtherSourceEntity (SerializationInfo info, StreamingContext context)
			: base(info, context)			{		}
		#endregion Constructors & Destructor
		#region InitializeDefaults
		/// <summary>
		/// Runs base.InitializeDefaults() first, then marks the IsMBT flag non-nullable through
		/// GetIsMbt(). It therefore depends on the "IsMBT" entry being present once the base
		/// defaults have run.
		/// </summary>
		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			GetIsMbt().SetNullable(false);
		}
		#endregion InitializeDefaults
		#region World
		/// <summary>
		/// Returns a TpOtherSourceEntity so instances made by the base factory keep this type.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
			{	return new TpOtherSourceEntity(od, apartment, pkValue);	}
		/// <summary>
		/// Wraps base.GetDataName() so the clone is a TpOtherSourceEntity.
		/// </summary>
		protected override EntityRecord CreateEmpty()
			{	return new TpOtherSourceEntity(base.GetDataName());	}
		#endregion World

		#region Attributes
		/// <summary>
		/// Ссылка на другой источник поставки топлива в другой энергосистеме<br/>
		/// </summary>
		public IdField GetTpOtherSourceId()
			{	
				return (IdField)base.GetFields()["TpOtherSourceID"];
			}
		
		public Amount GetSourceSum()
			{	
				return (Amount)base.GetFields()["SourceSum"];
			}
		
		public FolderRef GetDescr()
			{	
				return (FolderRef)base.GetFields()["Descr"];
			}
		
		/// <summary>
		/// Признак включения в МБТ<br/>
		/// </summary>
		public FlagValue GetIsMbt()
			{	
				// The key is spelled "IsMBT" with upper-case MBT, unlike the method name; the
				// lookup uses this string.
				return (FlagValue)base.GetFields()["IsMBT"];
			}
		
		public Amount GetVolume()
			{	
				return (Amount)base.GetFields()["Volume"];
			}
		
		/// <summary>
		/// Тип строки сводки<br/>
		/// </summary>
		public StatusField GetTpOtherType()
			{	
				// Returned as the StatusField object; callers read and change the row type through
				// it.
				return (StatusField)base.GetFields()["TpOtherType"];
			}
		
		public TpCostItemEntity GetTpCostItem()
			{	
				// Casts Value: null stays null, and another type throws InvalidCastException.
				return (TpCostItemEntity)base.GetFields()["TpCostItem"].Value;
			}
		
		public void SetTpCostItem(TpCostItemEntity value)
			{
				base.GetFields()["TpCostItem"].SetValue(value);
			}
		
		public TpCostEntity GetTpCost()
			{	
				return (TpCostEntity)base.GetFields()["TpCost"].Value;
			}
		
		public void SetTpCost(TpCostEntity value)
			{
				// Setting the cost reference does not touch TpCostItem; the two references are
				// stored independently.
				base.GetFields()["TpCost"].SetValue(value);
			}
		
		#endregion Attributes

		#region Properties Name string constant
		public static readonly FieldDescriptor TpOtherSourceIdKey = new FieldDescriptor("TpOtherSourceID");
		public static readonly FieldDescriptor SourceSumKey = new FieldDescriptor("SourceSum");
		public static readonly FieldDescriptor DescrKey = new FieldDescriptor("Descr");
		/// <summary>
		/// Must match the "IsMBT" string used by GetIsMbt and InitializeDefaults.
		/// </summary>
		public static readonly FieldDescriptor IsMbtKey = new FieldDescriptor("IsMBT");
		public static readonly FieldDescriptor VolumeKey = new FieldDescriptor("Volume");
		public static readonly FieldDescriptor TpOtherTypeKey = new FieldDescriptor("TpOtherType");
		public static readonly FieldDescriptor TpCostItemKey = new FieldDescriptor("TpCostItem");
		public static readonly FieldDescriptor TpCostKey = new FieldDescriptor("TpCost");
		#endregion Properties Name string constant
	}
	#endregion TP_OTHER_SOURCE
}
