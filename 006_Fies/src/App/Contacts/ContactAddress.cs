/*
 * Defines a serializable address entity that reads its own text slots and also builds a one-line
 * display text from them and from two linked entities. Keys for nine slots are built once in the
 * static constructor. The getters read slots by the same ids, and the location and contact links
 * also have setters. WriteFormatted is the only logic here: for the formatted key it joins name,
 * location, contact and street parts in a StringBuilder, stores the result in the given field, and
 * then lets the base run.
 */
namespace App.Contacts
{
[System.Serializable]
public class ContactAddress : EntityModel.EntityBase
{
#region Constructors

public ContactAddress() : base(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(65))
{
}

protected ContactAddress(string name) : base(name)
{
}

protected ContactAddress(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state) : base(info, context, state)
{
}

protected ContactAddress(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
{
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateWithState(__nc005f0f9c2c8da506e1e057b.FailureInfo info, c68c164d05f04d9dbbbec0976eb605c2.StreamContext context, object state)
{
  return new ContactAddress(info, context, state);
}

protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateClone()
{
  return new ContactAddress(base.b8205db11211458296e9ec228e124452());
}

#endregion

#region Entity Type Code

static ContactAddress()
{
  SalutationKey = new __nf6a90f306500c2d81f1eff46.Key(5260001);
  StreetKey = new __nf6a90f306500c2d81f1eff46.Key(5260004);
  SuburbKey = new __nf6a90f306500c2d81f1eff46.Key(5260005);
  PostcodeKey = new __nf6a90f306500c2d81f1eff46.Key(5260006);
  NameKey = new __nf6a90f306500c2d81f1eff46.Key(5260008);
  NotesKey = new __nf6a90f306500c2d81f1eff46.Key(5260009);
  LocationKey = new __nf6a90f306500c2d81f1eff46.Key(5260002);
  ContactKey = new __nf6a90f306500c2d81f1eff46.Key(5260003);
  // FormattedKey has no getter in this class; its slot is written only through WriteFormatted.
  FormattedKey = new __nf6a90f306500c2d81f1eff46.Key(5260007);
}

#endregion

#region Properties

/// <summary>
		/// ID: 5260001.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __n38f88a30bb095f7239b4d327.ErrorCodeValue GetSalutation()
		{
			return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260001);
		}
		 
		/// <summary>
		/// ID: 5260004.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetStreet()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260004);
		}
		 
		/// <summary>
		/// ID: 5260005.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetSuburb()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260005);
		}
		 
		/// <summary>
		/// ID: 5260006.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetPostcode()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260006);
		}
		 
		/// <summary>
		/// ID: 5260008.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetName()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260008);
		}
		 
		/// <summary>
		/// ID: 5260009.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public __nc87ee3f5858da1e164e681bb.CarrierHandle GetNotes()
		{
			return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260009);
		}
		 
		/// <summary>
		/// ID: 5260002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public Inventory2.Item GetLocation()
		{
			// Location and contact read through ab0f0a1467d145568b83f83d6a783a8c() before the
			// cast. WriteFormatted reads several of their members, so a null link changes which
			// parts appear in the text.
			return (Inventory2.Item)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260002).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5260002, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetLocation(Inventory2.Item value)
		{
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260002).__n772cfd0bdd8344d0ea17ec34((object)value);
		}
		 
		/// <summary>
		/// ID: 5260003, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public Catalog.Items.ItemRecord GetContact()
		{
			return (Catalog.Items.ItemRecord)(object)base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260003).ab0f0a1467d145568b83f83d6a783a8c();
		}
		 
		/// <summary>
		/// ID: 5260003, Type: Entity.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetContact(Catalog.Items.ItemRecord value)
		{
			base.a999dd2b68424cc1af28acc7b64e67da().__ne01394307a8283665efa2280(5260003).__n772cfd0bdd8344d0ea17ec34((object)value);
		}

#endregion

#region BALErrors


#endregion

#region Methods

/// <summary>
/// Only FormattedKey gets custom handling here. base.WriteFormatted is still called afterwards for
/// every key, so for FormattedKey the base runs after the built text has already been stored in
/// field.
/// </summary>
protected override void WriteFormatted(__n5fb1a9bb124b214718a0f8e7.bee78f9421ca46be98869d6f4b8f5ba6 field, __nf6a90f306500c2d81f1eff46.Key key)
{
  if (key == FormattedKey)
  {
    System.Text.StringBuilder builder = new System.Text.StringBuilder();
    // The leading part comes from the first non-empty source among the address's own name, the
    // contact's Tags() text and the location's Dimension() text. Only one of the three is used,
    // and it is followed by the index-66 string.
    if (!string.IsNullOrEmpty(GetName().__n678affe6658f3303bb672fad()))
    {
        builder.Append(GetName().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }
    else if((object)GetContact() != null && !string.IsNullOrEmpty(GetContact().Tags().__n678affe6658f3303bb672fad()))
    {
        // The (object) casts make these null checks compare references, so an overloaded == on the
        // linked types cannot change them.
        builder.Append(GetContact().Tags().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }
    else if((object)GetLocation() !=null && !string.IsNullOrEmpty(GetLocation().Dimension().__n678affe6658f3303bb672fad()))
    {
        builder.Append(GetLocation().Dimension().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }

    // With a location present, its PrimaryOrder() and Weight() parts are optional. Label() is
    // appended without an emptiness check, so a non-null location always adds at least the
    // index-66 string.
    if ((object)GetLocation() != null)
    {
        if ((object)GetLocation().PrimaryOrder() != null && !string.IsNullOrEmpty(GetLocation().PrimaryOrder().zc().__n678affe6658f3303bb672fad()))
        {
            builder.Append(GetLocation().PrimaryOrder().zc().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
        }

        if (!string.IsNullOrEmpty(GetLocation().Weight().__n678affe6658f3303bb672fad()))
        {
            // Weight is followed by the index-67 string rather than 66, and the Label text comes
            // straight after it.
            builder.Append(GetLocation().Weight().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(67));
        }

        builder.Append(GetLocation().Label().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }

    // Contact details appear only when Title() is non-empty. Category(), if present, is written
    // before the title with the index-67 string after it, and a category without a title is
    // dropped.
    if((object)GetContact() != null && !string.IsNullOrEmpty(GetContact().Title().__n678affe6658f3303bb672fad()))
    {
      if (!string.IsNullOrEmpty(GetContact().Category().__n678affe6658f3303bb672fad()))
        {
            builder.Append(GetContact().Category().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(67));
        }
        builder.Append(GetContact().Title().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }

    if (!string.IsNullOrEmpty(GetStreet().__n678affe6658f3303bb672fad()))
    {
      // Street, suburb and postcode each get their own prefix string, from indices 68, 69 and 70,
      // and each is skipped when empty.
      builder.Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(68)).Append(GetStreet().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }

    if (!string.IsNullOrEmpty(GetSuburb().__n678affe6658f3303bb672fad()))
    {
      builder.Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(69)).Append(GetSuburb().__n678affe6658f3303bb672fad()).Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(66));
    }

    if (!string.IsNullOrEmpty(GetPostcode().__n678affe6658f3303bb672fad()))
    {
      // The postcode gets no trailing index-66 string. When it is present it ends the text; when
      // it is absent, the text ends with whatever string the last written part appended.
      builder.Append(Protect_System.ResourceStrings.cc88283852d74cee99ba92d2605c044a(70)).Append(GetPostcode().__n678affe6658f3303bb672fad());
    }

    // Stores the text through the same __n772cfd0bdd8344d0ea17ec34 call the setters use. Example:
    // with Name "A", no location or contact, Street "S", an empty Suburb and Postcode "P", the
    // text is "A", r66, r68, "S", r66, r70, "P" in that order, where rN is the resource string at
    // index N.
    field.__n772cfd0bdd8344d0ea17ec34((object) builder.ToString());
  }

  base.WriteFormatted(field, key);
}
#endregion

#region Field Infos

public static readonly __nf6a90f306500c2d81f1eff46.Key SalutationKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key StreetKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key SuburbKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key PostcodeKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key NameKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key NotesKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key LocationKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key ContactKey;

public static readonly __nf6a90f306500c2d81f1eff46.Key FormattedKey;

#endregion
}}
