using System;
using DataAccess;
using Schema;

namespace AddressModel
{
	/// <summary>
	/// The address as the address matching of the save rules reads it: its five text parts (house,
	/// block, flat, zip code, address line) and its two references (city, street), the columns
	/// it marks as changed, and its read-only state.
	/// </summary>
	public partial class AddressEntity
	{
		public static readonly FieldDescriptor AttrSalutation = HouseKey;
		public static readonly FieldDescriptor AttrName = BlockKey;
		public static readonly FieldDescriptor AttrName2 = FlatKey;
		public static readonly FieldDescriptor AttrName3 = ZipCodeKey;
		public static readonly FieldDescriptor AttrInstitution = FreeAddressStringKey;
		public static readonly FieldDescriptor AttrBorough = CityKey;
		public static readonly FieldDescriptor AttrCounty = StreetKey;

		[NonSerialized]
		private AttributeSet changedColumns;

		public AddressPart addr_salutation { get { return new AddressPart(this, HouseKey); } }
		public AddressPart addr_name { get { return new AddressPart(this, BlockKey); } }
		public AddressPart addr_name_2 { get { return new AddressPart(this, FlatKey); } }
		public AddressPart addr_name_3 { get { return new AddressPart(this, ZipCodeKey); } }
		public AddressPart addr_institution { get { return new AddressPart(this, FreeAddressStringKey); } }

		public CityModel.CityEntity caldanix_borough_id
		{
			get { return City; }
			set { City = value; }
		}

		public Address.Streets.Street caldanix_county_id
		{
			get { return Street; }
			set { Street = value; }
		}

		/// <summary>The data context the address belongs to.</summary>
		public DataContext CALDANIXContext
		{
			get { return GetContext(); }
		}

		/// <summary>The columns marked as changed besides those whose value was changed (null: none).</summary>
		public AttributeSet ChangedColumns
		{
			get { return changedColumns; }
		}

		public void SetChange(AttributeSet columns)
		{
			changedColumns = columns;
		}

		/// <summary>Locks (or unlocks) every column of the address.</summary>
		public void SetReadOnly(bool readOnly)
		{
			foreach (Fields.DataField field in GetFields())
				field.SetLocked(readOnly);
		}
	}

	/// <summary>A text part of an address: its value, whether it is null, whether it was changed or marked as changed.</summary>
	public class AddressPart
	{
		private readonly AddressEntity address;
		private readonly FieldDescriptor column;

		public AddressPart(AddressEntity address, FieldDescriptor column)
		{
			this.address = address;
			this.column = column;
		}

		public string Value
		{
			get { return (string)address.GetFields()[column].Value; }
			set { address.GetFields()[column].SetValue(value); }
		}

		public bool IsNull
		{
			get { return address.GetFields()[column].IsNull(); }
		}

		public bool IsPropertyChangedOrAssigned()
		{
			return address.GetFields()[column].IsChanged || (address.ChangedColumns != null && address.ChangedColumns.Contains(column));
		}
	}
}
