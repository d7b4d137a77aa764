using System;

using System.Runtime.Serialization;

using App.Records;
using Schema;
using KeyFields;
using TextFields;
using EnumFields;

namespace Caldanix.Parameters
{
	//<summary>
	/// Object for MO_PARAMETER_VALUE_TYPE
	/// </summary>
	[Serializable]
	
 public  class MoParameterValueTypeEntity : PersistentRecord
   {

#region Initialization

				
		/// <summary>
		/// Initialize a new instance.
		/// </summary>
		public  MoParameterValueTypeEntity() : base("CALDANIX.MO_PARAMETER_VALUE_TYPE")
		{ 
		}

        /// <summary>
		/// Constructor of data class.
		/// </summary>
		/// <param name="DataName">data name.</param>
		protected MoParameterValueTypeEntity(string DataName) : base(DataName)
		{ 
		}
		
		/// <summary>
		/// Initialize a new instance by ObjectDefinition object.
		/// </summary>
		/// <param name="od"> ObjectDefinition </param>
		/// <param name="apartment">Data context</param>
		/// <param name="pkValue">Primary key value</param>
		protected MoParameterValueTypeEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od,apartment,pkValue)
		{ 
		}
		
		/// <summary>
		/// Initialize from serialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MoParameterValueTypeEntity(SerializationInfo info, 
	       StreamingContext context):base(info, context) { }
		
		#endregion

		#region Methods

		/// <summary>
		/// Make a object.
		/// </summary>
		/// <param name="od"></param>
		/// <param name="apartment"></param>
		/// <param name="pkValue"></param>
		/// <returns></returns>
		protected override  EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od,DataAccess.DataContext apartment,object pkValue)
		{
			// Returns this concrete class so records built by the factory keep the typed getters
			// below; the definition, data context and key pass through unchanged.
			return new  MoParameterValueTypeEntity(od,apartment, pkValue);
		}
		
		/// <summary>
		/// Make a copy.
		/// </summary>
		/// <returns></returns>
		protected override  EntityFactories.EntityRecord CreateEmpty()
		{
            // Builds the copy through the protected data-name constructor, so the copy is typed as
            // this class rather than as the base record.
            return new  MoParameterValueTypeEntity(base.GetDataName());
		}

		#endregion


		#region Properties
		
		/// <summary>
		/// Field definition for MoParameterValueTypeID
		/// </summary>
        public static readonly FieldDescriptor MoParameterValueTypeIdColumn = new FieldDescriptor("MoParameterValueTypeID");
		
		/// <summary>
		/// Get value for MoParameterValueTypeID
		/// </summary>
		/// <returns>IdField</returns>
 		public  IdField GetMoParameterValueTypeId()
		{
			// Returns the field object itself, not its value. The string key must match the name
			// in the descriptor above, and the cast throws if that column holds another field
			// type.
			return (IdField) GetFields()["MoParameterValueTypeID"];
		} // End property MoParameterValueTypeID


		/// <summary>
		/// Field definition for Name
		/// </summary>
        public static readonly FieldDescriptor NameColumn = new FieldDescriptor("Name");
		
		/// <summary>
		/// Get value for Name
		/// </summary>
		/// <returns>FolderRef</returns>
 		public  FolderRef GetName()
		{
			return (FolderRef) GetFields()["Name"];
		} // End property Name


		/// <summary>
		/// Field definition for DisplayGroupPath
		/// </summary>
        public static readonly FieldDescriptor DisplayGroupPathColumn = new FieldDescriptor("DisplayGroupPath");
		
		/// <summary>
		/// Get value for DisplayGroupPath
		/// </summary>
		/// <returns>FolderRef</returns>
 		public  FolderRef GetDisplayGroupPath()
		{
			return (FolderRef) GetFields()["DisplayGroupPath"];
		} // End property DisplayGroupPath


		/// <summary>
		/// Field definition for ValueType
		/// </summary>
        public static readonly FieldDescriptor ValueTypeColumn = new FieldDescriptor("ValueType");
		
		/// <summary>
		/// Get value for ValueType
		/// </summary>
		/// <returns>StatusField</returns>
 		public  StatusField GetValueType()
		{
			return (StatusField) GetFields()["ValueType"];
		} // End property ValueType


		/// <summary>
		/// Field definition for AgeGroup
		/// </summary>
        public static readonly FieldDescriptor AgeGroupColumn = new FieldDescriptor("AgeGroup");
		
		/// <summary>
		/// Get value for AgeGroup
		/// </summary>
		/// <returns>AgeGroup object</returns>
 		public  Fies.AgeGroup.AgeGroupEntity GetAgeGroup()
		{
			// Unlike the other getters, this returns the field's Value, so callers get the
			// referenced age group entity. A null value casts to null rather than throwing.
			return (Fies.AgeGroup.AgeGroupEntity) GetFields()["AgeGroup"].Value;
		} // End property AgeGroup

		/// <summary>
		/// Set value for AgeGroup
		/// </summary>
		/// <param name="value">AgeGroup object</param>
		public void SetAgeGroup(Fies.AgeGroup.AgeGroupEntity value)
		{
			// The value is handed to the field's SetValue rather than stored here, so any rule the
			// field applies on assignment still runs.
			GetFields()["AgeGroup"].SetValue(value);
		} // End property AgeGroup

		#endregion
		
   } // End Class

} // End Namespace
