/*
 * Maps one record of the FIES.FINANCIAL_MONITORING_REPORTING_PERIODS data object onto the
 * App.Records persistence base, exposing its columns as typed field accessors plus static create
 * and find helpers. The base calls back into CreateInstance and CreateEmpty to build instances,
 * into InitializeDefaults to seed Status and CreatedAt, and into CalculateParameter to fill the
 * computed PaymentSourceString value. DefineCommands builds status-change commands for toolbars
 * and grid popups from whether a current user account exists and, in grids, from Status.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
namespace FinancialMonitoringReporting {
    [Serializable()]
    public partial class FinancialMonitoringReportingPeriodsEntity : App.Records.PersistentRecord {
        /// <summary>
        /// Binds a new record to the FIES.FINANCIAL_MONITORING_REPORTING_PERIODS data object;
        /// CreateRecord and FindRecord use the same name, so renaming it means changing all three
        /// places.
        /// </summary>
        public FinancialMonitoringReportingPeriodsEntity() :
                base("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS") {
        }
        /// <summary>
        /// CreateEmpty passes the current data name here, so an empty copy stays bound to whatever
        /// data object this instance was bound to.
        /// </summary>
        protected FinancialMonitoringReportingPeriodsEntity(string DataName) :
                base(DataName) {
        }
        protected FinancialMonitoringReportingPeriodsEntity(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) :
                base(od, apartment, pkValue) {
        }
        /// <summary>
        /// Needed for deserialization because the class is marked Serializable; restoring state is
        /// left entirely to the base.
        /// </summary>
        protected FinancialMonitoringReportingPeriodsEntity(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) :
                base(info, context) {
        }
        /// <summary>
        /// Factory hook the base calls to build a loaded record; returning this type is what lets
        /// the casts in CreateRecord and FindRecord succeed.
        /// </summary>
        protected override EntityFactories.EntityRecord CreateInstance(DataObjects.ObjectDefinition definition, DataAccess.DataContext context, object key) {
            return new FinancialMonitoringReportingPeriodsEntity(definition, context, key);
        }
        protected override EntityFactories.EntityRecord CreateEmpty() {
            return new FinancialMonitoringReportingPeriodsEntity(GetDataName());
        }
        /// <summary>
        /// Each descriptor names a field by the same string its accessor uses as the GetFields key,
        /// so the two strings must stay in step.
        /// </summary>
        public static readonly Schema.FieldDescriptor PeriodIdField = new Schema.FieldDescriptor("FinancialMonitoringReportingPeriodsID");
        public KeyFields.IdField GetPeriodId() {
            return ((KeyFields.IdField)(this.GetFields()["FinancialMonitoringReportingPeriodsID"]));
        }
        public static readonly Schema.FieldDescriptor YearField = new Schema.FieldDescriptor("Year");
        public Fields.IntegerField GetYear() {
            return ((Fields.IntegerField)(this.GetFields()["Year"]));
        }
        public static readonly Schema.FieldDescriptor CreatedAtField = new Schema.FieldDescriptor("CreatedAt");
        public TimeFields.DateTimeField GetCreatedAt() {
            return ((TimeFields.DateTimeField)(this.GetFields()["CreatedAt"]));
        }
        public static readonly Schema.FieldDescriptor CommentField = new Schema.FieldDescriptor("Comment");
        public TextFields.FolderRef GetComment() {
            return ((TextFields.FolderRef)(this.GetFields()["Comment"]));
        }
        public static readonly Schema.FieldDescriptor PaymentSourceField = new Schema.FieldDescriptor("PaymentSource");
        public Fields.IntegerField GetPaymentSource() {
            return ((Fields.IntegerField)(this.GetFields()["PaymentSource"]));
        }
        public static readonly Schema.FieldDescriptor MonthField = new Schema.FieldDescriptor("Month");
        public EnumFields.StatusField GetMonth() {
            return ((EnumFields.StatusField)(this.GetFields()["Month"]));
        }
        public static readonly Schema.FieldDescriptor StatusField = new Schema.FieldDescriptor("Status");
        public EnumFields.StatusField GetStatus() {
            return ((EnumFields.StatusField)(this.GetFields()["Status"]));
        }
        public static readonly Schema.FieldDescriptor MoField = new Schema.FieldDescriptor("Mo");
        /// <summary>
        /// Unlike the other accessors, this returns the field's stored value cast to AccountInfo
        /// rather than the field object; SetMo writes back through SetValue.
        /// </summary>
        public Fies.Organizations.AccountInfo GetMo() {
            return ((Fies.Organizations.AccountInfo)(this.GetFields()["Mo"].Value));
        }
        public void SetMo(Fies.Organizations.AccountInfo value) {
            this.GetFields()["Mo"].SetValue(((object)(value)));
        }
        /// <summary>
        /// Has no accessor here; its value is produced on demand by CalculateParameter.
        /// </summary>
        public static readonly Schema.FieldDescriptor PaymentSourceStringField = new Schema.FieldDescriptor("PaymentSourceString");
        /// <summary>
        /// With no context the static EntityRecord factory creates the record, otherwise the given
        /// context does; the flag is passed unchanged to either.
        /// </summary>
        public static FinancialMonitoringReportingPeriodsEntity CreateRecord(bool a = true, DataAccess.DataContext b = null) {
            if ((b == null)) {
                return ((FinancialMonitoringReportingPeriodsEntity)(EntityFactories.EntityRecord.Create("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", a)));
            }
            else {
                return ((FinancialMonitoringReportingPeriodsEntity)(b.Create("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", a)));
            }
        }
        /// <summary>
        /// Looks up by the key value through the given context or, when none is passed, through the
        /// static EntityRecord finder; the result is cast, so a record of another type would throw.
        /// </summary>
        public static FinancialMonitoringReportingPeriodsEntity FindRecord(object a, DataAccess.DataContext b = null) {
            if ((b == null)) {
                return ((FinancialMonitoringReportingPeriodsEntity)(EntityFactories.EntityRecord.Find("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", a)));
            }
            else {
                return ((FinancialMonitoringReportingPeriodsEntity)(b.Find("FIES.FINANCIAL_MONITORING_REPORTING_PERIODS", a)));
            }
        }
        /// <summary>
        /// Computes PaymentSourceString and defers every other descriptor to the base. The caption
        /// comes from the payment source column definition of FIES.PAY_LIST_ITEM, so the text
        /// follows that column's definition.
        /// </summary>
        protected override void CalculateParameter(FieldValueContext a, Schema.FieldDescriptor b) {
            if ((((Contracts.IMonthValue)(a.GetDescriptor())).Name == "PaymentSourceString")) {
                DataObjects.FieldDefinition c = ((DataObjects.FieldDefinition)(EntityFactories.EntityRecord.CreateByPath("FIES.PAY_LIST_ITEM", new PriteTra.Expression.Path(((ExpressionType)(Fies.Payments.PayListItemEntity.PaymentSourceColumn))))));
                // Clearing first makes an empty PaymentSource yield null rather than a leftover
                // value; a stored 3, say, becomes the caption that definition gives for 3.
                a.SetValue(((object)(null)));
                if (!(((ItemFlags)(this.GetPaymentSource())).IsEmpty())) {
                    a.SetValue(((object)(c.GetValueCaption(this.GetPaymentSource().AsInt()))));
                }
            }
            else {
                base.CalculateParameter(a, b);
            }
        }
        /// <summary>
        /// For detail contexts Status is added to the required attributes; DefineCommands reads
        /// Status when building grid popup commands.
        /// </summary>
        public override AttributeSet GetRequiredAttributes(AttributeContext a) {
            AttributeSet b = base.GetRequiredAttributes(a);
            if ((a is DetailAttribute)) {
                b.Add(((ExpressionType)(StatusField)));
            }
            return b;
        }
        /// <summary>
        /// New records start with Status 0, from which grid popups offer the commands targeting 1
        /// or 2, and CreatedAt set to the synced time at initialization.
        /// </summary>
        protected override void InitializeDefaults() {
            this.GetStatus().SetDefaultValue(0);
            this.GetCreatedAt().SetDefaultValue(AppConfiguration.ConfigDefaults.GetSyncedTime());
            base.InitializeDefaults();
        }
        /// <summary>
        /// Outside the ModuleForm context the base commands are kept but New and Delete are
        /// removed; in ModuleForm the base commands are not added at all. Status-change commands
        /// are then appended in both cases.
        /// </summary>
        public override void DefineCommands(Commands.CommandBuilder a, EntityFactories.EntityRecord b, string c, Contexts.CommandContext d) {
            if ((c != "ModuleForm")) {
                base.DefineCommands(a, b, c, d);
                a.RemoveCommand(EntityFactories.EntityRecord.NewCommand);
                a.RemoveCommand(EntityFactories.EntityRecord.DeleteCommand);
            }
            // Whether a current user account is set decides which group of status commands is
            // offered.
            bool e = (AppConfiguration.ConfigDefaults.CurrentUserAccount != null);
            System.Collections.Generic.List<CommandItem> f = new System.Collections.Generic.List<CommandItem>();
            Contexts.CommandContext g = d;
            switch (g) {
                // Toolbars ignore Status: with an account they get the commands targeting status 1
                // and 0; without one they get four commands targeting 2, 2, 0 and 0.
                case Contexts.CommandContext.FormToolbar:
                    if (e) {
                        f.Add(CommandFactory.CreateCommand("Отправить период на рассмотрение", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(1)));
                        f.Add(CommandFactory.CreateCommand("Вернуть период в открытые", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                    }
                    else {
                        if ((e == false)) {
                            f.Add(CommandFactory.CreateCommand("Закрыть отчётный период", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2)));
                            f.Add(CommandFactory.CreateCommand("Подтвердить закрытие периода", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2)));
                            f.Add(CommandFactory.CreateCommand("Отклонить закрытие периода", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                            f.Add(CommandFactory.CreateCommand("Открыть отчётный период", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                        }
                    }
                    break;
                // Grid popups offer only transitions from the current Status. For example, with no
                // account and Status 1 the two commands targeting 2 and 0 are added; any Status
                // other than 0, 1 or 2, or an account with Status 2, adds nothing.
                case Contexts.CommandContext.GridPopup:
                    if ((e && (this.GetStatus().AsInt() == 0))) {
                        f.Add(CommandFactory.CreateCommand("Отправить период на рассмотрение", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(1)));
                    }
                    else {
                        if ((e && (this.GetStatus().AsInt() == 1))) {
                            f.Add(CommandFactory.CreateCommand("Вернуть период в открытые", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                        }
                        else {
                            if (((e == false) && (this.GetStatus().AsInt() == 0))) {
                                f.Add(CommandFactory.CreateCommand("Закрыть отчётный период", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2)));
                            }
                            else {
                                if (((e == false) && (this.GetStatus().AsInt() == 1))) {
                                    f.Add(CommandFactory.CreateCommand("Подтвердить закрытие периода", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(2)));
                                    f.Add(CommandFactory.CreateCommand("Отклонить закрытие периода", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                                }
                                else {
                                    if (((e == false) && (this.GetStatus().AsInt() == 2))) {
                                        f.Add(CommandFactory.CreateCommand("Открыть отчётный период", MonitoringPeriodStatusProcesses.MonitoringPeriodStatusProcessFactory.CreateStatusChangeProcess(0)));
                                    }
                                }
                            }
                        }
                    }
                    break;
            }
            // Every collected command is added to the builder; contexts other than FormToolbar and
            // GridPopup leave the list empty, so they get no status commands.
            foreach (var i in f) {
                if ((c == "ModuleForm")) {
                    a.Add(i);
                }
                else {
                    a.Add(i);
                }
            }
        }
    }
}
