/*
 * Maps one row of the FIES.V018_VMP_TYPE table onto a PersistentRecord and exposes its columns as
 * typed field objects. V019VmpMethodEntity refers to this type through its own VmpTypeID field,
 * and this class exposes a column named V019VmpMethods. Factory overrides and constructors follow
 * the same layout as the other entities, and every property is a cast over the field base.Entity
 * keeps under a column name.
 */
namespace Fies.VmpType
{
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using KeyFields;
using TextFields;
using TimeFields;
using Schema;

		// Table V018_VMP_TYPE
		[Serializable]
		public class V018VmpTypeEntity : PersistentRecord
		{
			/// <summary>
			/// Any instance made this way is tied to FIES.V018_VMP_TYPE; the protected overloads
			/// exist for the base class's factory calls.
			/// </summary>
			public V018VmpTypeEntity ():base("FIES.V018_VMP_TYPE")
			{
			}
			protected V018VmpTypeEntity (string DataName):base(DataName)
		   {
		   }

			protected V018VmpTypeEntity (ObjectDefinition od, DataContext apartment, object pkValue)
				: base(od, apartment, pkValue)
			{
			}

			protected V018VmpTypeEntity (SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
			/// <summary>
			/// Keeps base-built records of this table typed as V018VmpTypeEntity, which the
			/// VmpTypeRef getter in V019 relies on when it casts.
			/// </summary>
			protected override EntityRecord CreateInstance (ObjectDefinition od, DataContext apartment, object pkValue)
			{
				return new V018VmpTypeEntity (od, apartment, pkValue);
			}
	
			protected override EntityRecord CreateEmpty ()
			{
				return new V018VmpTypeEntity(base.GetDataName());
			}
	
		// Constants for names of Columns
		    #region Columns
		    public readonly static FieldDescriptor VmpTypeIdColumn = new FieldDescriptor("VMPTypeID");
		    public readonly static FieldDescriptor IdHvIdColumn = new FieldDescriptor("IDHVID");
		    public readonly static FieldDescriptor HvIdNameColumn = new FieldDescriptor("HVIDNAME");
		    public readonly static FieldDescriptor DateBeginColumn = new FieldDescriptor("DATEBEG");
		    public readonly static FieldDescriptor DateEndColumn = new FieldDescriptor("DATEEND");
		    public readonly static FieldDescriptor FinNormColumn = new FieldDescriptor("FinNorm");
		    /// <summary>
		    /// The descriptor name and the getter key must both read V019VmpMethods, or the lookup
		    /// reaches a different field.
		    /// </summary>
		    public readonly static FieldDescriptor VmpMethodsColumn = new FieldDescriptor("V019VmpMethods");
		
			#endregion //Columns
	
			#region VMPTypeID 
			
			public IdField VmpTypeId
			{
				get {return ((IdField)(base.Entity["VMPTypeID"]));}
			}
			#endregion
			
			#region IDHVID 
			
			public FolderRef IdHvId
			{
				get {return ((FolderRef)(base.Entity["IDHVID"]));}
			}
			#endregion
			
			#region HVIDNAME 
			
			public FolderRef HvIdName
			{
				get {return ((FolderRef)(base.Entity["HVIDNAME"]));}
			}
			#endregion
			
			#region DATEBEG 
			
			public DateTimeField DateBegin
			{
				get {return ((DateTimeField)(base.Entity["DATEBEG"]));}
			}
			#endregion
			
			#region DATEEND 
			
			public DateTimeField DateEnd
			{
				get {return ((DateTimeField)(base.Entity["DATEEND"]));}
			}
			#endregion
			
			#region FinNorm 
			
			/// <summary>
			/// FinNorm is the only column across these tables read as an Amount; the cast fails if
			/// the stored field has another type.
			/// </summary>
			public Amount FinNorm
			{
				get {return ((Amount)(base.Entity["FinNorm"]));}
			}
			#endregion
			
			#region V019VmpMethods 
			
			/// <summary>
			/// Returns the field object under V019VmpMethods cast to PlanValueSmoSet, not a copy of
			/// its contents.
			/// </summary>
			public PlanValueSmoSet VmpMethods
			{
				get {return ((PlanValueSmoSet)(base.Entity["V019VmpMethods"]));}
			}
			#endregion
			
		}

}
