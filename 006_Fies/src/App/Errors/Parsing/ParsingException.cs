/*
 * Describes a parsing error as an entity with eight fields stored in the base class's attribute
 * table under ids 5250001 through 5250008. Every accessor fetches its attribute entity by id and
 * casts it, returning the entity wrapper rather than a stored value, and no setters are declared
 * here. The static constructor creates a Key for each of the same ids, so accessors and keys must
 * change together.
 */
using System; 
using VCLib.Entities;

namespace App.Errors.Parsing {
	#region  ParsingException

	[Serializable()]
	public partial class ParsingException : EntityModel.EntityBase
	{
		#region  Construtores

		/// <summary>
		/// The default name comes from ProtectString(31); the sibling error classes each pass a
		/// different index.
		/// </summary>
		public ParsingException() : base(Protect_System.ResourceStrings.ProtectString(31))
		{
		}
		protected ParsingException(string IDName) : base(IDName)
		{
		}
        protected ParsingException(FailureInfo fieldName, StreamContext evaluate, object fieldValue) : base(fieldName, evaluate, fieldValue)
        {
        }
        /// <summary>
        /// Used when deserializing, with all restoration of state left to the base constructor.
        /// </summary>
        protected ParsingException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
		#endregion
		#region  Criar um novo objeto para esta classe

		protected override ExceptionInfo CreateWith(FailureInfo fieldName, StreamContext evaluate, object fieldValue)
		{
			// Factory override: when the base asks for a new entity from field, context and value,
			// this returns a ParsingException so the concrete type is kept.
			return new App.Errors.Parsing.ParsingException(fieldName, evaluate, fieldValue);
		}
		protected override ExceptionInfo CloneState()
		{
			// Only the current IDName is handed to the new instance.
			return new ParsingException(base.GetCurrentIDNameFromEntity());
		}

		#endregion
         	
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Line() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250001)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Column() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250002)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Position() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250003)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Offset() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250004)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Length() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250005)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle ParseToken() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250006)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public CarrierHandle Symbol() {
			return ((CarrierHandle)(base.GetAttributes().GetAttributeEntity(5250007)));
		}
		
		[global::System.Runtime.CompilerServices.SpecialNameAttribute()]
		public Flag SourceText() {
			// SourceText comes back as a Flag entity, while every other field here is a
			// CarrierHandle entity.
			return ((Flag)(base.GetAttributes().GetAttributeEntity(5250008)));
		}
		static ParsingException() {
            LineCode = new Key(5250001);
            ColumnCode = new Key(5250002);
            PositionCode = new Key(5250003);
            OffsetCode = new Key(5250004);
            LengthCode = new Key(5250005);
            ParseTokenCode = new Key(5250006);
            SymbolCode = new Key(5250007);
            SourceTextCode = new Key(5250008);
		}
	}
	#endregion
}
