/*
 * Maps one row of the FIES.V019_VMP_METHOD table onto a PersistentRecord. Most columns are plain
 * typed fields read from base.Entity by name and cast, while VmpTypeID is exposed as a many-to-one
 * link that yields a whole V018VmpTypeEntity rather than a key. Construction follows the shared
 * pattern: the base record calls CreateInstance or CreateEmpty to make further instances of this
 * class. Reading or writing any property goes straight through to base.Entity, so the class keeps
 * no state of its own.
 */
namespace Fies.VmpMethod
{
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

using App.Records;
using DataObjects;
using DataAccess;
using EntityFactories;
using Fields;
using KeyFields;
using TextFields;
using TimeFields;
using Schema;

		// Table V019_VMP_METHOD
		[Serializable]
		public class V019VmpMethodEntity : PersistentRecord
		{
			/// <summary>
			/// The string passed here is the table name every instance made by the public
			/// constructor carries.
			/// </summary>
			public V019VmpMethodEntity ():base("FIES.V019_VMP_METHOD")
			{
			}
			protected V019VmpMethodEntity (string DataName):base(DataName)
		   {
		   }

			protected V019VmpMethodEntity (ObjectDefinition od, DataContext apartment, object pkValue)
				: base(od, apartment, pkValue)
			{
			}

			protected V019VmpMethodEntity (SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
			/// <summary>
			/// Returns this subtype so that the VmpTypeRef property and the other typed getters are
			/// available on records the base class creates.
			/// </summary>
			protected override EntityRecord CreateInstance (ObjectDefinition od, DataContext apartment, object pkValue)
			{
				return new V019VmpMethodEntity (od, apartment, pkValue);
			}
	
			protected override EntityRecord CreateEmpty ()
			{
				return new V019VmpMethodEntity(base.GetDataName());
			}
	
		// Constants for names of Columns
		    #region Columns
		    public readonly static FieldDescriptor VmpMethodIdColumn = new FieldDescriptor("VMPMethodID");
		    public readonly static FieldDescriptor IdHmColumn = new FieldDescriptor("IDHM");
		    public readonly static FieldDescriptor HmNameColumn = new FieldDescriptor("HMNAME");
		    public readonly static FieldDescriptor DiagColumn = new FieldDescriptor("DIAG");
		    public readonly static FieldDescriptor HvIdColumn = new FieldDescriptor("HVID");
		    public readonly static FieldDescriptor DateBeginColumn = new FieldDescriptor("DATEBEG");
		    public readonly static FieldDescriptor DateEndColumn = new FieldDescriptor("DATEEND");
		    public readonly static FieldDescriptor HgrColumn = new FieldDescriptor("HGR");
		    public readonly static FieldDescriptor HmodPColumn = new FieldDescriptor("HMODP");
		    public readonly static FieldDescriptor TreatmentTypeColumn = new FieldDescriptor("TreatmentType");
		    /// <summary>
		    /// This descriptor name is the key VmpTypeRef uses; it is spelled VmpTypeID here, while
		    /// V018 names its own key column VMPTypeID.
		    /// </summary>
		    public readonly static FieldDescriptor VmpTypeRefColumn = new FieldDescriptor("VmpTypeID");
		
			#endregion //Columns
	
			#region VMPMethodID 
			
			/// <summary>
			/// This table's key is read as an IdField, unlike V008 and V010, whose leading columns
			/// are IntegerField.
			/// </summary>
			public IdField VmpMethodId
			{
				get {return ((IdField)(base.Entity["VMPMethodID"]));}
			}
			#endregion
			
			#region IDHM 
			
			public IntegerField IdHm
			{
				get {return ((IntegerField)(base.Entity["IDHM"]));}
			}
			#endregion
			
			#region HMNAME 
			
			public FolderRef HmName
			{
				get {return ((FolderRef)(base.Entity["HMNAME"]));}
			}
			#endregion
			
			#region DIAG 
			
			public FolderRef Diag
			{
				get {return ((FolderRef)(base.Entity["DIAG"]));}
			}
			#endregion
			
			#region HVID 
			
			public FolderRef HvId
			{
				get {return ((FolderRef)(base.Entity["HVID"]));}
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
			
			#region HGR 
			
			public IntegerField Hgr
			{
				get {return ((IntegerField)(base.Entity["HGR"]));}
			}
			#endregion
			
			#region HMODP 
			
			public FolderRef HmodP
			{
				get {return ((FolderRef)(base.Entity["HMODP"]));}
			}
			#endregion
			
			#region TreatmentType 
			
			public FolderRef TreatmentType
			{
				get {return ((FolderRef)(base.Entity["TreatmentType"]));}
			}
			#endregion
			
					#region VmpTypeID Methods (VmpTypeID is N:1)
		
					/// <summary>
					/// Many-to-one link: many method rows can point at one VMP type row through the
					/// VmpTypeID field.
					/// </summary>
					public Fies.VmpType.V018VmpTypeEntity VmpTypeRef
					{
						get {
							    // The cast is on the field's Value, not on the field itself; a
							    // null Value yields null, and a Value of any other type throws
							    // InvalidCastException.
							    return (Fies.VmpType.V018VmpTypeEntity)base.Entity["VmpTypeID"].Value;
						}
						set {
							    // Stores the entity object itself in the field's Value, so the
							    // getter returns that same object.
							    base.Entity["VmpTypeID"].Value= (object)value;
						}
					}
		
					#endregion
		
		}

}
