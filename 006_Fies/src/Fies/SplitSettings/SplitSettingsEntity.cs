/*
 * Represents one row of FIES.SPLIT_SETTINGS as a MonthValueCollection that adds a single reference
 * to a PlanRequestEntity. The constructors and factory overrides only pass arguments to the base
 * or rebuild this type, so copies and deserialized objects come back as SplitSettingsEntity rather
 * than as the base type.
 */
using System;
using System.Runtime.Serialization;
using DataObjects;
using DataAccess;
using EntityFactories;
using Schema;
using Fies.MonthValues;
using PlanRequests;

namespace Fies.SplitSettings {
	#region FIES.SPLIT_SETTINGS

	#region Класс FIES.SPLIT_SETTINGS
	
	///<summary>
	///Класс руководящих компонент плана (строки таблицы FIES.SPLIT_SETTINGS)
	///</summary>
    [Serializable]
    public class SplitSettingsEntity : MonthValueCollection
    {

        #region Конструкторы
		
        public SplitSettingsEntity() : base("FIES.SPLIT_SETTINGS") {}

        protected SplitSettingsEntity(
            string DataName)
            : base(DataName) { }
		
        protected SplitSettingsEntity(
            ObjectDefinition od,
            DataContext apartment,    
            object pkValue) : base(od, apartment, pkValue) { }

        protected SplitSettingsEntity(
            SerializationInfo info,
            StreamingContext context) : 
				base(info, context) { }

        protected override EntityRecord CreateInstance(
                ObjectDefinition a, 
                DataContext b, 
                object c)
        {
            return new SplitSettingsEntity(a, b, c);
        }
		
        protected override EntityRecord CreateEmpty()
        {
            // Uses base.DataName, so an empty copy keeps the source instance's table name.
            return new SplitSettingsEntity(base.DataName);
        }
		#endregion


        #region Свойства
		#region PlanRequest(SMO_PLAN_REQUEST)
			
        public static readonly FieldDescriptor PlanRequestColumn = new FieldDescriptor("PlanRequest");
		
		#region Ref
        /// <summary>
        /// SMO_PLAN_REQUEST (поле SMO_PLAN_REQUEST_ID)
        /// </summary>
        public PlanRequestEntity PlanRequest
        {
            get {
				// Returns null when no reference is set. The cast throws if Value holds an object
				// of another type.
				return (PlanRequestEntity)Fields["PlanRequest"].Value;
            }
            set {
                Fields["PlanRequest"].SetValue(value);
			}
        }
		#endregion

		#endregion

		#endregion
    }

	#endregion
	
	#endregion
}
