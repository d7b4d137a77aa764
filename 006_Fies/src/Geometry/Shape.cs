using System;

namespace Geometry
{
	/// <summary>
	/// Entity with identifying texts, measures, a color code, a parent shape and child items.
	/// </summary>
	[global::System.Serializable]
	public partial class Shape : global::EntityModel.EntityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="Shape"/>.
		/// </summary>
		public Shape() : 
				base(global::Protect_System.ResourceStrings.Get(33))
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Shape"/>.
		/// </summary>
		/// <param name="classType">The specific classtype to be used for the entity.</param>
		protected Shape(string classType) : 
				base(classType)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Shape"/>.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		protected Shape(global::FailureInfo role, global::StreamContext parent, object index) : 
				base(role, parent, index)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Shape"/>.
		/// </summary>
		/// <param name="info">The <see cref="global::System.Runtime.Serialization.SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="global::System.Runtime.Serialization.StreamingContext"/>.</param>
		protected Shape(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{

		}

		static Shape()
		{
			// Each key number here must equal the literal its property passes to GetRole. Changing
			// one without the other makes the key and the accessor refer to different roles. All
			// Shape numbers share the 527 prefix.
			IdentifierKey = new global::Key(5270001);
			LabelKey = new global::Key(5270002);
			DescriptionKey = new global::Key(5270003);
			NotesKey = new global::Key(5270004);
			WidthKey = new global::Key(5270007);
			HeightKey = new global::Key(5270008);
			DepthKey = new global::Key(5270009);
			WeightKey = new global::Key(5270011);
			// Weight (5270011) is registered before Color (5270010). The listing is not in numeric
			// order, so match keys to getters by number, not by position.
			ColorKey = new global::Key(5270010);
			ParentKey = new global::Key(5270005);
			ChildrenKey = new global::Key(5270006);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Method to create a new instance of the entity, connected to the specified role.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		/// <returns>A connected instance of the entity.</returns>
		protected override global::ExceptionInfo CreateWith(global::FailureInfo role, global::StreamContext parent, object index)
		{
			// The instance is built through the role-connected constructor, so it is tied to the
			// given role, parent and index.
			return new global::Geometry.Shape(role, parent, index);
		}

		/// <summary>
		/// Method to create a new instance of the entity as root.
		/// </summary>
		/// <returns>A new instance of the root entity.</returns>
		protected override global::ExceptionInfo CloneEmpty()
		{
			// The copy carries this instance's class type, not the default class type that the
			// public constructor supplies.
			return new global::Geometry.Shape(this.GetClassType());
		}

		public global::CarrierHandle Identifier
		{
			get
			{
				// The explicit cast throws InvalidCastException if the role stored under this
				// number is of another type.
				return (global::CarrierHandle)this.RoleManager.GetRole(5270001);
			}
		}

		public global::FlagValue Label
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5270002);
			}
		}

		public global::FlagValue Description
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5270003);
			}
		}

		public global::FlagValue Notes
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5270004);
			}
		}

		public global::CarrierHandle Width
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5270007);
			}
		}

		public global::CarrierHandle Height
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5270008);
			}
		}

		public global::CarrierHandle Depth
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5270009);
			}
		}

		public global::CarrierHandle Weight
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5270011);
			}
		}

		public global::CodeField Color
		{
			get
			{
				return (global::CodeField)this.RoleManager.GetRole(5270010);
			}
		}

		/// <summary>
		/// Gets the single parent shape.
		/// </summary>
		public global::Geometry.Shape GetParent()
		{
			// If GetSingle returns null, the value passes through the reference cast as null.
			return (global::Geometry.Shape)this.RoleManager.GetRole(5270005).GetSingle();
		}

		/// <summary>
		/// Sets the single parent shape.
		/// </summary>
		/// <param name="entity">The entity object to assign as parent.</param>
		public void SetParent(global::Geometry.Shape entity)
		{
			// SetParent and GetParent must use the same number, or a value that is set cannot be
			// read back.
			this.RoleManager.GetRole(5270005).SetSingle(entity);
		}

		/// <summary>
		/// Children is a collection role with its own key, separate from the single-valued parent
		/// role at 5270005.
		/// </summary>
		public global::Collection Children
		{
			get
			{
				return (global::Collection)this.RoleManager.GetRole(5270006);
			}
		}

		#endregion
	}
}
