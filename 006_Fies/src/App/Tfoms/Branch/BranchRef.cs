/*
 * Maps one row of the FIES.TFOMS_BRANCH data object onto a persistent record. Each property looks
 * up a typed field object by its attribute name in the inherited _Attributes collection, and the
 * static descriptors at the end carry the same names for building paths. The record has a
 * TfomsBranchMos child collection. Under a RoleContext, the required attributes of
 * FIES.TFOMS_BRANCH_MO are merged into the branch's own set, and validation runs over those
 * children into the same rule set. New records start with IsActive cleared.
 */
using System;

namespace App.Tfoms.Branch
{
	[Serializable()]
	public class BranchRef : App.Records.PersistentRecord
	{
		/// <summary>
		/// The public constructor fixes the data name. The protected string overload lets another
		/// name be supplied, and CreateEmpty passes that name back in.
		/// </summary>
		public BranchRef() : base("FIES.TFOMS_BRANCH")
		{
		}

		protected BranchRef(string DataName) : base(DataName)
		{
		}

		protected BranchRef(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}

		protected BranchRef(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// Returns a BranchRef bound to the given definition, context and key value, so instances
		/// made through this hook keep this type.
		/// </summary>
		protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext dataContext, object pkValue)
		{
			return new BranchRef(definition, dataContext, pkValue);
		}

		protected override EntityFactories.EntityRecord CreateEmpty()
		{
			// Passes the current data name, so an empty copy of an instance built with another
			// name keeps that name rather than reverting to FIES.TFOMS_BRANCH.
			return new BranchRef(GetDataName());
		}
		
		/// <summary>
		/// TfomsBranch.TfomsBranchID
		/// </summary>
		public KeyFields.IdField TfomsBranchID
		{
			get
			{
				// Each getter returns the field object itself, not its value, so callers read and
				// set through it. A stored object of another type makes the cast throw
				// InvalidCastException.
				return (KeyFields.IdField)_Attributes["TfomsBranchID"];
			}
		}

		/// <summary>
		/// TfomsBranch.BranchCode
		/// </summary>
		public TextFields.FolderRef BranchCode
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["BranchCode"];
			}
		}

		/// <summary>
		/// TfomsBranch.Name
		/// </summary>
		public TextFields.FolderRef Name
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["Name"];
			}
		}

		/// <summary>
		/// TfomsBranch.DateAdd
		/// </summary>
		public TimeFields.DateTimeField DateAdd
		{
			get
			{
				return (TimeFields.DateTimeField)_Attributes["DateAdd"];
			}
		}

		/// <summary>
		/// TfomsBranch.DateRemove
		/// </summary>
		public TimeFields.DateTimeField DateRemove
		{
			get
			{
				return (TimeFields.DateTimeField)_Attributes["DateRemove"];
			}
		}

		/// <summary>
		/// TfomsBranch.AddressString
		/// </summary>
		public TextFields.FolderRef AddressString
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["AddressString"];
			}
		}

		/// <summary>
		/// TfomsBranch.NameFull
		/// </summary>
		public TextFields.FolderRef NameFull
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["NameFull"];
			}
		}

		/// <summary>
		/// TfomsBranch.RegistryPhones
		/// </summary>
		public TextFields.FolderRef RegistryPhones
		{
			get
			{
				return (TextFields.FolderRef)_Attributes["RegistryPhones"];
			}
		}

		/// <summary>
		/// TfomsBranch.IsActive
		/// </summary>
		public FlagValue IsActive
		{
			get
			{
				return (FlagValue)_Attributes["IsActive"];
			}
		}

		/// <summary>
		/// TfomsBranch.TfomsBranchMos
		/// </summary>
		public PlanValueSmoSet TfomsBranchMos
		{
			get
			{
				return (PlanValueSmoSet)_Attributes["TfomsBranchMos"];
			}
		}

		protected override void InitializeDefaults()
		{
			// The base defaults run first, so the value set below replaces any value the base
			// assigned to IsActive.
			base.InitializeDefaults();
			// A new branch is inactive until a caller sets this flag.
			IsActive.SetValue(false);
		}
		
		public override AttributeSet GetRequiredAttributes(AttributeContext context)
		{
			AttributeSet er = base.GetRequiredAttributes(context);
			// Only a RoleContext pulls in the child requirements; any other context gets the base
			// set unchanged.
			if (context is RoleContext) {
				// Takes the subset at the TfomsBranchMos path and adds the paths that
				// FIES.TFOMS_BRANCH_MO requires in the same context. This way the children's
				// required attributes are requested along with the branch's.
				er.GetSubset(new PriteTra.Expression.Path(TfomsBranchMosKey)).AddPaths(EntityFactories.EntityRecord.GetRequiredAttributesFor("FIES.TFOMS_BRANCH_MO", context).Paths);
			}
			return er;
		}

		protected override RuleSet Validate(RoleContext context)
		{
			RuleSet er = base.Validate(context);
			// Child results are added into er, the rule set from the base validation, so the
			// caller receives one combined result for the branch and its children.
			base.ValidateChildren(context, (ExpressionType)TfomsBranchMosKey, er);
			return er;
		}
				
		/// <summary>
		/// Each descriptor string is the same attribute key its getter uses, and paths built from a
		/// descriptor resolve only if the two stay identical.
		/// </summary>
		public static readonly Schema.FieldDescriptor TfomsBranchIdKey = new Schema.FieldDescriptor("TfomsBranchID");
		public static readonly Schema.FieldDescriptor BranchCodeKey = new Schema.FieldDescriptor("BranchCode");
		public static readonly Schema.FieldDescriptor NameKey = new Schema.FieldDescriptor("Name");
		public static readonly Schema.FieldDescriptor DateAddKey = new Schema.FieldDescriptor("DateAdd");
		public static readonly Schema.FieldDescriptor DateRemoveKey = new Schema.FieldDescriptor("DateRemove");
		public static readonly Schema.FieldDescriptor AddressStringKey = new Schema.FieldDescriptor("AddressString");
		public static readonly Schema.FieldDescriptor NameFullKey = new Schema.FieldDescriptor("NameFull");
		public static readonly Schema.FieldDescriptor RegistryPhonesKey = new Schema.FieldDescriptor("RegistryPhones");
		public static readonly Schema.FieldDescriptor IsActiveKey = new Schema.FieldDescriptor("IsActive");
		public static readonly Schema.FieldDescriptor TfomsBranchMosKey = new Schema.FieldDescriptor("TfomsBranchMos");
	}
}
