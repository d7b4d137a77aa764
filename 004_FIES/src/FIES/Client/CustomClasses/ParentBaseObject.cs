/*
 * Pairs an entity record with the Path it was reached by. It defines ordering, equality and
 * hashing over both parts, so such pairs can be sorted or used as keys.
 */
using System;
using FIES.Entities;
using PriteTra.Expression;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    public partial class ParentBaseObject : IComparable, IComparable<ParentBaseObject>, IEquatable<ParentBaseObject>
    {
        public BaseObject BaseObject { get; set; }
        public Path NetworkPath { get; set; }

        /// <summary>
        /// Orders by the object's key, then by the path it was reached by.
        /// </summary>
        public int CompareTo(ParentBaseObject other)
        {
            // Returning 1 puts a null other before this instance.
            if (other == null)
                return 1;
            // Keys are compared as ordinal text, so a key of 10 sorts before 9.
            int result = string.CompareOrdinal(Convert.ToString(BaseObject?.PrimaryKey), Convert.ToString(other.BaseObject?.PrimaryKey));
            // The path text only breaks ties, and CompareOrdinal ranks a null string below any
            // non-null string.
            return result != 0 ? result : string.CompareOrdinal(NetworkPath?.ToString(), other.NetworkPath?.ToString());
        }

        public int CompareTo(object obj)
        {
            // An argument that is not a ParentBaseObject becomes null through as, so the result is
            // 1.
            return CompareTo(obj as ParentBaseObject);
        }

        /// <summary>
        /// The same object reached by the same path.
        /// </summary>
        public bool Equals(ParentBaseObject other)
        {
            // Path equality uses static object.Equals, so two null paths count as equal.
            return other != null && EntityFactories.EntityRecord.AreEqual(BaseObject, other.BaseObject) && Equals(NetworkPath, other.NetworkPath);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ParentBaseObject);
        }

        public override int GetHashCode()
        {
            // XORs the two hashes, and a null part contributes 0.
            return (BaseObject?.PrimaryKey?.GetHashCode() ?? 0) ^ (NetworkPath?.GetHashCode() ?? 0);
        }
    }
}
