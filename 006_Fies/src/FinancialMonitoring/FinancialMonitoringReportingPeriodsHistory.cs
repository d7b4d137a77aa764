/*
 * Maps one record of the CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY data name onto a
 * typed class over App.Records.PersistentRecord. Each accessor looks a field up in GetFields() by
 * its string key and casts it to the expected field type. The static Load and LoadByKey methods
 * either create or find a record, through a given DataContext or through the static EntityRecord
 * factory. The factory hooks CreateInstance and CreateEmpty let the base class build further
 * instances of this same type. The column descriptors at the end repeat the same field keys, so a
 * rename must change both places.
 */
using System;
namespace FinancialMonitoring
{
    /// <summary>
    /// إقفال فترات التقارير
    /// </summary>
    [Serializable]
    public class FinancialMonitoringReportingPeriodsHistory : App.Records.PersistentRecord
    {
        /// <summary>
        /// Public entry point that binds the record to its fixed data name; Load reaches the same
        /// name through the factory instead.
        /// </summary>
        public FinancialMonitoringReportingPeriodsHistory() : 
                base("CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY")
        {
        }
        /// <summary>
        /// Lets a derived class supply a different data name; CreateEmpty later reads it back
        /// through GetDataName.
        /// </summary>
        protected FinancialMonitoringReportingPeriodsHistory(string DataName) : 
                base(DataName)
        {
        }
        /// <summary>
        /// Used by CreateInstance when the base class materialises a record for a definition,
        /// context and primary key value.
        /// </summary>
        protected FinancialMonitoringReportingPeriodsHistory(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : 
                base(od, apartment, pkValue)
        {
        }
        /// <summary>
        /// Deserialization constructor needed because the class is marked Serializable; it hands
        /// all state to the base.
        /// </summary>
        protected FinancialMonitoringReportingPeriodsHistory(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context)
        {
        }
        /// <summary>
        /// Factory hook that returns this subclass, so records built by the base come back as this
        /// type rather than a plain EntityRecord.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key)
        {
            return new FinancialMonitoringReportingPeriodsHistory(definition, context, key);
        }
        /// <summary>
        /// Passes GetDataName() rather than the fixed string, so an empty copy keeps whatever data
        /// name this instance was built with.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateEmpty()
        {
            return new FinancialMonitoringReportingPeriodsHistory(this.GetDataName());
        }
        /// <summary>
        /// Returns the field object itself, not its value; a missing key or a field of another type
        /// fails at the lookup or the cast.
        /// </summary>
        public Fields.IntegerField HistoryId()
        {
            return ((Fields.IntegerField)(this.GetFields()["HistoryId"]));
        }
        public KeyFields.IdField FinancialMonitoringReportingPeriodsID()
        {
            return ((KeyFields.IdField)(this.GetFields()["FinancialMonitoringReportingPeriodsID"]));
        }
        public Fields.IntegerField Month()
        {
            return ((Fields.IntegerField)(this.GetFields()["Month"]));
        }
        public Fields.IntegerField Year()
        {
            return ((Fields.IntegerField)(this.GetFields()["Year"]));
        }
        public TimeFields.DateTimeField CreatedAt()
        {
            return ((TimeFields.DateTimeField)(this.GetFields()["CreatedAt"]));
        }
        public TextFields.FolderRef Comment()
        {
            return ((TextFields.FolderRef)(this.GetFields()["Comment"]));
        }
        public EnumFields.StatusField Status()
        {
            return ((EnumFields.StatusField)(this.GetFields()["Status"]));
        }
        /// <summary>
        /// Unlike the accessors above, this pair reads and writes the field's Value, so callers
        /// handle the changeset object directly; the ChangeType and Mo pairs follow the same
        /// pattern.
        /// </summary>
        public ChangesetFields.ChangesetField GetChangeset()
        {
            return ((ChangesetFields.ChangesetField)(this.GetFields()["Changeset"].Value));
        }
        /// <summary>
        /// Goes through SetValue on the field rather than replacing the field in the collection.
        /// </summary>
        public void SetChangeset(ChangesetFields.ChangesetField value)
        {
            this.GetFields()["Changeset"].SetValue(value);
        }
        public ChangeTypeFields.ChangeTypeField GetChangeType()
        {
            return ((ChangeTypeFields.ChangeTypeField)(this.GetFields()["ChangeType"].Value));
        }
        public void SetChangeType(ChangeTypeFields.ChangeTypeField value)
        {
            this.GetFields()["ChangeType"].SetValue(value);
        }
        public Fies.Organizations.AccountInfo GetMo()
        {
            return ((Fies.Organizations.AccountInfo)(this.GetFields()["Mo"].Value));
        }
        public void SetMo(Fies.Organizations.AccountInfo value)
        {
            this.GetFields()["Mo"].SetValue(value);
        }
        /// <summary>
        /// 
        ///     >>Return Type: FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY 
        ///     
        /// </summary>
        public static new FinancialMonitoringReportingPeriodsHistory Load(bool loadData = true, DataAccess.DataContext context = default(DataAccess.DataContext))
        {
            // With no context the static factory creates the record; with one, the context creates
            // it, so the new record belongs to that context. loadData is passed through unchanged.
            if ((context == null))
            {
                return ((FinancialMonitoringReportingPeriodsHistory)(EntityFactories.EntityRecord.Create("CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY", loadData)));
            }
            else
            {
                return ((FinancialMonitoringReportingPeriodsHistory)(context.Create("CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY", loadData)));
            }
        }
        /// <summary>
        /// 
        ///     >>Return Type: FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY 
        ///     
        /// </summary>
        public static new FinancialMonitoringReportingPeriodsHistory LoadByKey(object key, DataAccess.DataContext context = default(DataAccess.DataContext))
        {
            // Same split as Load, but finds an existing record by key instead of creating a new
            // one.
            if ((context == null))
            {
                return ((FinancialMonitoringReportingPeriodsHistory)(EntityFactories.EntityRecord.Find("CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY", key)));
            }
            else
            {
                return ((FinancialMonitoringReportingPeriodsHistory)(context.Find("CALDANIX.FINANCIAL_MONITORING_REPORTING_PERIODS_HISTORY", key)));
            }
        }
        /// <summary>
        /// Keeps the base commands and adds only the insert and select commands.
        /// </summary>
        public override void DefineCommands(Commands.CommandBuilder builder, EntityFactories.EntityRecord record, string name, Contexts.CommandContext context)
        {
            base.DefineCommands(builder, record, name, context);
            builder.Add(EntityFactories.EntityRecord.InsertCommand);
            builder.Add(EntityFactories.EntityRecord.SelectCommand);
        }

        /// <summary>
        /// Each descriptor's string must match the key its accessor uses; for example
        /// FinancialMonitoringReportingPeriodsIdColumn holds
        /// "FinancialMonitoringReportingPeriodsID", with the upper-case ID the accessor reads.
        /// </summary>
        public static readonly Schema.FieldDescriptor HistoryIdColumn =
            new Schema.FieldDescriptor("HistoryId");
        public static readonly Schema.FieldDescriptor FinancialMonitoringReportingPeriodsIdColumn =
            new Schema.FieldDescriptor("FinancialMonitoringReportingPeriodsID");
        public static readonly Schema.FieldDescriptor MonthColumn =
            new Schema.FieldDescriptor("Month");
        public static readonly Schema.FieldDescriptor YearColumn =
            new Schema.FieldDescriptor("Year");
        public static readonly Schema.FieldDescriptor CreatedAtColumn =
            new Schema.FieldDescriptor("CreatedAt");
        public static readonly Schema.FieldDescriptor CommentColumn =
            new Schema.FieldDescriptor("Comment");
        public static readonly Schema.FieldDescriptor StatusColumn =
            new Schema.FieldDescriptor("Status");
        public static readonly Schema.FieldDescriptor ChangesetColumn =
            new Schema.FieldDescriptor("Changeset");
        public static readonly Schema.FieldDescriptor ChangeTypeColumn =
            new Schema.FieldDescriptor("ChangeType");
        public static readonly Schema.FieldDescriptor MoColumn =
            new Schema.FieldDescriptor("Mo");
    }
}
