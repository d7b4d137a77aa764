/*
 * Maps one row of FIES.TFOMS_BRANCH_MO, the data object whose required attributes BranchRef merges
 * for its TfomsBranchMos children, linking a BranchRef to an AccountInfo. The key is exposed as a
 * field object. The two link properties read and write the attribute's underlying value, so they
 * return and accept whole records.
 */
using System;

namespace App.Tfoms.BranchMo
{
	[Serializable()]
	public class TfomsBranchMoEntity : App.Records.PersistentRecord
	{
		public TfomsBranchMoEntity() : base("FIES.TFOMS_BRANCH_MO")
		{
		}

		protected TfomsBranchMoEntity(string DataName) : base(DataName)
		{
		}

		protected TfomsBranchMoEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected TfomsBranchMoEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext dataContext, object pkValue)
		{
			return new TfomsBranchMoEntity(definition, dataContext, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			return new TfomsBranchMoEntity(GetDataName());
		}
		
		/// <summary>
		/// TfomsBranchMo.TfomsBranchMoID
		/// </summary>
		public KeyFields.IdField TfomsBranchMoID
		{
			get
			{
				return (KeyFields.IdField)_Attributes["TfomsBranchMoID"];
			}
		}

		/// <summary>
		/// TfomsBranchMo.TfomsBranch
		/// </summary>
		public App.Tfoms.Branch.BranchRef TfomsBranch
		{
			get
			{
				// Casts the attribute's Value rather than the attribute; a null value yields null,
				// and a value of another type throws InvalidCastException.
				return (App.Tfoms.Branch.BranchRef)_Attributes["TfomsBranch"].Value;
			}
			set
			{
				// Stores the record through the attribute's SetValue, so the attribute object
				// itself stays in place.
				_Attributes["TfomsBranch"].SetValue(value);
			}
		}

		/// <summary>
		/// TfomsBranchMo.Mo
		/// </summary>
		public global::Fies.Organizations.AccountInfo Mo
		{
			get
			{
				return (global::Fies.Organizations.AccountInfo)_Attributes["Mo"].Value;
			}
			set
			{
				_Attributes["Mo"].SetValue(value);
			}
		}

		public static readonly Schema.FieldDescriptor TfomsBranchMoIdKey = new Schema.FieldDescriptor("TfomsBranchMoID");
		public static readonly Schema.FieldDescriptor TfomsBranchKey = new Schema.FieldDescriptor("TfomsBranch");
		/// <summary>
		/// These descriptors repeat the getter keys exactly, including the ID suffix in
		/// TfomsBranchMoID.
		/// </summary>
		public static readonly Schema.FieldDescriptor MoKey = new Schema.FieldDescriptor("Mo");
	}
}
