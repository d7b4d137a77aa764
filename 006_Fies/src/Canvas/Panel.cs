using System;

namespace Canvas
{
	/// <summary>
	/// Entity with texts, spacing values, a following panel, an outline and item lists.
	/// </summary>
	[global::System.Serializable]
	public partial class Panel : global::EntityModel.EntityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="Panel"/>.
		/// </summary>
		public Panel() : 
				base(global::Protect_System.ResourceStrings.Get(36))
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Panel"/>.
		/// </summary>
		/// <param name="classType">The specific classtype to be used for the entity.</param>
		protected Panel(string classType) : 
				base(classType)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Panel"/>.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		protected Panel(global::FailureInfo role, global::StreamContext parent, object index) : 
				base(role, parent, index)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Panel"/>.
		/// </summary>
		/// <param name="info">The <see cref="global::System.Runtime.Serialization.SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="global::System.Runtime.Serialization.StreamingContext"/>.</param>
		protected Panel(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{

		}

		static Panel()
		{
			// Panel keys share the 502 prefix but are listed out of numeric order. For example,
			// 5020005 comes after 5020008, and 5020010 comes before 5020006. Match each key to its
			// getter by number, and change a key and its getter's literal together.
			MarginKey = new global::Key(5020001);
			TitleKey = new global::Key(5020002);
			CaptionKey = new global::Key(5020003);
			FooterKey = new global::Key(5020004);
			PaddingKey = new global::Key(5020007);
			SpacingKey = new global::Key(5020008);
			NextKey = new global::Key(5020005);
			OutlineKey = new global::Key(5020010);
			ItemsKey = new global::Key(5020006);
			LinesKey = new global::Key(5020009);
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
			// The role-connected constructor ties the new panel to the given role, parent and
			// index.
			return new global::Canvas.Panel(role, parent, index);
		}

		/// <summary>
		/// Method to create a new instance of the entity as root.
		/// </summary>
		/// <returns>A new instance of the root entity.</returns>
		protected override global::ExceptionInfo CloneEmpty()
		{
			// The copy keeps this instance's class type rather than the default one from the
			// public constructor.
			return new global::Canvas.Panel(this.GetClassType());
		}

		public global::ErrorCodeValue Margin
		{
			get
			{
				// Margin is an ErrorCodeValue. A role of another type under this number makes the
				// cast throw InvalidCastException.
				return (global::ErrorCodeValue)this.RoleManager.GetRole(5020001);
			}
		}

		public global::FlagValue Title
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5020002);
			}
		}

		public global::FlagValue Caption
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5020003);
			}
		}

		public global::FlagValue Footer
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5020004);
			}
		}

		public global::CarrierHandle Padding
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5020007);
			}
		}

		public global::CarrierHandle Spacing
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5020008);
			}
		}

		/// <summary>
		/// Gets the single following panel.
		/// </summary>
		public global::Canvas.Panel GetNext()
		{
			// If GetSingle returns null, the value passes through the cast as null.
			return (global::Canvas.Panel)this.RoleManager.GetRole(5020005).GetSingle();
		}

		/// <summary>
		/// Sets the single following panel.
		/// </summary>
		/// <param name="entity">The entity object to assign as following panel.</param>
		public void SetNext(global::Canvas.Panel entity)
		{
			// SetNext and GetNext share 5020005. Changing the number in one without the other
			// breaks the round trip.
			this.RoleManager.GetRole(5020005).SetSingle(entity);
		}

		/// <summary>
		/// Gets the single outline.
		/// </summary>
		public global::Services.ServiceFault GetOutline()
		{
			// Outline is typed as Services.ServiceFault. The role must hold that type, or one
			// derived from it, for this cast to succeed.
			return (global::Services.ServiceFault)this.RoleManager.GetRole(5020010).GetSingle();
		}

		/// <summary>
		/// Sets the single outline.
		/// </summary>
		/// <param name="entity">The entity object to assign as outline.</param>
		public void SetOutline(global::Services.ServiceFault entity)
		{
			this.RoleManager.GetRole(5020010).SetSingle(entity);
		}

		/// <summary>
		/// Items and Lines are separate collection roles, at 5020006 and 5020009.
		/// </summary>
		public global::Collection Items
		{
			get
			{
				return (global::Collection)this.RoleManager.GetRole(5020006);
			}
		}

		public global::Collection Lines
		{
			get
			{
				return (global::Collection)this.RoleManager.GetRole(5020009);
			}
		}

		#endregion
	}
}
