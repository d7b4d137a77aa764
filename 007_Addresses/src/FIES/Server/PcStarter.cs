using System;
using VCLib.Server;

namespace FIES.Server
{
    /// <summary>
    /// The FIES plug-in of the server: registers the record classes of the FIES data objects, the
    /// program settings holder and the FIES handlers and holders of this assembly.
    /// </summary>
    public class PcStarter : PluginBase
    {
        public PcStarter(ServerStarter starter) : base(starter)
        {
        }

        public override string SystemCode
        {
            get { return "FIES"; }
        }

        public override void RegisterComponents()
        {
            FiesTypeRegistration.FiesTypeRegistry.RegisterEntityTypes(AppContext.GetInstance());
            ProcessManager.RegisterHolder(new LookupKey("FIES", "ProgramSettingsHolder"), typeof(App.Settings.ProgramSettingsHolder));
            Register(typeof(NumberGeneration.Processes.NumberProcessHandler));
            // The server version process names no process of its own: it runs the one named by its key.
            ProcessManager.RegisterHolder(new LookupKey("FIES", "GetServerVersion"), typeof(App.VersionProcesses.DatabaseVersionProcess));
            // Its subscriptions follow the version keys added at run time, so it loads on first use.
            ProcessManager.RegisterHolder(new LookupKey("FIES", "VersionHolder"), typeof(VersionRegistry.VersionHolder), HolderScope.Proxy);
            Register(typeof(CurrentTimeAttributes.CurrentTimeAttributeProvider));
            Register(typeof(UsersTableMapping.UsersEntity));
            Register(typeof(PlanProcesses.PlanDeleteProcess));
            Register(typeof(PlanRecalculation.PlanRecalculationProcess));
            Register(typeof(App.PlanValueSmo.PlanValueSmoProcessHandler));
            Register(typeof(FinancialPlanClosing.FinancialPlanCloseProcess));
            Register(typeof(CorrectionRequests.CorrectiveRequestBuilder));
            Register(typeof(App.ObjectDescriptionProcesses.ObjectDescriptionProcess));
            // The closing settings of the monitoring periods are read on first use.
            ProcessManager.RegisterHolder(FinancialMonitoringPeriods.MonitoringPeriodHolder.HolderKey, typeof(FinancialMonitoringPeriods.MonitoringPeriodHolder), HolderScope.Proxy);
            ProcessManager.RegisterHolder(App.CloseFinancialMonitoring.CloseFinancialMonitoringPeriodHandler.HandlerDescriptor, typeof(App.CloseFinancialMonitoring.CloseFinancialMonitoringPeriodHandler));
            Register(typeof(FinancialMonitoringPeriods.MonitoringPeriodStatusProcessHandler));
            Register(typeof(PayListItems.PayListItemProcess));
            Register(typeof(BankDirectory.BankDirectoryProcess));
            Register(typeof(App.FundingProcesses.FapFundingProcess));
            Register(typeof(SectionDependencies.SectionDependencyProcess));
            // The access levels of the users, which the graph report process reads.
            ProcessManager.RegisterHolder(ReportUser.Definition, typeof(ReportUser));
            Register(typeof(GraphReports.GraphReportProcess));
            Register(typeof(LpuSettingsRefresh.LpuSettingsRefreshProcess));
            // The save command the save rules reach the schemes through, to tell clients of changed records.
            ProcessManager.RegisterHolder(VCLib.Common.Commands2.Save, typeof(VCLib.Common.Commands2));
            Register(typeof(Addresses.AddressHelper));
        }

        private void Register(Type type)
        {
            ProcessManager.RegisterHolder(new LookupKey(SystemCode, type.Name), type);
        }
    }
}
