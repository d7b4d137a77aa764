/*
 * Holds a key made of an ordered list of values, usable as a dictionary key or as its own equality
 * comparer. Equals and GetHashCode both go through CompareKeys and the hash method, and
 * CompareKeys is virtual so that subclasses can change how keys match. A key can be built empty,
 * from a sequence, or from all or the first part of another key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
namespace CompositeKeys
{
    public class CompositeKey : IEqualityComparer<CompositeKey>
    {
	    /// <summary>
	    /// SetKeys stores the given list itself, without copying it.
	    /// </summary>
	    private List<object> _keys;
	    public CompositeKey()
	    {
		    SetKeys(new List<object>());
	    }
	    /// <summary>
	    /// Copies the values into a new list, so later additions to either key leave the other
	    /// unchanged.
	    /// </summary>
	    public CompositeKey(CompositeKey etalon) {
		    SetKeys(new List<object>());
		    foreach(object obj in etalon.GetKeys()) {
				GetKeys().Add(obj); 
		    }
	    }

	    /// <summary>
	    /// Copies only the first keyLevel values; a keyLevel above the source count makes the list
	    /// indexer throw.
	    /// </summary>
	    public CompositeKey(CompositeKey etalon, int keyLevel) {
		    SetKeys(new List<object>());
		    for(int i=0; i<keyLevel; i++) {
				GetKeys().Add(etalon.GetKeys()[i]); 
		    }
	    }
	   
	    public CompositeKey(IEnumerable<object> keys)
	    {
		    SetKeys(new List<object>(keys));
	    }
	   
	    public List<object> GetKeys() { return _keys; }

	    public void SetKeys(List<object> value) { _keys = value; }

	    /// <summary>
	    /// Compares two arrays of objects
	    /// </summary>
	    public static bool ArrayMatches(object[] a, object[] b) {
		    bool result = true;
		    // A null in a matches anything. Only a's length is walked, so {1, null} matches {1,
		    // 5}.
		    for(int i=0; i<a.Length; i++) {
			    if(a[i] != null) {
				    if(!a[i].Equals(b[i])) {
					    result = false;
					    break;
				    }
			    }
		    }
		    return result;
	    }
	 
        public override bool Equals(object obj)
        {
	        if(obj is CompositeKey)
				return Equals(this, (CompositeKey)obj);
            return base.Equals(obj);
        }
 
        public bool Equals(CompositeKey x, CompositeKey y)
        {
            return CompareKeys(x, y);
        }

        public override int GetHashCode()
        {	        
	        return GetHashCode(this);
        }

	    public int GetHashCode(CompositeKey obj)
	    {
		    // Seeding with the count separates keys of different lengths. Only the values
		    // before the first null count, as CompareKeys checks no further, and XOR ignores
		    // the order of the values.
		    int result = obj.GetKeys().Count << 20;
		    for (int i = 0; i < obj.GetKeys().Count; i++) 
		    {
			    if(obj.GetKeys()[i] == null) break;
			    result ^= obj.GetKeys()[i].GetHashCode();
		    }
		    return result;
	    }

        /// <summary>
        /// Both keys must have the same count. A null at the same position in both ends the scan
        /// with a match, so {1, null, 2} equals {1, null, 3}.
        /// </summary>
        protected virtual bool CompareKeys(CompositeKey x, CompositeKey y)
        {
            if (x.GetKeys().Count == y.GetKeys().Count)
            {
                for (int i = 0; i < x.GetKeys().Count; i++)
                {
                    if (x.GetKeys()[i] == null && y.GetKeys()[i] == null)
                        break;
                    if (x.GetKeys()[i] == null || y.GetKeys()[i] == null ||
                        !x.GetKeys()[i].Equals(y.GetKeys()[i]))
                        return false;
                }
                return true;
            }
            return false; 
        }
    }
 
}
