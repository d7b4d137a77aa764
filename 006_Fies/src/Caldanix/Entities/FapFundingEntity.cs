using System;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using Fields;
using KeyFields;
using Schema;
using TimeFields;

namespace CALDANIX.Entities
{
	/// <summary>
	/// Entity type CALDANIX.FAP_FUNDING.
	/// </summary>
	[Serializable]
	public class FapFundingEntity : PersistentRecord
	{
		/// <summary>
		/// Creates new <see cref="FapFundingEntity" /> instance. This constructor is public.
		/// </summary>
		public FapFundingEntity() : base(@"CALDANIX.FAP_FUNDING") 
		{
		}

		/// <summary>
		/// Creates new <see cref="FapFundingEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected FapFundingEntity(string DataName) : base(DataName) {}

		/// <summary>
		/// Creates new <see cref="FapFundingEntity" /> instance. This constructor is used internally.
		/// </summary>
		protected FapFundingEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

		/// <summary>
		/// Creates new <see cref="FapFundingEntity" /> instance. This constructor is used for the purpose of deserialization.
		/// </summary>
		protected FapFundingEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context) {}

		/// <summary>Creates <see cref="FapFundingEntity" /> instance for specified IdObject.</summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
		{
			// Base factory hook. It must return this concrete type so that records loaded by key
			// come back as FapFundingEntity.
			return new FapFundingEntity(od, apartment, pkValue);
		}

		/// <summary>Returns new empty instance of the same data type.</summary>
		protected override EntityRecord CreateEmpty()
		{
			// The blank copy keeps this record's object name instead of the fixed one from the
			// public constructor.
			return new FapFundingEntity(this.GetDataName());
		}

		/// <summary>Column <c>FapFundingID</c> for attribute <see cref="FapFundingId" />. </summary>
		public static readonly FieldDescriptor FapFundingIdColumn = new FieldDescriptor(@"FapFundingID");

		/// <summary>Column <c>PopulationSizeBegin</c> for attribute <see cref="PopulationSizeBegin" />. </summary>
		public static readonly FieldDescriptor PopulationSizeBeginColumn = new FieldDescriptor(@"PopulationSizeBegin");

		/// <summary>Column <c>PopulationSizeEnd</c> for attribute <see cref="PopulationSizeEnd" />. </summary>
		public static readonly FieldDescriptor PopulationSizeEndColumn = new FieldDescriptor(@"PopulationSizeEnd");

		/// <summary>Column <c>FundingAmount</c> for attribute <see cref="FundingAmount" />. </summary>
		public static readonly FieldDescriptor FundingAmountColumn = new FieldDescriptor(@"FundingAmount");

		/// <summary>Column <c>DateBegin</c> for attribute <see cref="DateBegin" />. </summary>
		public static readonly FieldDescriptor DateBeginColumn = new FieldDescriptor(@"DateBegin");

		/// <summary>Column <c>DateEnd</c> for attribute <see cref="DateEnd" />. </summary>
		public static readonly FieldDescriptor DateEndColumn = new FieldDescriptor(@"DateEnd");

		/// <summary>
		/// Column <c>FapFundingID</c>.
		/// </summary>
		public IdField FapFundingId
		{
			// This returns the key field object, not its value. The key string must stay equal to
			// the name in FapFundingIdColumn, or the lookup fails.
			get { return (IdField)(base.ObjectData[@"FapFundingID"]); }
		}

		/// <summary>
		/// Column <c>PopulationSizeBegin</c>.
		/// </summary>
		public IntegerField PopulationSizeBegin
		{
			// PopulationSizeBegin and PopulationSizeEnd are the population bounds that one funding
			// amount belongs to. This class does not compare or order the two bounds.
			get { return (IntegerField)(base.ObjectData[@"PopulationSizeBegin"]); }
		}

		/// <summary>
		/// Column <c>PopulationSizeEnd</c>.
		/// </summary>
		public IntegerField PopulationSizeEnd
		{
			get { return (IntegerField)(base.ObjectData[@"PopulationSizeEnd"]); }
		}

		/// <summary>
		/// Column <c>FundingAmount</c>.
		/// </summary>
		public Amount FundingAmount
		{
			// The funding amount for the population bounds and the DateBegin to DateEnd period on
			// this same record. The cast throws if the stored field is not an Amount.
			get { return (Amount)(base.ObjectData[@"FundingAmount"]); }
		}

		/// <summary>
		/// Column <c>DateBegin</c>.
		/// </summary>
		public DateTimeField DateBegin
		{
			// The period start is stored under the key DateBegin, not DATEBEG as in the department
			// entity, so the key strings differ between these types.
			get { return (DateTimeField)(base.ObjectData[@"DateBegin"]); }
		}

		/// <summary>
		/// Column <c>DateEnd</c>.
		/// </summary>
		public DateTimeField DateEnd
		{
			get { return (DateTimeField)(base.ObjectData[@"DateEnd"]); }
		}
	}
}
