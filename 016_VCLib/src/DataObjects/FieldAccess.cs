using System;

namespace DataObjects
{
    /// <summary>
    /// What may be done with a column (FieldDefinition.GetAccess()): the platform keeps no
    /// per-field rights, so every column may be read.
    /// </summary>
    [Serializable]
    public class FieldAccess
    {
        public bool CanRead()
        {
            return true;
        }
    }
}
