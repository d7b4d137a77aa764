/*
 * Pairs an untyped context object with a plan parameter string.
 */
namespace FIES.Client.CustomClasses
{
    public class ParentValueOject
    {
        public object ObjectContext { get; set; }
        public string PlanParameter { get; set; }
    }
}
