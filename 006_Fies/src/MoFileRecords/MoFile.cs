/*
 * Maps a serializable persistent record onto the data object named "CALDANIX.MO_FILE" and exposes
 * its "Mo" and "Users" fields as typed properties, which read and write the values held in the
 * base record's field collection.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Cryptography;

namespace MoFileRecords
{
    /// <summary>
    /// 實體類別MO_FILE。
    /// </summary>
    [Serializable]
    public class MoFile : App.Records.PersistentRecord
    {
        #region CONSTRUCTOR.

        public MoFile() : base("CALDANIX.MO_FILE")
        {
        }

        protected MoFile(string DataName) : base(DataName)
        {
        }

        protected MoFile(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MoFile(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns a MoFile rather than a plain record, so instances this factory produces keep
        /// this subtype and its typed properties.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue)
        {
            return new MoFile(od, apartment, pkValue);
        }

        /// <summary>
        /// Reuses this instance's data name, so an empty copy stays bound to the same data object
        /// even when it was built with the protected name constructor.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new MoFile(this.GetDataName());
        }
        #endregion

        #region PROPERTY.

        public Fies.Organizations.AccountInfo MoData
        {
            get
            {
                // An explicit cast, so a stored value of another type throws InvalidCastException
                // here.
                return (Fies.Organizations.AccountInfo)this.GetFields()["Mo"].Value;
            }
            set
            {
                this.GetFields()["Mo"].Value = value;
            }
        }

        public App.Users.Users2 Users
        {
            get
            {
                return (App.Users.Users2)this.GetFields()["Users"].Value;
            }
            set
            {
                this.GetFields()["Users"].Value = value;
            }
        }

        #endregion

        #region FIELD.
        /// <summary>
        /// These strings must match the field names the properties above use.
        /// </summary>
        public static readonly Schema.FieldDescriptor MoKey = new Schema.FieldDescriptor("Mo");
        public static readonly Schema.FieldDescriptor UsersKey = new Schema.FieldDescriptor("Users");
        #endregion
    }

}
