/*
 * Search provider whose two overrides only call SearchProviderBase and return its result
 * unchanged.
 */
using System.Collections.Generic;

namespace App.Search
{
    public class SearchProvider : SearchProviderBase
    {
        public override System.Collections.Generic.List<SearchItem> SearchItems(string pText, string pFilter)
        {
            var mvResult = base.SearchItems(pText, pFilter);
            return (mvResult);
        }

        protected override void ReloadItems()
        {
            base.ReloadItems();
        }
    }
}
