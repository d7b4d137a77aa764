/*
 * Changes how keys match: a position that is null in both keys is skipped instead of ending the
 * comparison. Hashing and construction are inherited.
 */
using System;
using System.Collections.Generic;
 
namespace CompositeKeys.Lenient
{
    public class LenientCompositeKey : CompositeKey
    {
	    public LenientCompositeKey() {
	    }
	    public LenientCompositeKey(CompositeKey etalon) : base(etalon) {
	    }
	    public LenientCompositeKey(IEnumerable<object> keys) : base(keys) {}
	   
	    protected override bool CompareKeys(CompositeKey x, CompositeKey y)
	    {
		    if (x.GetKeys().Count == y.GetKeys().Count)
		    {
			    for (int i = 0; i < x.GetKeys().Count; i++)
			    {
				    // Here {1, null, 2} and {1, null, 3} differ, because values after a shared
				    // null are still compared.
				    if (x.GetKeys()[i] != null || y.GetKeys()[i] != null)
				    {
					    if (x.GetKeys()[i] == null || y.GetKeys()[i] == null || 
					        !x.GetKeys()[i].Equals(y.GetKeys()[i])) 
						    return false;
				    }
			    }
			    return true;
		    }
		    return false; 
	    }
    }
}
