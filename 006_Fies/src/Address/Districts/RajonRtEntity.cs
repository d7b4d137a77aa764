/*
 * A persistent record bound to the data name FIES.RAJONRT that exposes its identifier, name and
 * code as typed field objects, each read from the base record's field map by string key.
 */
namespace Address.Districts
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [Serializable]
    public class RajonRtEntity : App.Records.PersistentRecord
    {
        /// <summary>
        /// Each descriptor holds the same string that the matching accessor below uses as its
        /// field-map key, so renaming a field means changing both places.
        /// </summary>
        public static readonly Schema.FieldDescriptor DistrictIdKey = new Schema.FieldDescriptor("RajonrtID");
        public static readonly Schema.FieldDescriptor DistrictNameKey = new Schema.FieldDescriptor("Name");
        public static readonly Schema.FieldDescriptor DistrictCodeKey = new Schema.FieldDescriptor("Code");

        public RajonRtEntity() : base("FIES.RAJONRT")
        {
        }

        protected RajonRtEntity(string DataName) : base(DataName)
        {
        }

        protected RajonRtEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RajonRtEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// This is the factory hook for the base class. Returning this subclass means a record
        /// built from a definition, a context and a key comes back as RajonRtEntity rather than as
        /// the base type.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
        {
            return new RajonRtEntity(definition, context, key);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new RajonRtEntity(base.GetDataName());
        }

        [SpecialName]
        public KeyFields.IdField DistrictId()
        {
            return (KeyFields.IdField) base.GetFieldMap()["RajonrtID"];
        }

        [SpecialName]
        public TextFields.FolderRef DistrictName()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Name"];
        }

        [SpecialName]
        public TextFields.FolderRef DistrictCode()
        {
            return (TextFields.FolderRef) base.GetFieldMap()["Code"];
        }
    }
}
