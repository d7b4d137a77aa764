/*
 * Defines an entity with three fields, ids 5010001 to 5010003, exposed as static keys and as
 * accessors over the base field collection: Status as an ErrorCodeValue, Priority as a
 * CarrierHandle and Parent as a Collection. Detail stores a ReportRecord as the value of its Tags
 * field, and its GetTags cast requires the stored value to be of this type.
 */
namespace Reports
{
    using Protect_System;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ReportRecord : EntityModel.EntityBase
    {
        public static readonly __nf6a90f306500c2d81f1eff46.Key StatusKey = new __nf6a90f306500c2d81f1eff46.Key(5010001);
        public static readonly __nf6a90f306500c2d81f1eff46.Key PriorityKey = new __nf6a90f306500c2d81f1eff46.Key(5010002);
        public static readonly __nf6a90f306500c2d81f1eff46.Key ParentKey = new __nf6a90f306500c2d81f1eff46.Key(5010003);

        /// <summary>
        /// The default entity name is resource string 13.
        /// </summary>
        public ReportRecord() : base(Protect_System.ResourceStrings.Get(13))
        {
        }

        protected ReportRecord(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Constructor used in serialisation. Not meant to be called externally. Delegates to base.
        /// </summary>
        protected ReportRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected ReportRecord(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object o) : base(template, templateMode, o)
        {
        }

        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateFromTemplate(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object dataConfiguration)
        {
            return new ReportRecord(template, templateMode, dataConfiguration);
        }

        /// <summary>
        /// Gives back a fresh ReportRecord carrying only the current entity name.
        /// </summary>
        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateForEdit()
        {
            return new ReportRecord(base.GetEntityName());
        }

        /// <summary>
        /// The literal ids in these accessors must match the static keys above; a field of another
        /// type under an id makes its cast throw InvalidCastException.
        /// </summary>
        public __n38f88a30bb095f7239b4d327.ErrorCodeValue Status()
        {
            return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.GetFields().GetField(5010001);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Priority()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(5010002);
        }

        public fa92b4e955494b1eaffa953a370bdcb2.Collection Parent()
        {
            return (fa92b4e955494b1eaffa953a370bdcb2.Collection)(object)base.GetFields().GetField(5010003);
        }
    }
}
