using System;

namespace Layout
{
	/// <summary>
	/// Entity with an opacity code, transform values, a source picture and a hidden flag.
	/// </summary>
	[global::System.Serializable]
	public partial class Layer : global::EntityModel.EntityBase
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of <see cref="Layer"/>.
		/// </summary>
		public Layer() : 
				base(global::Protect_System.ResourceStrings.Get(35))
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Layer"/>.
		/// </summary>
		/// <param name="classType">The specific classtype to be used for the entity.</param>
		protected Layer(string classType) : 
				base(classType)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Layer"/>.
		/// </summary>
		/// <param name="role">The role to be used for the entity.</param>
		/// <param name="parent">The parent to be used for the entity.</param>
		/// <param name="index">The index to be used for the entity.</param>
		protected Layer(global::FailureInfo role, global::StreamContext parent, object index) : 
				base(role, parent, index)
		{

		}

		/// <summary>
		/// Initializes a new instance of <see cref="Layer"/>.
		/// </summary>
		/// <param name="info">The <see cref="global::System.Runtime.Serialization.SerializationInfo"/>.</param>
		/// <param name="context">The <see cref="global::System.Runtime.Serialization.StreamingContext"/>.</param>
		protected Layer(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
				base(info, context)
		{

		}

		static Layer()
		{
			// Layer keys run from 6950001 to 6950007, one per property in listing order. Each
			// number must stay equal to the literal in the matching getter.
			OpacityKey = new global::Key(6950001);
			RotationKey = new global::Key(6950002);
			StretchKey = new global::Key(6950003);
			SkewKey = new global::Key(6950004);
			BlurKey = new global::Key(6950005);
			SourceKey = new global::Key(6950006);
			HiddenKey = new global::Key(6950007);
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
			// The instance is built through the role-connected constructor, so it belongs to the
			// given role, parent and index.
			return new global::Layout.Layer(role, parent, index);
		}

		/// <summary>
		/// Method to create a new instance of the entity as root.
		/// </summary>
		/// <returns>A new instance of the root entity.</returns>
		protected override global::ExceptionInfo CloneEmpty()
		{
			// The copy keeps this instance's class type rather than the default one from the
			// public constructor.
			return new global::Layout.Layer(this.GetClassType());
		}

		/// <summary>
		/// Opacity is read as an ErrorCodeValue, while the transform values below are CarrierHandle
		/// roles. The cast throws InvalidCastException if the stored role has another type.
		/// </summary>
		public global::ErrorCodeValue Opacity
		{
			get
			{
				return (global::ErrorCodeValue)this.RoleManager.GetRole(6950001);
			}
		}

		public global::CarrierHandle Rotation
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(6950002);
			}
		}

		public global::CarrierHandle Stretch
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(6950003);
			}
		}

		public global::CarrierHandle Skew
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(6950004);
			}
		}

		public global::CarrierHandle Blur
		{
			get
			{
				return (global::CarrierHandle)this.RoleManager.GetRole(6950005);
			}
		}

		/// <summary>
		/// Source and Hidden use their own role types. Only the numbers in their getters tie them
		/// to SourceKey and HiddenKey.
		/// </summary>
		public global::Picture Source
		{
			get
			{
				return (global::Picture)this.RoleManager.GetRole(6950006);
			}
		}

		public global::Flag Hidden
		{
			get
			{
				return (global::Flag)this.RoleManager.GetRole(6950007);
			}
		}

		#endregion
	}
}
