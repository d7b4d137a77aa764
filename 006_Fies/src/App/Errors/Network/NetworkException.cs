/*
 * Models a network error as an entity whose fields live in the base class's attribute table under
 * integer ids. Endpoint and the two policy accessors return the attribute entity itself. Payload
 * and Header read and write the stored value through GetValue and SetValue. The static constructor
 * builds a Key from the same ids the accessors use, so an id change must be made in both places.
 */
using System; 
using VCLib.Common;
using VCLib.Entities;

namespace App.Errors.Network {
	#region  NetworkException

	[Serializable()]
	public partial class NetworkException : EntityModel.EntityBase
	{
		#region  Construtores

		/// <summary>
		/// The public constructor names the entity with the string ProtectString returns for index
		/// 28, and each sibling error class passes its own index.
		/// </summary>
		public NetworkException() : base(Protect_System.ResourceStrings.ProtectString(28))
		{
		}
		protected NetworkException(string IDName) : base(IDName)
		{
		}
        protected NetworkException(FailureInfo fieldName, StreamContext evaluate, object fieldValue) : base(fieldName, evaluate, fieldValue)
        {
        }
        protected NetworkException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
		#endregion
		#region  Criar um novo objeto para esta classe

		protected override ExceptionInfo CreateWith(FailureInfo fieldName, StreamContext evaluate, object fieldValue)
		{
			// Lets the base class produce a new instance of this concrete type from the three
			// field arguments, instead of a base instance.
			return new App.Errors.Network.NetworkException(fieldName, evaluate, fieldValue);
		}
		protected override ExceptionInfo CloneState()
		{
			// The clone is built from the current IDName alone, passed through the protected
			// one-argument constructor.
			return new NetworkException(base.GetCurrentIDNameFromEntity());
		}

		#endregion
         	
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public ErrorCodeValue Endpoint() {
			return ((ErrorCodeValue)(base.GetAttributes().GetAttributeEntity(5210001)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Flag RetryPolicy() {
			return ((Flag)(base.GetAttributes().GetAttributeEntity(5210003)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Flag FallbackPolicy() {
			return ((Flag)(base.GetAttributes().GetAttributeEntity(5210004)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public App.Errors.Storage.StorageException Payload() {
			// Payload holds a StorageException, so a network error can carry a storage error as
			// its stored value.
			return ((App.Errors.Storage.StorageException)(base.GetAttributes().GetAttributeEntity(5210002).GetValue()));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public void SetPayload(App.Errors.Storage.StorageException varPayload) {
			base.GetAttributes().GetAttributeEntity(5210002).SetValue(((object)(varPayload)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Summary Header() {
			return ((Summary)(base.GetAttributes().GetAttributeEntity(5210005).GetValue()));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public void SetHeader(Summary varHeader) {
			base.GetAttributes().GetAttributeEntity(5210005).SetValue(((object)(varHeader)));
		}
		static NetworkException() {
            EndpointCode = new Key(5210001);
            RetryPolicyCode = new Key(5210003);
            FallbackPolicyCode = new Key(5210004);
            PayloadCode = new Key(5210002);
            HeaderCode = new Key(5210005);
		}
	}
	#endregion
}
