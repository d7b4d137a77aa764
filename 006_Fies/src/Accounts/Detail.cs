/*
 * Defines an entity whose fields carry ids from 30010001 to 30010016, each given once as a static
 * Key and again as a literal in the typed accessor that reads it from the base class's field
 * collection. Most accessors hand back the field object itself, while GetTags and SetTags read and
 * write the field's value as a ReportRecord. The overrides build new instances, seed defaults when
 * an entity is created and write a documentation entry.
 */
namespace Accounts
{
    using Protect_System;
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class Detail : EntityModel.EntityBase
    {
        /// <summary>
        /// The accessors below use these numbers as literals rather than reading the Key fields, so
        /// a changed number must be changed in both places or the key and its accessor will address
        /// different fields.
        /// </summary>
        public static readonly __nf6a90f306500c2d81f1eff46.Key NameKey = new __nf6a90f306500c2d81f1eff46.Key(30010001);
        public static readonly __nf6a90f306500c2d81f1eff46.Key OwnerKey = new __nf6a90f306500c2d81f1eff46.Key(30010002);
        public static readonly __nf6a90f306500c2d81f1eff46.Key EmailKey = new __nf6a90f306500c2d81f1eff46.Key(30010003);
        public static readonly __nf6a90f306500c2d81f1eff46.Key CreatedOnKey = new __nf6a90f306500c2d81f1eff46.Key(30010004);
        public static readonly __nf6a90f306500c2d81f1eff46.Key UpdatedOnKey = new __nf6a90f306500c2d81f1eff46.Key(30010005);
        public static readonly __nf6a90f306500c2d81f1eff46.Key PhoneKey = new __nf6a90f306500c2d81f1eff46.Key(30010006);
        public static readonly __nf6a90f306500c2d81f1eff46.Key AddressKey = new __nf6a90f306500c2d81f1eff46.Key(30010007);
        public static readonly __nf6a90f306500c2d81f1eff46.Key NotesKey = new __nf6a90f306500c2d81f1eff46.Key(30010008);
        public static readonly __nf6a90f306500c2d81f1eff46.Key IsActiveKey = new __nf6a90f306500c2d81f1eff46.Key(30010014);
        public static readonly __nf6a90f306500c2d81f1eff46.Key CodeKey = new __nf6a90f306500c2d81f1eff46.Key(30010015);
        public static readonly __nf6a90f306500c2d81f1eff46.Key TagsKey = new __nf6a90f306500c2d81f1eff46.Key(30010016);

        /// <summary>
        /// The entity name comes from resource string 9; CreateForEdit uses the protected string
        /// constructor to keep an existing name instead.
        /// </summary>
        public Detail() : base(Protect_System.ResourceStrings.Get(9))
        {
        }

        protected Detail(string entityName) : base(entityName)
        {
        }

        /// <summary>
        /// Constructor used in serialisation. Not meant to be called externally. Delegates to base.
        /// </summary>
        protected Detail(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected Detail(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object o) : base(template, templateMode, o)
        {
        }

        /// <summary>
        /// Uses the template constructor so the new object is a Detail with these accessors; the
        /// three arguments go to the base unchanged.
        /// </summary>
        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateFromTemplate(__nc005f0f9c2c8da506e1e057b.FailureInfo template, c68c164d05f04d9dbbbec0976eb605c2.StreamContext templateMode, object dataConfiguration)
        {
            return new Detail(template, templateMode, dataConfiguration);
        }

        /// <summary>
        /// Only the entity name is carried over; this method copies no field values.
        /// </summary>
        protected override __n2dff95eb960a9026b2e721b0.ExceptionInfo CreateForEdit()
        {
            return new Detail(base.GetEntityName());
        }

        /// <summary>
        /// Each accessor casts through object, so a field of another type under its id throws
        /// InvalidCastException rather than returning a wrong type.
        /// </summary>
        public __n38f88a30bb095f7239b4d327.ErrorCodeValue Name()
        {
            return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.GetFields().GetField(30010001);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Owner()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(30010002);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Email()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(30010003);
        }

        public dc476ae8e35643c3a1725c2e9f427f8e.Flag CreatedOn()
        {
            return (dc476ae8e35643c3a1725c2e9f427f8e.Flag)(object)base.GetFields().GetField(30010004);
        }

        public dc476ae8e35643c3a1725c2e9f427f8e.Flag UpdatedOn()
        {
            return (dc476ae8e35643c3a1725c2e9f427f8e.Flag)(object)base.GetFields().GetField(30010005);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Phone()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(30010006);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Address()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(30010007);
        }

        public __nc87ee3f5858da1e164e681bb.CarrierHandle Notes()
        {
            return (__nc87ee3f5858da1e164e681bb.CarrierHandle)(object)base.GetFields().GetField(30010008);
        }

        public __n44b981811ae874286a42b1a8.Border IsActive()
        {
            return (__n44b981811ae874286a42b1a8.Border)(object)base.GetFields().GetField(30010014);
        }

        public __n38f88a30bb095f7239b4d327.ErrorCodeValue Code()
        {
            return (__n38f88a30bb095f7239b4d327.ErrorCodeValue)(object)base.GetFields().GetField(30010015);
        }

        /// <summary>
        /// Unlike the accessors above, this unwraps the field with GetValue and casts the stored
        /// value, so anything other than a ReportRecord throws here.
        /// </summary>
        public Reports.ReportRecord GetTags()
        {
            return (Reports.ReportRecord)(object)base.GetFields().GetField(30010016).GetValue();
        }

        /// <summary>
        /// The value is passed as object, so this method does no type check of its own; GetTags
        /// casts it back to ReportRecord.
        /// </summary>
        public void SetTags(Reports.ReportRecord value)
        {
            base.GetFields().GetField(30010016).SetValue((object)value);
        }

        protected override void OnCreated()
        {
            // Base setup runs first, so the two defaults below are applied after anything the base
            // sets on those fields.
            base.OnCreated();
            // Only the .Date part of the clock's reading is stored; UpdatedOn gets no value here.
            this.CreatedOn().SetValue(eb69f111441b43bab0287f6a65dd0c00.Clock.Now().Date);
            this.IsActive().SetValue(true);
        }

        protected override __nd9207f1afd8441ec26ce4777.StateValue Calculate()
        {
            __nd9207f1afd8441ec26ce4777.StateValue result = base.Calculate();
            return result;
        }

        public override void Document(__n69706c4d9f396a73bc813f82.ElementWriter w, __n2dff95eb960a9026b2e721b0.ExceptionInfo dataConnection, string documentedEntity, __na2a7668729ee6fdf6ba3ab68.WriteOptions documentMode)
        {
            // Writes one entry whose attribute holder wraps this entity's name, formatted by
            // NameFormatter for documentedEntity in qualified form, together with resource strings
            // 10 and 11.
            w.WriteEntry((cb59933e7705453cae225126df328adb.IAttributeHolder)d52f8a961f1a4e35b6bf4ac439164d41.AttributeFactory.Create(__n2dff95eb960a9026b2e721b0.ExceptionInfo.Default, dc3bc119b77e42f0b1cde8dbaea63381.NameFormatter.Format((object)this, false, (object)null, documentedEntity), __na1a00c61d62d87026cc6e76a.NameFormat.Qualified), Protect_System.ResourceStrings.Get(10), Protect_System.ResourceStrings.Get(11));
        }
    }
}
