namespace Fies.PlanPeriods
{
    using System;
    using Schema;

    /// <summary>
    /// A plan period as the session of its section dependency settings: it owns them (their
    /// PlanPeriod), and its year orders the periods (the latest earlier period gives its settings
    /// to a new one).
    /// </summary>
    public partial class PlanContext
    {
        /// <summary>The column that orders the periods: the year.</summary>
        public static readonly FieldDescriptor TimestampColumn = YearField;

        public static readonly FieldDescriptor KeyColumn = PlanPeriodIdField;

        /// <summary>The period that owns the settings: this one.</summary>
        public PlanContext GetOwner()
        {
            return this;
        }

        /// <summary>The period whose year the settings are copied for: this one.</summary>
        public PlanContext GetCurrent()
        {
            return this;
        }

        public Guid GetId()
        {
            return (Guid)PrimaryKey;
        }

        public int GetTimestamp()
        {
            return Year.AsInt();
        }
    }
}
