namespace Fies.Licence
{
    using System;
    using System.Runtime.Serialization;

    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using Fies.LicenceType;
    using Fies.Organizations;
    using KeyFields;
    using Schema;
    using TimeFields;

    
    /// <summary>
    /// Licence record bound to FIES.MO_LICENCE. It holds a validity period, a licence type and the
    /// Mo it belongs to.
    /// </summary>
    [Serializable]
    public class MoLicenceEntity : PersistentRecord
    {
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Идентификатор
        /// </summary>
        public static readonly FieldDescriptor MoLicenceIDField = new FieldDescriptor("MoLicenceID");
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Дата начала действия лицензии
        /// </summary>
        public static readonly FieldDescriptor DateFromField = new FieldDescriptor("DateFrom");
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Дата окончания действия лицензии
        /// </summary>
        public static readonly FieldDescriptor DateToField = new FieldDescriptor("DateTo");
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Вид лицензии
        /// </summary>
        public static readonly FieldDescriptor MoLicenceTypeField = new FieldDescriptor("MoLicenceType");
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Идентификатор МО
        /// </summary>
        public static readonly FieldDescriptor MoField = new FieldDescriptor("Mo");


        public MoLicenceEntity() : base("FIES.MO_LICENCE")
        {
        }

        /// <summary>
        /// The parameterless constructor fixes FIES.MO_LICENCE. This overload lets a derived type
        /// use another data name.
        /// </summary>
        protected MoLicenceEntity(string DataName) : base(DataName)
        {
        }

        protected MoLicenceEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoLicenceEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Always builds MoLicenceEntity. A derived type must override this and CreateCopy to get
        /// its own instances.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new MoLicenceEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new MoLicenceEntity(DataName);
        }


        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Идентификатор
        /// </summary>
        public IdField MoLicenceID 
        {
            get {return (IdField) Data["MoLicenceID"];}
        }
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Дата начала действия лицензии
        /// </summary>
        public DateTimeField DateFrom 
        {
            // DateFrom and DateTo are independent fields. Nothing here keeps DateFrom on or before
            // DateTo, so code comparing periods cannot rely on that order.
            get {return (DateTimeField) Data["DateFrom"];}
        }
        /// <summary>
        /// МО (Лицензия Лечебного учреждения)/Дата окончания действия лицензии
        /// </summary>
        public DateTimeField DateTo 
        {
            get {return (DateTimeField) Data["DateTo"];}
        }
        
        public MoLicenceTypeEntity MoLicenceType
        {
            get
            {
                // A null value reads back as null. A value of any other type throws
                // InvalidCastException.
                return (MoLicenceTypeEntity)Data["MoLicenceType"].Value;
            }
            set
            {
                Data["MoLicenceType"].Value = value;
            }
        }
        
        public AccountInfo Mo
        {
            get
            {
                // Uses the same "Mo" key and AccountInfo cast as MoLevelHistoryEntity.Mo.
                return (AccountInfo)Data["Mo"].Value;
            }
            set
            {
                Data["Mo"].Value = value;
            }
        }
    }
}
