/*
 * Maps one row of the FIES.V008_MEDICAL_TYPE table onto a PersistentRecord and exposes its five
 * columns as typed field objects. The constructors and the two factory overrides let the base
 * record create more instances of this exact class, either bound to a definition, context and key
 * or empty under the same data name. Each property looks its field up in base.Entity by column
 * name and casts it, so this class stores no values of its own.
 */
namespace Fies.MedicalType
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

		// Table V008_MEDICAL_TYPE
		[Serializable]
		public class V008MedicalTypeEntity: PersistentRecord
		{
			/// <summary>
			/// The public constructor fixes the table name; the protected string overload lets
			/// CreateEmpty reuse the name the current instance carries.
			/// </summary>
			public V008MedicalTypeEntity ():base("FIES.V008_MEDICAL_TYPE")
			{
			}
			protected V008MedicalTypeEntity (string DataName):base(DataName)
		   {
		   }

			protected V008MedicalTypeEntity (ObjectDefinition od, DataContext apartment, object pkValue)
				: base(od, apartment, pkValue)
			{
			}

			/// <summary>
			/// Required by the Serializable attribute: deserialization rebuilds the record from the
			/// state the base class saved.
			/// </summary>
			protected V008MedicalTypeEntity (SerializationInfo info, StreamingContext context)
				: base(info, context)
			{
			}
			protected override EntityRecord CreateInstance (ObjectDefinition od, DataContext apartment, object pkValue)
			{
				return new V008MedicalTypeEntity (od, apartment, pkValue);
			}
	
			protected override EntityRecord CreateEmpty()
			{
				return new V008MedicalTypeEntity(base.GetDataName());
			}
	
		// Constants for names of Columns
		    #region Columns
		    public readonly static FieldDescriptor IdVmpColumn = new FieldDescriptor("IDVMP");
		    /// <summary>
		    /// Each descriptor name repeats the key its getter passes to base.Entity, so renaming a
		    /// column means changing both strings.
		    /// </summary>
		    public readonly static FieldDescriptor VmpNameColumn = new FieldDescriptor("VMPNAME");
		    public readonly static FieldDescriptor DateBeginColumn = new FieldDescriptor("DATEBEG");
		    public readonly static FieldDescriptor DateEndColumn = new FieldDescriptor("DATEEND");
		    public readonly static FieldDescriptor RegionalCodeColumn = new FieldDescriptor("RegionalCode");
		
			#endregion //Columns
	
			#region IDVMP 
			
			public IntegerField IdVmp
			{
				// The cast throws InvalidCastException if the field stored under this key is not
				// an IntegerField.
				get {return ((IntegerField)(base.Entity["IDVMP"]));}
			}
			#endregion
			
			#region VMPNAME 
			
			public FolderRef VmpName
			{
				get {return ((FolderRef)(base.Entity["VMPNAME"]));}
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
			
			#region RegionalCode 
			
			public FolderRef RegionalCode
			{
				get {return ((FolderRef)(base.Entity["RegionalCode"]));}
			}
			#endregion
			
		}

}
