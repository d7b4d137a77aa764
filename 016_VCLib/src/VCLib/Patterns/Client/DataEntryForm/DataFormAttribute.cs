using System;

namespace VCLib.Patterns.Client.DataEntryForm
{
    /// <summary>Names the data object ("SCHEMA.TABLE") whose records a VCLibDataForm edits.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class DataFormAttribute : Attribute
    {
        public DataFormAttribute(string dataName)
        {
            DataName = dataName;
        }

        public string DataName { get; private set; }
    }
}
