/*
 * Defines an entity with six fields, ids 5000001 to 5000014, each exposed as a static Key and as a
 * typed accessor over the base class's field collection. Id returns an ErrorCodeValue, Version
 * through Weight return CarrierHandle objects and Comments returns a Collection. The OnCreated,
 * Calculate and Evaluate overrides each call the base and add nothing, so behaviour on creation,
 * calculation and evaluation is whatever EntityBase provides.
 */
namespace Records
{
    using Protect_System;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class EntityRecord : EntityModel.EntityBase
    {
        /// <summary>
        /// The accessors repeat these numbers as literals, so a key and its accessor must be kept
        /// in step by hand.
        /// </summary>
        public static readonly __nf6a90f306500c2d81f1eff46.Key IdKey = new __nf6a90f306500c2d81f1eff46.Key(5000001);
        public static readonly __nf6a90f306500c2d81f1eff46.Key VersionKey = new __nf6a90f306500c2d81f1eff46.Key(5000002);
        public static readonly __nf6a90f306500c2d81f1eff46.Key ScoreKey = new __nf6a90f306500c2d81f1eff46.Key(5000003);
        public static readonly __nf6a90f306500c2d81f1eff46.Key RankKey = new __nf6a90f306500c2d81f1eff46.Key(5000004);
        public static readonly __nf6a90f306500c2d81f1eff46.Key WeightKey = new __nf6a90f306500c2d81f1eff46.Key(5000007);
        public static readonly __nf6a90f306500c2d81f1eff46.Key CommentsKey = new __nf6a90f306500c2d81f1eff46.Key(5000014);

        /// <summary>
        /// The default entity name is resource string 14; the protected string constructor used by
        /// CreateForEdit keeps an existing name instead.
        /// </summary>
        public EntityRecord() : base(Protect_System.ResourceStrings.Get(14))
        {
        }

        protected EntityRecord(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Constructor used in serialisation. Not meant to be called externally. Delegates to base.
        /// </summary>
        protected EntityRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected EntityRecord(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object o) : base(template, templateMode, o)
        {
        }

        /// <summary>
        /// Returning an instance from the protected template constructor gives the new object this
        /// class's accessors; the three arguments go to the base unchanged.
        /// </summary>
        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateFromTemplate(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object dataConfiguration)
        {
            return new EntityRecord(template, templateMode, dataConfiguration);
        }

        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateForEdit()
        {
            return new EntityRecord(base.GetEntityName());
        }

        /// <summary>
        /// Casting through object means a field of another type under id 5000001 throws
        /// InvalidCastException here; the same holds for each accessor below with its own id.
        /// </summary>
        public __n38f88a30bb095f7239b4d327.ErrorCodeValue Id()
        {
            return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.GetFields().GetField(5000001);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Version()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(5000002);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Score()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(5000003);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Rank()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(5000004);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Weight()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(5000007);
        }

        /// <summary>
        /// Comments is the only field here typed as a Collection.
        /// </summary>
        public fa92b4e955494b1eaffa953a370bdcb2.Collection Comments()
        {
            return (fa92b4e955494b1eaffa953a370bdcb2.Collection)(object)base.GetFields().GetField(5000014);
        }

        protected override void OnCreated()
        {
            base.OnCreated();
        }

        protected override __nd9207f1afd8441ec26ce4777.StateValue Calculate()
        {
            __nd9207f1afd8441ec26ce4777.StateValue result = base.Calculate();
            return result;
        }

        /// <summary>
        /// Returns the base evaluation result unchanged; the context goes to the base as given.
        /// </summary>
        public override f39e894a5ebb4cc6bb9ff542a4e89c9b.EvaluationResult Evaluate(__n89f1b015eb5295c7b2afc827.EvaluationContext context)
        {
            f39e894a5ebb4cc6bb9ff542a4e89c9b.EvaluationResult result = base.Evaluate(context);
            return result;
        }
    }
}
