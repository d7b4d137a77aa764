/*
 * Maps one row of the FIES.V010_PAY table onto a PersistentRecord, with the same constructor and
 * factory layout as the other entity classes here. The base record calls CreateInstance or
 * CreateEmpty whenever it needs a new object, and each property casts the field that base.Entity
 * holds under a column name. No column data lives in this class.
 */
namespace Fies.Payment
{
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Fields;
using TextFields;
using TimeFields;
using Schema;

		// Table V010_PAY
		[Serializable]
		public class V010PayEntity : PersistentRecord
		{
			public V010PayEntity ():base("FIES.V010_PAY")
			{
			}
			/// <summary>
			/// Used only by CreateEmpty, which passes base.GetDataName() so an empty copy keeps
			/// this instance's data name rather than the default.
			/// </summary>
			protected V010PayEntity (string DataName):base(DataName)
		   {
		   }

			protected V010PayEntity (ObjectDefinition od, DataContext apartment, object pkValue)
				: base(od, apartment, pkValue)
			{
			}

			protected V010PayEntity (SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
			/// <summary>
			/// Overriding the factory makes records the base class builds come back as
			/// V010PayEntity, so the typed properties below work on them.
			/// </summary>
			protected override EntityRecord CreateInstance (ObjectDefinition od, DataContext apartment, object pkValue)
			{
				return new V010PayEntity (od, apartment, pkValue);
			}
	
			protected override EntityRecord CreateEmpty()
			{
				return new V010PayEntity(base.GetDataName());
			}
	
		// Constants for names of Columns
		    #region Columns
		    public readonly static FieldDescriptor IdSpColumn = new FieldDescriptor("IDSP");
		    public readonly static FieldDescriptor SpNameColumn = new FieldDescriptor("SPNAME");
		    public readonly static FieldDescriptor DateBeginColumn = new FieldDescriptor("DATEBEG");
		    public readonly static FieldDescriptor DateEndColumn = new FieldDescriptor("DATEEND");
		    /// <summary>
		    /// Unlike the medical type entity, whose extra code column is a FolderRef, this table's
		    /// extra code is read as an integer.
		    /// </summary>
		    public readonly static FieldDescriptor OtherCodeColumn = new FieldDescriptor("OtherCode");
		
			#endregion //Columns
	
			#region IDSP 
			
			public IntegerField IdSp
			{
				get {return ((IntegerField)(base.Entity["IDSP"]));}
			}
			#endregion
			
			#region SPNAME 
			
			public FolderRef SpName
			{
				get {return ((FolderRef)(base.Entity["SPNAME"]));}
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
			
			#region OtherCode 
			
			public IntegerField OtherCode
			{
				// A mismatch between this key and the schema shows up at run time, not at compile
				// time.
				get {return ((IntegerField)(base.Entity["OtherCode"]));}
			}
			#endregion
			
		}

}
