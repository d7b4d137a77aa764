using System;

namespace Drawing
{
	/// <summary>
	/// Entity with a size code, an edge, fill and brush values and a following element.
	/// </summary>
	[global::System.Serializable]
	public partial class Element : global::EntityModel.EntityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="Element"/>.
		/// </summary>
		public Element() : 
				base(global::Protect_System.ResourceStrings.Get(37))
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Element"/>.
		/// </summary>
		/// <param name="classType">The specific classtype to be used for the entity.</param>
		protected Element(string classType) : 
				base(classType)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Element"/>.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		protected Element(global::FailureInfo role, global::StreamContext parent, object index) : 
				base(role, parent, index)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Element"/>.
		/// </summary>
		/// <param name="info">The <see cref="global::System.Runtime.Serialization.SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="global::System.Runtime.Serialization.StreamingContext"/>.</param>
		protected Element(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{

		}

		static Element()
		{
			// Element keys share the 504 prefix, and EdgeKey (5040002) is listed after the others.
			// Validate reports its errors under NextItemKey, so that key must keep matching the
			// number used by GetNextItem and SetNextItem.
			SizeKey = new global::Key(5040001);
			ThicknessKey = new global::Key(5040003);
			FillKey = new global::Key(5040004);
			ShadowKey = new global::Key(5040005);
			BrushKey = new global::Key(5040007);
			EdgeKey = new global::Key(5040002);
			NextItemKey = new global::Key(5040006);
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
			return new global::Drawing.Element(role, parent, index);
		}

		/// <summary>
		/// Method to create a new instance of the entity as root.
		/// </summary>
		/// <returns>A new instance of the root entity.</returns>
		protected override global::ExceptionInfo CloneEmpty()
		{
			// The copy keeps this instance's class type rather than the default one from the
			// public constructor.
			return new global::Drawing.Element(this.GetClassType());
		}

		public global::ErrorCodeValue Size
		{
			get
			{
				return (global::ErrorCodeValue)this.RoleManager.GetRole(5040001);
			}
		}

		public global::CarrierHandle Thickness
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5040003);
			}
		}

		public global::Border Fill
		{
			get
			{
				// Fill is read as a Border role, and OnInitialize sets a true value on it. A role
				// of another type here makes the cast throw InvalidCastException.
				return (global::Border)this.RoleManager.GetRole(5040004);
			}
		}

		public global::FlagValue Shadow
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5040005);
			}
		}

		public global::CodeField Brush
		{
			get
			{
				return (global::CodeField)this.RoleManager.GetRole(5040007);
			}
		}

		/// <summary>
		/// Gets the single edge.
		/// </summary>
		public global::Services.ServiceFault GetEdge()
		{
			return (global::Services.ServiceFault)this.RoleManager.GetRole(5040002).GetSingle();
		}

		/// <summary>
		/// Sets the single edge.
		/// </summary>
		/// <param name="entity">The entity object to assign as edge.</param>
		public void SetEdge(global::Services.ServiceFault entity)
		{
			this.RoleManager.GetRole(5040002).SetSingle(entity);
		}

		/// <summary>
		/// Gets the single following element.
		/// </summary>
		public global::Drawing.Element GetNextItem()
		{
			return (global::Drawing.Element)this.RoleManager.GetRole(5040006).GetSingle();
		}

		/// <summary>
		/// Sets the single following element.
		/// </summary>
		/// <param name="entity">The entity object to assign as following element.</param>
		public void SetNextItem(global::Drawing.Element entity)
		{
			// Whether a following element is set here decides which check in Validate can fail for
			// the current brush code.
			this.RoleManager.GetRole(5040006).SetSingle(entity);
		}

		/// <summary>
		/// Sets the initial values of the fill flag and the brush code.
		/// </summary>
		protected override void OnInitialize()
		{
			// Base initialization runs first, and then fill is set to true and the brush code to
			// 0. With brush 0, a fresh element passes Validate only while no following element is
			// set.
			base.OnInitialize();
			this.Fill.SetValue(true);
			this.Brush.SetValue(0);
		}

		/// <summary>
		/// Checks that a brush code above zero comes with a following element and a zero code comes without one.
		/// </summary>
		/// <returns>The validation state.</returns>
		protected override global::StateValue Validate()
		{
			global::StateValue result = base.Validate();
			// Both checks are skipped when Brush is null, and a negative code matches neither
			// check. Brush 3 with no following element fails here. Brush 0 with a following
			// element fails the next check. Brush -1 passes either way.
			if (!((global::Lockable)this.Brush).IsNull() && this.Brush.GetValue() > 0 && this.GetNextItem() == null)
			{
				// The error is attached to NextItemKey rather than to the brush key.
				result.AddError(this, (global::Handler)NextItemKey, global::Protect_System.ResourceStrings.Get(38));
			}
			if (!((global::Lockable)this.Brush).IsNull() && this.Brush.GetValue() == 0 && this.GetNextItem() != null)
			{
				result.AddError(this, (global::Handler)NextItemKey, global::Protect_System.ResourceStrings.Get(39));
			}
			// Errors from the base validation stay in the result; these checks only add to it.
			return result;
		}

		#endregion
	}
}
