/*
 * Represents a security error entity with three attribute-backed fields, Principal, Credential and
 * Token, at ids 5530001 to 5530003. Each accessor returns the attribute entity fetched from the
 * base table and cast to its type, and the static constructor makes a matching Key for each id.
 */
using System; 
using VCLib.Entities;

namespace App.Errors.Security {
	#region  SecurityException

	[Serializable()]
	public partial class SecurityException : EntityModel.EntityBase
	{
		#region  Construtores

		public SecurityException() : base(Protect_System.ResourceStrings.ProtectString(30))
		{
		}
		protected SecurityException(string IDName) : base(IDName)
		{
		}
        protected SecurityException(FailureInfo fieldName, StreamContext evaluate, object fieldValue) : base(fieldName, evaluate, fieldValue)
        {
        }
        protected SecurityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
		#endregion
		#region  Criar um novo objeto para esta classe

		protected override ExceptionInfo CreateWith(FailureInfo fieldName, StreamContext evaluate, object fieldValue)
		{
			// Overrides the base factory so that entities created from field, context and value
			// arguments are SecurityException instances.
			return new App.Errors.Security.SecurityException(fieldName, evaluate, fieldValue);
		}
		protected override ExceptionInfo CloneState()
		{
			// Rebuilds from the current IDName through the protected one-argument constructor.
			return new SecurityException(base.GetCurrentIDNameFromEntity());
		}

		#endregion
         	
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public ErrorCodeValue Principal() {
			return ((ErrorCodeValue)(base.GetAttributes().GetAttributeEntity(5530001)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Credential() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5530002)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Token() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5530003)));
		}
		/// <summary>
		/// Runs once before the type is first used, so the keys are set before any static member
		/// reads them.
		/// </summary>
		static SecurityException() {
            PrincipalCode = new Key(5530001);
            CredentialCode = new Key(5530002);
            TokenCode = new Key(5530003);
		}
	}
	#endregion
}
