namespace Fies.DepartmentAddress
{
    using System;
    using System.Runtime.Serialization;

    using App.Addresses;
    using App.Departments;
    using App.Records;
    using DataAccess;
    using DataObjects;
    using EntityFactories;
    using KeyFields;
    using Schema;


    /// <summary>
    /// Record bound to table FIES.MO_DEPARTMENT_ADDRESS. Each row pairs one department record with
    /// one address record.
    /// </summary>
    [Serializable]
    public class MoDepartmentAddressEntity : PersistentRecord
    {
        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор подразделения МО
        /// </summary>
        public static readonly FieldDescriptor MoDepartmentAddressIDField = new FieldDescriptor("MoDepartmentAddressID");
        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор подразделения
        /// </summary>
        public static readonly FieldDescriptor MoDepartmentField = new FieldDescriptor("MoDepartment");
        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор адреса
        /// </summary>
        public static readonly FieldDescriptor MoAddressField = new FieldDescriptor("MoAddress");


        public MoDepartmentAddressEntity() : base("FIES.MO_DEPARTMENT_ADDRESS")
        {
        }

        /// <summary>
        /// Lets a derived type reuse these fields under another data name.
        /// </summary>
        protected MoDepartmentAddressEntity(string DataName) : base(DataName)
        {
        }

        protected MoDepartmentAddressEntity(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoDepartmentAddressEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Always builds this exact type. A derived class that overrides neither this nor
        /// CreateCopy gets instances of this class instead of its own.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new MoDepartmentAddressEntity(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Passing DataName keeps the copy on the same data name, including one set by a
            // derived type.
            return new MoDepartmentAddressEntity(DataName);
        }


        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор подразделения МО
        /// </summary>
        public IdField MoDepartmentAddressID 
        {
            // This key must equal the name in MoDepartmentAddressIDField, or the lookup fails. The
            // field object itself is returned, so there is no setter.
            get {return (IdField) Data["MoDepartmentAddressID"];}
        }
        
        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор подразделения
        /// </summary>
        public MoDepartmentEntity MoDepartment
        {
            get
            {
                // A null value reads back as null. A value of another type throws
                // InvalidCastException.
                return (MoDepartmentEntity)Data["MoDepartment"].Value;
            }
            set
            {
                Data["MoDepartment"].Value = value;
            }
        }

        /// <summary>
        /// МО (Объект свзяи «Адрес для подразделения МО», версия 2)/Идентификатор адреса
        /// </summary>
        public MoAddressEntity MoAddress
        {
            get
            {
                return (MoAddressEntity)Data["MoAddress"].Value;
            }
            set
            {
                Data["MoAddress"].Value = value;
            }
        }
    }
}
