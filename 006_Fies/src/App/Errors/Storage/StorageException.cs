/*
 * Represents a storage error as an attribute-backed entity with four fields under ids 5200001 to
 * 5200004; NetworkException stores one of these as its Payload. Each accessor casts the attribute
 * entity returned for its id, and the static constructor builds a Key for the same four ids.
 */
using System; 
using VCLib.Entities;

namespace App.Errors.Storage {
	#region  StorageException

	[Serializable()]
	public partial class StorageException : EntityModel.EntityBase
	{
		#region  Construtores

		/// <summary>
		/// Default construction names the entity with the string from ProtectString(29).
		/// </summary>
		public StorageException() : base(Protect_System.ResourceStrings.ProtectString(29))
		{
		}
		protected StorageException(string IDName) : base(IDName)
		{
		}
        protected StorageException(FailureInfo fieldName, StreamContext evaluate, object fieldValue) : base(fieldName, evaluate, fieldValue)
        {
        }
        protected StorageException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
		#endregion
		#region  Criar um novo objeto para esta classe

		protected override ExceptionInfo CreateWith(FailureInfo fieldName, StreamContext evaluate, object fieldValue)
		{
			// Returns a StorageException so that entities the base creates from field arguments
			// keep this type.
			return new App.Errors.Storage.StorageException(fieldName, evaluate, fieldValue);
		}
		protected override ExceptionInfo CloneState()
		{
			// Written with the fully qualified type name, it has the same effect as the sibling
			// classes: a new StorageException from the current IDName.
			return new App.Errors.Storage.StorageException(base.GetCurrentIDNameFromEntity());
		}

		#endregion
         	
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public ErrorCodeValue Path() {
			return ((ErrorCodeValue)(base.GetAttributes().GetAttributeEntity(5200001)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Backup() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5200003)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Cluster() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5200004)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Collection Medium() {
			// Medium is read as a Collection entity, the only collection-typed field among these
			// error classes.
			return ((Collection)(base.GetAttributes().GetAttributeEntity(5200002)));
		}
		static StorageException() {
            PathCode = new Key(5200001);
            BackupCode = new Key(5200003);
            ClusterCode = new Key(5200004);
            MediumCode = new Key(5200002);
		}
	}
	#endregion
}
