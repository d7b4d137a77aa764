/*
 * Gives typed access to nine fields of the entity held by EntityBase, each addressed by a numeric
 * id from 5150001 to 5150009. The static constructor builds one Key per id, and each accessor
 * passes that same id to GetEntity().Field and casts the result. Owner, Seller and Account also
 * have setters that write through UpdateField, and their getters go through OnDefaultSetting.
 * CreateInstance and CloneRecord let the base class produce ItemRecord objects.
 */
using System;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Common;
using EntityModel;
using Inventory2;
using Billing;
using App.Failures;

namespace Catalog.Items
{ 	 
	/// <summary>
	/// This object represents the properties and methods of an item record.
	/// </summary>
	[Serializable()]
	public class ItemRecord : EntityBase
	{
	
		#region Keys

		/// <summary>
		/// Each key holds the id its accessor reads, from PrimaryLinkKey with 5150001 to AccountKey
		/// with 5150009; changing one side alone makes the key and the accessor address different
		/// fields.
		/// </summary>
		public static readonly Key PrimaryLinkKey;
		public static readonly Key TitleKey;
		public static readonly Key DescriptionKey;
		public static readonly Key SummaryKey;
		public static readonly Key CategoryKey;
		public static readonly Key TagsKey;
		public static readonly Key OwnerKey;
		public static readonly Key SellerKey;
		public static readonly Key AccountKey;

		#endregion

		#region Constructors
		
		/// <summary>
		/// The parameterless constructor always passes the fixed string "sa_Student" to the base,
		/// while the protected string constructor lets CloneRecord supply its own.
		/// </summary>
		public ItemRecord() : base("sa_Student")		{}
		
		protected ItemRecord(string sCriteria) : base(sCriteria)
		{ 
		}

		protected ItemRecord(FailureInfo aoInfo, StreamContext aoContext, object aoExtraInformation) : base(aoInfo, aoContext, aoExtraInformation)
		{
		}
		
		#region Serialization Constructor
		
		/// <summary>
		/// INTERNAL: USE FOR SERIALIZATION ONLY
		/// </summary>
		protected ItemRecord(System.Runtime.Serialization.SerializationInfo info,
									System.Runtime.Serialization.StreamingContext context): base(info, context)
		{
		}
		#endregion

		#endregion
		
		//************* ON INSTANTIATION *************//
		
		///<summary>
		/// When a new instance is created, this method is called because this is overridable.
		///</summary>
		protected override ExceptionInfo CreateInstance(FailureInfo aoInfo, StreamContext aoContext, object aoExtraInformation)
		{
			// Forwards all three arguments unchanged, so the base receives an ItemRecord although
			// the declared return type is ExceptionInfo.
			return new ItemRecord(aoInfo, aoContext, aoExtraInformation);
		}
		
		///<summary>
		/// When a record is cloned, this method is called because this is overridable.
		///</summary>
		protected override ExceptionInfo CloneRecord()
		{
			// The copy is built from GetAlias() alone through the string constructor, so it takes
			// this record's alias instead of the fixed base string.
			return new ItemRecord(base.GetAlias()) ;
		}


		#region Properties

		[global::System.Runtime.CompilerServices.SpecialName]
		public ErrorCodeValue PrimaryLink()
		{
			// The field is looked up by id on every call; an explicit cast to the wrong type
			// throws InvalidCastException at run time.
			return (ErrorCodeValue) GetEntity().Field(5150001);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Title()
		{
			return (CarrierHandle) GetEntity().Field(5150002);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Description()
		{
			return (CarrierHandle) GetEntity().Field(5150003);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Summary()
		{
			return (CarrierHandle) GetEntity().Field(5150004);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Category()
		{
			return (CarrierHandle) GetEntity().Field(5150005);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Tags()
		{
			return (CarrierHandle) GetEntity().Field(5150006);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public Item Owner()
		{
			// Unlike the handle getters above, this casts the result of OnDefaultSetting rather
			// than the field itself; SetOwner writes the same id 5150007.
			return (Item) GetEntity().Field(5150007).OnDefaultSetting();
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetOwner(Item aoField)
		{
			GetEntity().Field(5150007).UpdateField(aoField);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public Invoice Seller()
		{
			return (Invoice) GetEntity().Field(5150008).OnDefaultSetting();
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetSeller(Invoice aoField)
		{
			GetEntity().Field(5150008).UpdateField(aoField);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public OperationFailure Account()
		{
			return (OperationFailure) GetEntity().Field(5150009).OnDefaultSetting();
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetAccount(OperationFailure aoField)
		{
			GetEntity().Field(5150009).UpdateField(aoField);
		}
		
		#endregion

		static ItemRecord()
		{
			// Static readonly fields can only be assigned here, and the runtime runs this once
			// before the type is first used, so each Key is set before any code reads it.
			PrimaryLinkKey = new Key(5150001);
			TitleKey = new Key(5150002);
			DescriptionKey = new Key(5150003);
			SummaryKey = new Key(5150004);
			CategoryKey = new Key(5150005);
			TagsKey = new Key(5150006);
			OwnerKey = new Key(5150007);
			SellerKey = new Key(5150008);
			AccountKey = new Key(5150009);
		}
		
	}
}
