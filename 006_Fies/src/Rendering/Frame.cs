using System;

namespace Rendering
{
	/// <summary>
	/// Entity with position and scale values, a caption and a visibility flag.
	/// </summary>
	[global::System.Serializable]
	public partial class Frame : global::EntityModel.EntityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="Frame"/>.
		/// </summary>
		public Frame() : 
				base(global::Protect_System.ResourceStrings.Get(34))
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Frame"/>.
		/// </summary>
		/// <param name="classType">The specific classtype to be used for the entity.</param>
		protected Frame(string classType) : 
				base(classType)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Frame"/>.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		protected Frame(global::FailureInfo role, global::StreamContext parent, object index) : 
				base(role, parent, index)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Frame"/>.
		/// </summary>
		/// <param name="info">The <see cref="global::System.Runtime.Serialization.SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="global::System.Runtime.Serialization.StreamingContext"/>.</param>
		protected Frame(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{

		}

		static Frame()
		{
			// Frame keys run from 5280001 to 5280006 in listing order, one per property. Each
			// number must stay equal to the literal in the matching getter, or the key and the
			// accessor diverge.
			OriginKey = new global::Key(5280001);
			OffsetKey = new global::Key(5280002);
			ScaleKey = new global::Key(5280003);
			SpacingKey = new global::Key(5280004);
			CaptionKey = new global::Key(5280005);
			VisibleKey = new global::Key(5280006);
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
			// The role-connected constructor ties the new frame to the given role, parent and
			// index. The copy from CloneEmpty stands alone instead.
			return new global::Rendering.Frame(role, parent, index);
		}

		/// <summary>
		/// Method to create a new instance of the entity as root.
		/// </summary>
		/// <returns>A new instance of the root entity.</returns>
		protected override global::ExceptionInfo CloneEmpty()
		{
			// The copy keeps this instance's class type rather than the default from the public
			// constructor.
			return new global::Rendering.Frame(this.GetClassType());
		}

		public global::CarrierHandle Origin
		{
			get
			{
				// If the role under this number is not a CarrierHandle, the cast throws
				// InvalidCastException.
				return (global::CarrierHandle)this.RoleManager.GetRole(5280001);
			}
		}

		public global::CarrierHandle Offset
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5280002);
			}
		}

		public global::CarrierHandle Scale
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5280003);
			}
		}

		public global::CarrierHandle Spacing
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(5280004);
			}
		}

		public global::FlagValue Caption
		{
			get
			{
				return (global::FlagValue)this.RoleManager.GetRole(5280005);
			}
		}

		/// <summary>
		/// Visible is read as a Flag role, while Caption is a FlagValue. A role of a different type
		/// stored here makes the cast fail.
		/// </summary>
		public global::Flag Visible
		{
			get
			{
				return (global::Flag)this.RoleManager.GetRole(5280006);
			}
		}

		#endregion
	}
}
