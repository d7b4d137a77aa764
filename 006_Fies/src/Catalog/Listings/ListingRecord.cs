/*
 * Gives typed access to twelve fields of the entity held by EntityBase, each addressed by a
 * numeric id between 5180001 and 5180014. The static constructor builds one Key per id, and each
 * getter passes the same id to GetEntity().Field and casts the result to ErrorCodeValue,
 * CarrierHandle, Flag or CodeField. No setters are defined, so access through this class is
 * read-only. CreateInstance and CloneRecord let the base class produce ListingRecord objects.
 */
using System;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Common;
using EntityModel;

namespace Catalog.Listings
{ 	 
	/// <summary>
	/// This object represents the properties and methods of a listing record.
	/// </summary>
	[Serializable()]
	public class ListingRecord : EntityBase
	{
	
		#region Keys

		/// <summary>
		/// Keys are matched to getters by id value, not by declaration order: CreatedKey is
		/// declared last but holds 5180011, between LevelKey and ScheduleKey.
		/// </summary>
		public static readonly Key ReferenceKey;
		public static readonly Key StatusKey;
		public static readonly Key PriorityKey;
		public static readonly Key RankKey;
		public static readonly Key FlagsKey;
		public static readonly Key ScoreKey;
		public static readonly Key WeightKey;
		public static readonly Key LevelKey;
		public static readonly Key ScheduleKey;
		public static readonly Key DeadlineKey;
		public static readonly Key VisibleKey;
		public static readonly Key CreatedKey;

		#endregion

		#region Constructors
		
		/// <summary>
		/// The parameterless constructor always passes the fixed string "sa_Family" to the base,
		/// while the protected string constructor lets CloneRecord supply its own.
		/// </summary>
		public ListingRecord() : base("sa_Family")		{}
		
		protected ListingRecord(string sCriteria) : base(sCriteria)
		{ 
		}

		protected ListingRecord(FailureInfo aoInfo, StreamContext aoContext, object aoExtraInformation) : base(aoInfo, aoContext, aoExtraInformation)
		{
		}
		
		#region Serialization Constructor
		
		/// <summary>
		/// INTERNAL: USE FOR SERIALIZATION ONLY
		/// </summary>
		protected ListingRecord(System.Runtime.Serialization.SerializationInfo info,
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
			// Forwards all three arguments unchanged, so the base receives a ListingRecord
			// although the declared return type is ExceptionInfo.
			return new ListingRecord(aoInfo, aoContext, aoExtraInformation);
		}
		
		///<summary>
		/// When a record is cloned, this method is called because this is overridable.
		///</summary>
		protected override ExceptionInfo CloneRecord()
		{
			// The copy is built from GetAlias() alone through the string constructor, so it takes
			// this record's alias instead of the fixed base string.
			return new ListingRecord(base.GetAlias()) ;
		}


		#region Properties

		[global::System.Runtime.CompilerServices.SpecialName]
		public ErrorCodeValue Reference()
		{
			// The field is looked up by id on every call and nothing is cached in this class; an
			// explicit cast to the wrong type throws InvalidCastException at run time.
			return (ErrorCodeValue) GetEntity().Field(5180001);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Status()
		{
			return (CarrierHandle) GetEntity().Field(5180002);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Priority()
		{
			return (CarrierHandle) GetEntity().Field(5180004);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Rank()
		{
			return (CarrierHandle) GetEntity().Field(5180005);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Flags()
		{
			return (CarrierHandle) GetEntity().Field(5180007);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Score()
		{
			return (CarrierHandle) GetEntity().Field(5180008);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Weight()
		{
			return (CarrierHandle) GetEntity().Field(5180009);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Level()
		{
			return (CarrierHandle) GetEntity().Field(5180010);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public Flag Schedule()
		{
			// Schedule and Deadline are the only getters here that return Flag, reading ids
			// 5180012 and 5180013.
			return (Flag) GetEntity().Field(5180012);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public Flag Deadline()
		{
			return (Flag) GetEntity().Field(5180013);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CarrierHandle Visible()
		{
			return (CarrierHandle) GetEntity().Field(5180014);
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public CodeField Created()
		{
			// Reads 5180011, the same id CreatedKey gets in the static constructor, although both
			// come after the 5180014 entries.
			return (CodeField) GetEntity().Field(5180011);
		}
		
		#endregion

		static ListingRecord()
		{
			// Static readonly fields can only be assigned here, and the runtime runs this once
			// before the type is first used, so each Key is set before any code reads it.
			ReferenceKey = new Key(5180001);
			StatusKey = new Key(5180002);
			PriorityKey = new Key(5180004);
			RankKey = new Key(5180005);
			FlagsKey = new Key(5180007);
			ScoreKey = new Key(5180008);
			WeightKey = new Key(5180009);
			LevelKey = new Key(5180010);
			ScheduleKey = new Key(5180012);
			DeadlineKey = new Key(5180013);
			VisibleKey = new Key(5180014);
			CreatedKey = new Key(5180011);
		}
		
	}
}
