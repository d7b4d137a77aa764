using System;
using FIES.Entities;
using PriteTra.Expression;

namespace FIES.Client.CustomClasses
{
    public partial class ParentBaseObject : IComparable, IComparable<ParentBaseObject>, IEquatable<ParentBaseObject>
    {
        public BaseObject BaseObject { get; set; }
        /// <summary>
        /// Both properties start null until assigned.
        /// </summary>
        public Path NetworkPath { get; set; }
    }
}
