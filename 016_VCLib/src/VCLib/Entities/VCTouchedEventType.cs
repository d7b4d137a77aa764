namespace VCLib.Entities
{
    /// <summary>What a record shown to the user for editing reports when it is touched.</summary>
    public enum VCTouchedEventType
    {
        /// <summary>The record got its key (it was stored).</summary>
        KeyValueChanged,
        /// <summary>The record's values changed.</summary>
        ValueObjectChanged
    }
}
