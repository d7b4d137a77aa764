namespace Fies.LpuModule
{
    /// <summary>
    /// Определяет класс для доступа к данным на сервере
    /// </summary>
    [System.Serializable()]
    public class LpuModuleSettings
         : App.Records.PersistentRecord
    {
        /// <summary>
        /// This constructor binds the entity to the "FIES.LPU_MODULE_SETTINGS" data name.
        /// </summary>
        public LpuModuleSettings() : 
                base("FIES.LPU_MODULE_SETTINGS")
        {
        }

        protected LpuModuleSettings(string DataName) : 
                base(DataName)
        {
        }

        protected LpuModuleSettings(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// The base class restores this instance from serialized data.
        /// </summary>
        protected LpuModuleSettings(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }

        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext dataContext, object key)
        {
            return new LpuModuleSettings(definition, dataContext, key);
        }

        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            // This reuses the current data name instead of the fixed one, so an instance built
            // with another name through the protected constructor yields new records with that
            // name.
            return new LpuModuleSettings(base.GetDataName());
        }

        /// <summary>
        /// Требовать описание для заявки на отправку сведений об объемах МП
        /// </summary>
        public TextFields.FolderRef SendPlanRequest()
        {
            // The key must stay identical to the name in SendPlanRequestDescriptionField. The cast
            // throws InvalidCastException when the field holds another type.
            return ((TextFields.FolderRef)(this.GetFields()["SendPlanRequestDescription"]));
        }

        /// <summary>
        /// Требовать описание для заявки на отправку сведений об объемах МП в ТФОМС
        /// </summary>
        public TextFields.FolderRef TfomsSendPlanRequest()
        {
            // The key must match the name passed to TfomsSendPlanRequestDescriptionField. The cast
            // throws InvalidCastException if the stored field is not a FolderRef.
            return ((TextFields.FolderRef)(this.GetFields()["TFOMSSendPlanRequestDescription"]));
        }

        /// <summary>
        /// Определяет свойство "SendPlanRequestDescription" (Требовать описание для заявки на отправку сведений об объемах МП)
        /// </summary>
        public static readonly Schema.FieldDescriptor SendPlanRequestDescriptionField = new Schema.FieldDescriptor("SendPlanRequestDescription");
        /// <summary>
        /// Определяет свойство "TFOMSSendPlanRequestDescription" (Требовать описание для заявки на отправку сведений об объемах МП в ТФОМС)
        /// </summary>
        public static readonly Schema.FieldDescriptor TfomsSendPlanRequestDescriptionField = new Schema.FieldDescriptor("TFOMSSendPlanRequestDescription");
    }
}
