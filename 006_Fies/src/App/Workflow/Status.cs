/*
 * Defines a small serializable entity with three read-only slots addressed by ids 7330001 to
 * 7330003. The static constructor builds the matching keys, and each getter reads its slot by the
 * same literal id and casts it through object. This class has no setters and no formatting logic.
 */
namespace App.Workflow
{
[System.Serializable]
public class Status : EntityModel.EntityBase
{
#region Constructors

/// <summary>
/// Hands the base the resource string at index 72, following the same pattern the other entity
/// types use with their own indices.
/// </summary>
public Status() : base(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(72))
{
}

protected Status(string name) : base(name)
{
}

protected Status(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state) : base(info, context, state)
{
}

protected Status(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
{
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateWithState(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state)
{
  return new Status(info, context, state);
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateClone()
{
  return new Status(base.b8205db11211458296e9ec228e124452());
}

#endregion

#region Entity Type Code

static Status()
{
  // This CodeKey uses id 7330001 and is a separate field from Product.CodeKey, which uses 7770001.
  // The shared name does not mean a shared slot.
  CodeKey = new __nf6a90f306500c2d81f1eff46.Key(7330001);
  LabelKey = new __nf6a90f306500c2d81f1eff46.Key(7330002);
  PriorityKey = new __nf6a90f306500c2d81f1eff46.Key(7330003);
}

#endregion

#region Properties

/// <summary>
		/// ID: 7330001.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __n38f88a30bb095f7239b4d327.ErrorCodeValue GetCode()
		{
			// Because of the cast through object, a slot of another type fails only at runtime,
			// with InvalidCastException.
			return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7330001);
		}
		 
		/// <summary>
		/// ID: 7330002.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetLabel()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7330002);
		}
		 
		/// <summary>
		/// ID: 7330003.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetPriority()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7330003);
		}

#endregion

#region Field Infos

public static readonly __nf6a90f306500c2d81f1eff46.Key CodeKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key LabelKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key PriorityKey;

#endregion
}}
