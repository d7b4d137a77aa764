namespace FinancialMonitoringReporting {
    public partial class FinancialMonitoringReportingPeriodsEntity {
        /// <summary>
        /// Whether an edit of the period may be saved: its parameters (month, year, organisation,
        /// comment) are edited only while the period is open (status 0), and an edit that moves it
        /// to another status is let through to the status checks against the stored status. A
        /// period under review (1) or closed (2) keeps its values.
        /// </summary>
        public bool CanEditParameters() {
            return this.GetStatus().IsChanged || this.GetStatus().AsInt() == 0;
        }
    }
}
