/*
 * A record for the data name FIES.REGION. Its scalar fields (identifier, name, code, Okato and
 * type) are returned as field objects. Country is a reference: its getter returns the stored
 * entity, and its setter writes through the field's SetValue. Every accessor fetches from the base
 * field map on each call, and this class keeps no instance state of its own.
 */
namespace Address.Regions
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class Region : App.Records.PersistentRecord
    {
        public static readonly Schema.FieldDescriptor RegionIdKey = new Schema.FieldDescriptor("RegionID");
        public static readonly Schema.FieldDescriptor RegionNameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor RegionCodeKey = new Schema.FieldDescriptor("Code");
        public static readonly Schema.FieldDescriptor RegionOkatoKey = new Schema.FieldDescriptor("Okato");
        public static readonly Schema.FieldDescriptor RegionTypeKey = new Schema.FieldDescriptor("RegionType");
        public static readonly Schema.FieldDescriptor RegionCountryKey = new Schema.FieldDescriptor("Country");

        public Region() : base("FIES.REGION")
        {
        }

        protected Region(string DataName) : base(DataName)
        {
        }

        protected Region(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected Region(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
        {
            return new Region(definition, context, key);
        }

        /// <summary>
        /// This uses GetDataName rather than the parameterless constructor, so an empty record made
        /// from an instance with a non-default data name keeps that name.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new Region(base.GetDataName());
        }

        [SpecialName]
        public KeyFields.IdField RegionId()
        {
            return (KeyFields.IdField) base.GetFieldMap()["RegionID"];
        }

        [SpecialName]
        public TextFields.FolderRef RegionName()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Name"];
        }

        [SpecialName]
        public TextFields.FolderRef RegionCode()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Code"];
        }

        [SpecialName]
        public TextFields.FolderRef RegionOkato()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Okato"];
        }

        [SpecialName]
        public TextFields.FolderRef RegionType()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["RegionType"];
        }

        /// <summary>
        /// Unlike the text accessors, this reads the field's Value and casts it to the country
        /// entity. A null Value passes through the cast as null, and a Value of any other type
        /// throws InvalidCastException.
        /// </summary>
        [SpecialName]
        public Fies.Country.CountryEntity RegionCountry()
        {
            return (Fies.Country.CountryEntity) base.GetFieldMap()["Country"].Value;
        }

        /// <summary>
        /// This writes through the existing field object rather than replacing it, so the field map
        /// keeps the same entry under the Country key.
        /// </summary>
        [SpecialName]
        public void SetRegionCountry(Fies.Country.CountryEntity value)
        {
            base.GetFieldMap()["Country"].SetValue(value);
        }
    }
}
