using PlanGrid;

namespace FIES.Client.CustomClasses
{
    // The plan grid's (PlanEditor.PlanGridForm) part of a value's error: the value, the text and
    // the amounts of the rule it breaks.
    public partial class PlanValueError
    {
        /// <summary>The value flagged.</summary>
        public PlanFieldKey PlanValue { get; set; }

        /// <summary>Why the value is flagged (the rule's section values, or that none was estimated).</summary>
        public string ValueError { get; set; }

        /// <summary>True when the item matches no rule (no value of it was estimated).</summary>
        public bool IsNoValue { get; set; }

        /// <summary>The total the rule requires.</summary>
        public int NeedValue { get; set; }

        /// <summary>The total the matching items reach.</summary>
        public int CurrentValue { get; set; }
    }

    // The plan grid's detail row: one value of an item.
    public partial class PlanValueProxy
    {
        /// <summary>The value the row shows.</summary>
        public PlanFieldKey PlanValue { get; set; }
    }
}
