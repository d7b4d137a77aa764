/*
 * Binds a persistent record to the CALDANIX.TARIFF_GRID_MODULE_SETTING data name and exposes its
 * folder setting; the constructors and the two factory overrides let the base record code create,
 * load and deserialize instances of this type.
 */
using System;
using DataAccess;
using DataObjects;
using EntityFactories;
using Schema;
using TextFields;

namespace App.TariffGrid
{
    /// <summary>
    /// Таблица настроек модуля применения тарифных сеток
    /// </summary>
    [Serializable]
    public class TariffGridModuleSetting : App.Records.PersistentRecord
    {
        public TariffGridModuleSetting()
            :base("CALDANIX.TARIFF_GRID_MODULE_SETTING")
        {
            
        }

        protected TariffGridModuleSetting(string DataName)
			: base(DataName)
		{
		}

        protected TariffGridModuleSetting(ObjectDefinition od, DataContext apartment, object pkValue)
			: base(od, apartment, pkValue)
		{
		}

		protected TariffGridModuleSetting(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}       

		/// <summary>
		/// Returning this type keeps the records the base code loads typed as settings rather than
		/// as plain base records.
		/// </summary>
		protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object PkValue)
		{
			return new TariffGridModuleSetting(od, apartment, PkValue);
		}

		protected override EntityRecord CreateEmpty()
		{
			return new TariffGridModuleSetting(GetDataName());
		}

        public FolderRef TariffGridFolder()
		{
			// The entry itself is cast, by way of object, so only a runtime type check applies; a
			// stored value that is not a FolderRef throws InvalidCastException.
			return (FolderRef)(object)Values["TariffGridFolderName"];
		}

        
		public static readonly FieldDescriptor TariffGridFolderName = new FieldDescriptor("TariffGridFolderName");
    }
}
