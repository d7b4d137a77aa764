using System;
using System.Collections.Generic;
using VCLib.Client.GenericForms;
using VCLib.Entities;

namespace VCLib.Client.GenericEntities
{
    /// <summary>
    /// Tells the subscribers of the changes of a record edited in its window, of the kinds it was
    /// made for (Touched).
    /// </summary>
    public class VCTouchedEventManager
    {
        private readonly List<VCTouchedEventType> types;

        public VCTouchedEventManager(params VCTouchedEventType[] types)
        {
            this.types = new List<VCTouchedEventType>(types);
        }

        /// <summary>A change of one of the kinds of the manager: the kind and the record's value.</summary>
        public event Action<VCTouchedEventType, VCTouchedValue> Touched;

        /// <summary>Tells the subscribers of a change, when it is of a kind of the manager.</summary>
        public void Notify(VCTouchedEventType type, VCTouchedValue value)
        {
            if (types.Contains(type))
                Touched?.Invoke(type, value);
        }
    }
}
