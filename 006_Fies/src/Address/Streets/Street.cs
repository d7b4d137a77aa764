/*
 * A record for the data name FIES.STREET. It combines plain field accessors (identifier, name,
 * code, Okato, type and ZIP code) with three references: a city, a district and a user stored
 * under the CreatorUser key. Plain accessors return the field objects from the base field map.
 * Reference getters unwrap the field's Value and cast it, and each setter pushes the entity into
 * that same field through SetValue. CreateInstance and CreateEmpty let the base class produce new
 * Street instances through the protected constructors.
 */
namespace Address.Streets
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class Street : App.Records.PersistentRecord
    {
        public static readonly Schema.FieldDescriptor StreetIdKey = new Schema.FieldDescriptor("StreetID");
        public static readonly Schema.FieldDescriptor StreetNameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor StreetCodeKey = new Schema.FieldDescriptor("Code");
        public static readonly Schema.FieldDescriptor StreetOkatoKey = new Schema.FieldDescriptor("Okato");
        public static readonly Schema.FieldDescriptor StreetTypeKey = new Schema.FieldDescriptor("StreetType");
        /// <summary>
        /// The StreetZipCode accessor looks up this same ZIPCode string literally, so the two must
        /// change together.
        /// </summary>
        public static readonly Schema.FieldDescriptor StreetZipCodeKey = new Schema.FieldDescriptor("ZIPCode");
        public static readonly Schema.FieldDescriptor StreetCityKey = new Schema.FieldDescriptor("City");
        public static readonly Schema.FieldDescriptor StreetDistrictKey = new Schema.FieldDescriptor("District");
        public static readonly Schema.FieldDescriptor StreetCreatorUserKey = new Schema.FieldDescriptor("CreatorUser");

        public Street() : base("FIES.STREET")
        {
        }

        protected Street(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// CreateInstance uses this constructor. It passes an object definition, a data context and
        /// a primary key value unchanged to the base.
        /// </summary>
        protected Street(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// This deserialization constructor only forwards info and context to the base, since the
        /// class has no instance fields to restore.
        /// </summary>
        protected Street(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
        {
            return new Street(definition, context, key);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new Street(base.GetDataName());
        }

        [SpecialName]
        public KeyFields.IdField StreetId()
        {
            return (KeyFields.IdField) base.GetFieldMap()["StreetID"];
        }

        [SpecialName]
        public TextFields.FolderRef StreetName()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Name"];
        }

        [SpecialName]
        public TextFields.FolderRef StreetCode()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Code"];
        }

        [SpecialName]
        public TextFields.FolderRef StreetOkato()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Okato"];
        }

        [SpecialName]
        public TextFields.FolderRef StreetType()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["StreetType"];
        }

        [SpecialName]
        public TextFields.FolderRef StreetZipCode()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["ZIPCode"];
        }

        [SpecialName]
        public CityModel.CityEntity StreetCity()
        {
            return (CityModel.CityEntity) base.GetFieldMap()["City"].Value;
        }

        [SpecialName]
        public void SetStreetCity(CityModel.CityEntity value)
        {
            base.GetFieldMap()["City"].SetValue(value);
        }

        [SpecialName]
        public Fies.District.DistrictEntity StreetDistrict()
        {
            return (Fies.District.DistrictEntity) base.GetFieldMap()["District"].Value;
        }

        [SpecialName]
        public void SetStreetDistrict(Fies.District.DistrictEntity value)
        {
            base.GetFieldMap()["District"].SetValue(value);
        }

        /// <summary>
        /// The getter returns null when the stored Value is null, because a reference cast lets
        /// null through. Any other value that is not a Users2 throws InvalidCastException.
        /// </summary>
        [SpecialName]
        public App.Users.Users2 StreetCreatorUser()
        {
            return (App.Users.Users2) base.GetFieldMap()["CreatorUser"].Value;
        }

        /// <summary>
        /// This replaces the reference held in the CreatorUser field. The record's field map is the
        /// only place this class stores the link.
        /// </summary>
        [SpecialName]
        public void SetStreetCreatorUser(App.Users.Users2 value)
        {
            base.GetFieldMap()["CreatorUser"].SetValue(value);
        }
    }
}
