/*
 * Describes a validation error as an entity with thirteen fields held in the base class's
 * attribute table. Each field is reached by casting the attribute entity found under that field's
 * id. Validator comes back as a Picture, Context as a Flag and Field as an ErrorCodeValue, and the
 * other ten fields are CarrierHandle entities. No setters are declared here. The static
 * constructor pairs every accessor with a Key built from the same id.
 */
using System; 
using VCLib.Entities;

namespace App.Errors.Validation {
	#region  ValidationException

	[Serializable()]
	public partial class ValidationException : EntityModel.EntityBase
	{
		#region  Construtores

		/// <summary>
		/// The parameterless constructor takes its IDName from ProtectString(32), the highest index
		/// used among these error classes.
		/// </summary>
		public ValidationException() : base(Protect_System.ResourceStrings.ProtectString(32))
		{
		}
		protected ValidationException(string IDName) : base(IDName)
		{
		}
        /// <summary>
        /// Used by CreateWith; it passes field, context and value straight to the base constructor.
        /// </summary>
        protected ValidationException(FailureInfo fieldName, StreamContext evaluate, object fieldValue) : base(fieldName, evaluate, fieldValue)
        {
        }
        /// <summary>
        /// Deserialization path: the serialized data and context go unchanged to the base class,
        /// which restores the state.
        /// </summary>
        protected ValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
		#endregion
		#region  Criar um novo objeto para esta classe

		protected override ExceptionInfo CreateWith(FailureInfo fieldName, StreamContext evaluate, object fieldValue)
		{
			// Keeps the concrete type when the base creates entities from field arguments.
			return new App.Errors.Validation.ValidationException(fieldName, evaluate, fieldValue);
		}
		protected override ExceptionInfo CloneState()
		{
			// Only the current IDName is handed to the new instance here.
			return new ValidationException(base.GetCurrentIDNameFromEntity());
		}

		#endregion
         	
        [global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public ErrorCodeValue Field() {
			// Field returns an ErrorCodeValue entity, the one field of that type in this class.
			return ((ErrorCodeValue)(base.GetAttributes().GetAttributeEntity(5300001)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Rule() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(53000013)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Value() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300002)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Minimum() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300003)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Maximum() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300004)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Pattern() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300005)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Expected() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300006)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Actual() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300007)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Severity() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300008)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Category() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300009)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Scope() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5300010)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Picture Validator() {
			// Validator is the only Picture-typed field across these error classes.
			return ((Picture)(base.GetAttributes().GetAttributeEntity(5300011)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Flag Context() {
			// Context is cast to Flag, the same type Network uses for its policy fields.
			return ((Flag)(base.GetAttributes().GetAttributeEntity(5300012)));
		}
		/// <summary>
		/// Key creation happens once per type load, and each id listed must stay equal to the one
		/// its accessor above uses.
		/// </summary>
		static ValidationException() {
            FieldCode = new Key(5300001);
            RuleCode = new Key(53000013);
            ValueCode = new Key(5300002);
            MinimumCode = new Key(5300003);
            MaximumCode = new Key(5300004);
            PatternCode = new Key(5300005);
            ExpectedCode = new Key(5300006);
            ActualCode = new Key(5300007);
            SeverityCode = new Key(5300008);
            CategoryCode = new Key(5300009);
            ScopeCode = new Key(5300010);
            ValidatorCode = new Key(5300011);
            ContextCode = new Key(5300012);
		}
	}
	#endregion
}
