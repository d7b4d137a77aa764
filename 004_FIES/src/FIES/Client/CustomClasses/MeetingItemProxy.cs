/*
 * Plan item proxy that carries one MeetingItem in a settable property.
 */
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public class MeetingItemProxy : PlanItemProxyBase
    {
        public MeetingItem MeetingItem { get; set; }
    }
}
