namespace TpCosts {
    using Schema;
    using Fies.Organizations;

    /// <summary>
    /// The organisation and kind of a TP cost record (read by the FAP funding refresh): the FAP rows
    /// come from the departments of the organisation's plan-period links.
    /// </summary>
    public partial class TpCostEntity {

        /// <summary>Организация<br/>(=Organization)</summary>
        public static readonly FieldDescriptor OrganizationColumn = new FieldDescriptor("Organization");

        /// <summary>Вид<br/>(=Kind)</summary>
        public static readonly FieldDescriptor KindColumn = new FieldDescriptor("Kind");

        public AccountInfo GetOrganization() {
            return (AccountInfo)Values["Organization"].Value;
        }
    }
}
