namespace Fies.LicenceType
{
    using System;
    using System.Runtime.Serialization;

    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using KeyFields;
    using Schema;
    using TextFields;
    

    /// <summary>
    /// Licence type reference record bound to FIES.MO_LICENCE_TYPE. MoLicenceEntity links to it
    /// through MoLicenceType.
    /// </summary>
    [Serializable]
    public class MoLicenceTypeEntity : PersistentRecord
    {
        /// <summary>
        /// МО (Виды лицензий)/Идентификатор вида лицензии
        /// </summary>
        public static readonly FieldDescriptor MoLicenceTypeIDField = new FieldDescriptor("MoLicenceTypeID");
        /// <summary>
        /// МО (Виды лицензий)/Наименование вида лицензии
        /// </summary>
        public static readonly FieldDescriptor NameField = new FieldDescriptor("Name");
        /// <summary>
        /// МО (Виды лицензий)/Код вида лицензии
        /// </summary>
        public static readonly FieldDescriptor CodeField = new FieldDescriptor("Code");
        /// <summary>
        /// МО (Виды лицензий)/Виды медицинских услуг в рамках вида лицензии
        /// </summary>
        public static readonly FieldDescriptor LinkMoLicenceTypeMedicalServicesField = new FieldDescriptor("LinkMoLicenceTypeMedicalServices");


        public MoLicenceTypeEntity() : base("FIES.MO_LICENCE_TYPE")
        {
        }

        protected MoLicenceTypeEntity(string DataName) : base(DataName)
        {
        }

        protected MoLicenceTypeEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoLicenceTypeEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Always returns this type. A derived class must override this and CreateCopy or it gets
        /// base instances.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new MoLicenceTypeEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            return new MoLicenceTypeEntity(DataName);
        }


        /// <summary>
        /// МО (Виды лицензий)/Идентификатор вида лицензии
        /// </summary>
        public IdField MoLicenceTypeID 
        {
            get {return (IdField) Data["MoLicenceTypeID"];}
        }
        /// <summary>
        /// МО (Виды лицензий)/Наименование вида лицензии
        /// </summary>
        public FolderRef Name 
        {
            // Name and Code return their field objects and have no setters. Changes are made
            // through the returned object.
            get {return (FolderRef) Data["Name"];}
        }
        /// <summary>
        /// МО (Виды лицензий)/Код вида лицензии
        /// </summary>
        public FolderRef Code 
        {
            get {return (FolderRef) Data["Code"];}
        }
        /// <summary>
        /// МО (Виды лицензий)/Виды медицинских услуг в рамках вида лицензии
        /// </summary>
        public PlanValueSmoSet LinkMoLicenceTypeMedicalServices 
        {
            // Unlike the linked-record properties, this returns the field object rather than its
            // Value, and it has no setter. The key must match
            // LinkMoLicenceTypeMedicalServicesField, and a field of another type throws
            // InvalidCastException.
            get {return (PlanValueSmoSet) Data["LinkMoLicenceTypeMedicalServices"];}
        }
    }
}
