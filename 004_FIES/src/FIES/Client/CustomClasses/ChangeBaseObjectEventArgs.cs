/*
 * Event data for a change to an entity record: the record, a Path, the old and new values, and an
 * untyped context object.
 */
using System;
using PriteTra.Expression;
using VCLib.Client;
using FIES.Entities;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    public class ChangeBaseObjectEventArgs : EventArgs
    {
        public BaseObject BaseObject { get; set; }

        public Path Path { get; set; }

        public object OldValue { get; set; }

        public object NewValue { get; set; }

        public object Context { get; set; }
    }
}
