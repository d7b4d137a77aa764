/*
 * Defines an entity with one field, id 5490001, exposed as the static MaxSizeKey and read through
 * MaxSize from the base field collection. The constructors and factory overrides follow the same
 * pattern as the other EntityBase types here, with resource string 7 as the default entity name.
 */
namespace Configuration
{
    using Protect_System;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ConfigItem : EntityModel.EntityBase
    {
        public static readonly __nf6a90f306500c2d81f1eff46.Key MaxSizeKey = new __nf6a90f306500c2d81f1eff46.Key(5490001);

        public ConfigItem() : base(Protect_System.ResourceStrings.Get(7))
        {
        }

        protected ConfigItem(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Constructor used in serialisation. Not meant to be called externally. Delegates to base.
        /// </summary>
        protected ConfigItem(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected ConfigItem(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object o) : base(template, templateMode, o)
        {
        }

        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateFromTemplate(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object dataConfiguration)
        {
            return new ConfigItem(template, templateMode, dataConfiguration);
        }

        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateForEdit()
        {
            return new ConfigItem(base.GetEntityName());
        }

        /// <summary>
        /// The id is written out here rather than taken from MaxSizeKey, so both must change
        /// together; a field of another type under this id makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public __n38f88a30bb095f7239b4d327.ErrorCodeValue MaxSize()
        {
            return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.GetFields().GetField(5490001);
        }
    }
}
