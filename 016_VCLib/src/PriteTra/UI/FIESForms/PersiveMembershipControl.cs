namespace PriteTra.UI.FIESForms
{
    /// <summary>The list of the memberships of the form's record (a child set, such as its roles) in the FIES forms (a DbcListView2).</summary>
    public class PersiveMembershipControl : DbcListView2
    {
    }
}
