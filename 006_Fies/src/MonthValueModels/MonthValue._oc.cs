namespace MonthValueModels {
    using Caldanix.Periods;
    using Fies.MonthValues;
    /// <summary>
    ///Name of this class in Data Dictionary is: CALDANIX.MONTH_VALUE</summary>
    public partial class MonthValue : App.Records.PersistentRecord {
        
        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.MonthValueID</summary>
        public TextFields.FolderRef MonthValueId() {
            // Returns the attribute object itself rather than its stored value; the cast throws
            // InvalidCastException if the attribute is another type.
            return ((TextFields.FolderRef)(this.Attributes["MonthValueID"]));
        }

        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.Value</summary>
        public Amount Value() {
            return ((Amount)(this.Attributes["Value"]));
        }
        
        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.MonthValues</summary>
        public MonthValueCollection MonthValues() {
            // Unlike the id and amount getters, this unwraps .Value, so callers get the stored
            // collection rather than the attribute holder.
            return ((MonthValueCollection)(this.Attributes["MonthValues"].Value));
        }
        
        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.MonthValues</summary>
        public void SetMonthValues(MonthValueCollection value) {
            // Writes through the attribute's SetValue rather than replacing the attribute entry
            // under "MonthValues".
            this.Attributes["MonthValues"].SetValue(value);
        }
        
        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.PeriodSection</summary>
        public ConfigEntry PeriodSection() {
            return ((ConfigEntry)(this.Attributes["PeriodSection"].Value));
        }
        
        /// <summary>
        ///Name of attribute in Data Dictionary: MONTH_VALUE.PeriodSection</summary>
        public void SetPeriodSection(ConfigEntry value) {
            this.Attributes["PeriodSection"].SetValue(value);
        }
        
        /// <summary>
        /// Each descriptor name must match the attribute key used by its getter exactly, or lookups
        /// by descriptor and by accessor refer to different fields.
        /// </summary>
        public static readonly Schema.FieldDescriptor MonthValueIdField = new Schema.FieldDescriptor("MonthValueID");
        
        public static readonly Schema.FieldDescriptor ValueField = new Schema.FieldDescriptor("Value");
        
        public static readonly Schema.FieldDescriptor MonthValuesField = new Schema.FieldDescriptor("MonthValues");
        
        public static readonly Schema.FieldDescriptor PeriodSectionField = new Schema.FieldDescriptor("PeriodSection");
    }
}
