/*
 * Defines a serializable entity whose values live in slots of the base entity, each addressed by a
 * numeric id. A static constructor builds seven public keys once. Each getter reads the slot with
 * the matching id from the object returned by base.a999dd2b68424cc1af28acc7b64e67da() and casts it
 * through object to its declared type. Only the availability slot has a setter, and both of its
 * accessors make an extra call on the slot. The factory overrides return new Product instances, so
 * created copies keep this runtime type.
 */
namespace App.Catalog
{
[System.Serializable]
public class Product : EntityModel.EntityBase
{
#region Constructors

/// <summary>
/// The parameterless constructor hands the base the resource string at index 71. Each entity class
/// here passes a different index: Product 71, ContactAddress 65, Order 64 and Status 72.
/// </summary>
public Product() : base(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(71))
{
}

protected Product(string name) : base(name)
{
}

protected Product(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state) : base(info, context, state)
{
}

protected Product(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
{
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateWithState(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state)
{
  return new Product(info, context, state);
}

/// <summary>
/// The copy is built through the protected string constructor with whatever
/// base.b8205db11211458296e9ec228e124452() returns, not through the default constructor and its
/// index 71.
/// </summary>
protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateClone()
{
  return new Product(base.b8205db11211458296e9ec228e124452());
}

#endregion

#region Entity Type Code

/// <summary>
/// Runs once before the first use of Product and is the only place the readonly keys are assigned.
/// The getters pass the same ids as plain integers rather than reading these keys, so changing an
/// id here alone leaves a key and its accessor pointing at different slots.
/// </summary>
static Product()
{
  CodeKey = new __nf6a90f306500c2d81f1eff46.Key(7770001);
  BrandKey = new __nf6a90f306500c2d81f1eff46.Key(7770005);
  SupplierKey = new __nf6a90f306500c2d81f1eff46.Key(7770006);
  PriceKey = new __nf6a90f306500c2d81f1eff46.Key(7770007);
  WeightKey = new __nf6a90f306500c2d81f1eff46.Key(7770008);
  DimensionsKey = new __nf6a90f306500c2d81f1eff46.Key(7770009);
  AvailabilityKey = new __nf6a90f306500c2d81f1eff46.Key(7770002);
}

#endregion

#region Properties

/// <summary>
		/// ID: 7770001.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __n38f88a30bb095f7239b4d327.ErrorCodeValue GetCode()
		{
			// The cast through object compiles for any target type. If the slot holds some other
			// type, it throws InvalidCastException only at runtime.
			return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770001);
		}
		 
		/// <summary>
		/// ID: 7770005.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public dc476ae8e35643c3a1725c2e9f427f8e.Flag GetBrand()
		{
			return (dc476ae8e35643c3a1725c2e9f427f8e.Flag)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770005);
		}
		 
		/// <summary>
		/// ID: 7770006.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public dc476ae8e35643c3a1725c2e9f427f8e.Flag GetSupplier()
		{
			return (dc476ae8e35643c3a1725c2e9f427f8e.Flag)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770006);
		}
		 
		/// <summary>
		/// ID: 7770007.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public ef8bb6ec428c4628bba8c4e13018f4e5.FlagValue GetPrice()
		{
			return (ef8bb6ec428c4628bba8c4e13018f4e5.FlagValue)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770007);
		}
		 
		/// <summary>
		/// ID: 7770008.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __ned3c6a4287b51086b0c18f09.CodeField GetWeight()
		{
			return (__ned3c6a4287b51086b0c18f09.CodeField)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770008);
		}
		 
		/// <summary>
		/// ID: 7770009.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __ned3c6a4287b51086b0c18f09.CodeField GetDimensions()
		{
			return (__ned3c6a4287b51086b0c18f09.CodeField)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770009);
		}
		 
		/// <summary>
		/// ID: 7770002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public Sales.Receipt GetAvailability()
		{
			// Unlike the plain getters, this one calls ab0f0a1467d145568b83f83d6a783a8c() on the
			// slot and casts that result, so the slot object itself is not what comes back.
			return (Sales.Receipt)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770002).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 7770002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetAvailability(Sales.Receipt value)
		{
			// Writes by passing the value as object to the slot's __n772cfd0bdd8344d0ea17ec34
			// method, the same call ContactAddress uses to store its built address text.
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(7770002).__n772cfd0bdd8344d0ea17ec34((object)value);
		}

#endregion

#region Field Infos

public static readonly __nf6a90f306500c2d81f1eff46.Key CodeKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key BrandKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key SupplierKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key PriceKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key WeightKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key DimensionsKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key AvailabilityKey;

#endregion
}}
