/*
 * Wraps one stored link row in typed properties. The id is handed back as its field object, while
 * the license profile and address are read as whole entities from each field's Value and written
 * with SetValue. The protected constructors and the two overrides let the base type build further
 * instances of this class.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using App.Addresses;
using App.Records;
using DataAccess;
using DataObjects;
using EntityFactories;
using KeyFields;
using LicenseProfiles;
using Schema;

#region App.AddressLicenseWorks
namespace App.AddressLicenseWorks
{
    #region MoAddressLicenseWorkEntity
    /// <summary>
    /// Links one license profile to one address, stored as "CALDANIX.MO_ADDRESS_LICENSE_WORK". Both
    /// links are read and written as whole entities.
    /// </summary>
    [Serializable()]
    public class MoAddressLicenseWorkEntity : PersistentRecord
    {
        public MoAddressLicenseWorkEntity() : base("CALDANIX.MO_ADDRESS_LICENSE_WORK") { }
        protected MoAddressLicenseWorkEntity(string DataName) : base(DataName) { }
        protected MoAddressLicenseWorkEntity(ObjectDefinition od,DataContext apartment,object pkValue) : base(od,apartment,pkValue){}
        protected MoAddressLicenseWorkEntity(SerializationInfo info, StreamingContext context) : base(info, context){}
        /// <summary>
        /// Keeps the definition, context and key as given, so a record built through this hook is a
        /// MoAddressLicenseWorkEntity.
        /// </summary>
        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue) { return new MoAddressLicenseWorkEntity(od, apartment, pkValue); }
        protected override EntityRecord CreateEmpty() { return new MoAddressLicenseWorkEntity(base.DataName); }

		#region Поля
		/// <summary>
		/// Each descriptor holds the key that the matching property passes to ObjectData as a
		/// literal, so renaming one means changing both.
		/// </summary>
		public static readonly FieldDescriptor AddressLicenseWorkIdColumn = new FieldDescriptor("MoAddressLicenseWorkID");
		public static readonly FieldDescriptor LicenseProfileColumn = new FieldDescriptor("MoLicenseProfile");
		public static readonly FieldDescriptor AddressColumn = new FieldDescriptor("MoAddress");
		#endregion

		#region Свойства
		public IdField AddressLicenseWorkId
		{
			get
			{
				return (IdField)ObjectData["MoAddressLicenseWorkID"];
			}
		}

		public MoLicenseProfileEntity LicenseProfile
		{
			get
			{
				// A reference cast lets null through, so an unset profile reads as null, while a
				// stored value of any other type throws InvalidCastException.
				return (MoLicenseProfileEntity)ObjectData["MoLicenseProfile"].Value;
			}
			set
			{
				ObjectData["MoLicenseProfile"].SetValue(value);
			}
		}

		public MoAddressEntity Address
		{
			get
			{
				return (MoAddressEntity)ObjectData["MoAddress"].Value;
			}
			set
			{
				ObjectData["MoAddress"].SetValue(value);
			}
		}
		#endregion
	}
	#endregion
}
#endregion
