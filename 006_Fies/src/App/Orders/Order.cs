/*
 * Defines a serializable order entity with seven slots, addressed by numeric ids that are also
 * kept in static keys. Header, footer and timestamp are read-only, and their getters cast the slot
 * object itself. Amount, customer, items and discount each have a getter and a setter. The getter
 * casts the result of ab0f0a1467d145568b83f83d6a783a8c() on the slot, and the setter passes the
 * new value to the slot's __n772cfd0bdd8344d0ea17ec34 method. The factory overrides return new
 * Order instances.
 */
namespace App.Orders
{
[System.Serializable]
public class Order : EntityModel.EntityBase
{
#region Constructors

public Order() : base(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(64))
{
}

protected Order(string name) : base(name)
{
}

protected Order(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state) : base(info, context, state)
{
}

protected Order(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
{
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateWithState(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state)
{
  return new Order(info, context, state);
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateClone()
{
  return new Order(base.b8205db11211458296e9ec228e124452());
}

#endregion

#region Entity Type Code

/// <summary>
/// Ids run from 5370001 to 5370007 but are assigned out of numeric order. Each equals the literal
/// its accessor passes; AmountKey, GetAmount and SetAmount all use 5370007. Nothing in the code
/// ties a key to its literal, so a change has to be made in both places.
/// </summary>
static Order()
{
  HeaderKey = new __nf6a90f306500c2d81f1eff46.Key(5370001);
  FooterKey = new __nf6a90f306500c2d81f1eff46.Key(5370004);
  TimestampKey = new __nf6a90f306500c2d81f1eff46.Key(5370006);
  AmountKey = new __nf6a90f306500c2d81f1eff46.Key(5370007);
  CustomerKey = new __nf6a90f306500c2d81f1eff46.Key(5370002);
  ItemsKey = new __nf6a90f306500c2d81f1eff46.Key(5370003);
  DiscountKey = new __nf6a90f306500c2d81f1eff46.Key(5370005);
}

#endregion

#region Properties

/// <summary>
		/// ID: 5370001.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetHeader()
		{
			// Header, footer and timestamp slots are returned as they are after the cast, and this
			// class has no setters for them.
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370001);
		}
		 
		/// <summary>
		/// ID: 5370004.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nbed7aa647b69349551eb0502.Picture GetFooter()
		{
			return (__nbed7aa647b69349551eb0502.Picture)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370004);
		}
		 
		/// <summary>
		/// ID: 5370006.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public ef8bb6ec428c4628bba8c4e13018f4e5.FlagValue GetTimestamp()
		{
			return (ef8bb6ec428c4628bba8c4e13018f4e5.FlagValue)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370006);
		}
		 
		/// <summary>
		/// ID: 5370007, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public s.a601be03518b407782d85bedf8b01f4f GetAmount()
		{
			// Amount reads through ab0f0a1467d145568b83f83d6a783a8c() before casting, so the
			// returned value is what that call yields, not the slot object.
			return (s.a601be03518b407782d85bedf8b01f4f)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370007).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5370007, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetAmount(s.a601be03518b407782d85bedf8b01f4f value)
		{
			// The value is passed as object, so the compiler checks only the parameter type here.
			// What the slot accepts is decided inside __n772cfd0bdd8344d0ea17ec34.
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370007).__n772cfd0bdd8344d0ea17ec34((object)value);
		}
		 
		/// <summary>
		/// ID: 5370002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public App.Layout.LayoutNode GetCustomer()
		{
			return (App.Layout.LayoutNode)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370002).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5370002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetCustomer(App.Layout.LayoutNode value)
		{
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370002).__n772cfd0bdd8344d0ea17ec34((object)value);
		}
		 
		/// <summary>
		/// ID: 5370003, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public Profiles2.ProfileFault GetItems()
		{
			// Items and discount follow the same read-through and write-through pattern as amount
			// and customer, each under its own id.
			return (Profiles2.ProfileFault)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370003).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5370003, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetItems(Profiles2.ProfileFault value)
		{
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370003).__n772cfd0bdd8344d0ea17ec34((object)value);
		}
		 
		/// <summary>
		/// ID: 5370005, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public k.c64082217ce944a583e9943d00418e7a GetDiscount()
		{
			return (k.c64082217ce944a583e9943d00418e7a)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370005).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5370005, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetDiscount(k.c64082217ce944a583e9943d00418e7a value)
		{
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5370005).__n772cfd0bdd8344d0ea17ec34((object)value);
		}

#endregion

#region Field Infos

/// <summary>
/// These public readonly keys let other code refer to the slots without repeating the ids; only the
/// static constructor assigns them.
/// </summary>
public static readonly __nf6a90f306500c2d81f1eff46.Key HeaderKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key FooterKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key TimestampKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key AmountKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key CustomerKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key ItemsKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key DiscountKey;

#endregion
}}
