/*
 * Resolves an address entity to one matching CALDANIX.ADDRESS record, using a caller-supplied
 * Hashtable as a per-request cache. ResolveAddress first normalizes the five text fields, then
 * checks the cache, then queries for the first record that matches all seven lookup columns. If
 * nothing matches, it falls back to the entity itself or to a new copy, and stores the result in
 * the cache. ToTitleCase is a separate string helper that capitalizes each segment split by spaces
 * or hyphens.
 */
using CALDANIX.Entities;
using ADDRESS = AddressModel.AddressEntity;
using System;
using System.Collections;
using BOROUGH = CityModel.CityEntity;
using COUNTY = Address.Streets.Street;
using EntityChange = AttributeSet;
using ConditionGroup = DependencyBuilder;
using CommandParameter = BinaryExpression;
using ValueExpression = ArrayValue;
using EntityRequest = DataQuery;
using FieldList = EntityCollection;

namespace Addresses
{
    using PathSegment = ConfigOption;
    using ParameterValue = ItemReference;

    /// <summary>
    /// Resolves addresses against matching local CALDANIX.ADDRESS records
    /// </summary>
    internal partial class AddressHelper : ProcessBase
    {
        /// <summary>
        /// Word separators for ToTitleCase; they are trimmed from both ends and kept between words.
        /// </summary>
        private static readonly char[] Separators = new char[] { ' ', '-' };

        /// <summary>
        /// Gets the matching local entity for this address instance using a request-based in-memory cache as backend
        /// </summary>
        public static ADDRESS ResolveAddress(ADDRESS e, Hashtable q)
        {
            // An existing entity gets a fresh change set listing the seven lookup columns, and its
            // read-only flag is cleared so the normalizing assignments below can write its text
            // fields.
            if (!e.IsNew)
            {
                e.SetChange(new EntityChange());
                e.ChangedColumns.Add(ADDRESS.AttrSalutation);
                e.ChangedColumns.Add(ADDRESS.AttrName);
                e.ChangedColumns.Add(ADDRESS.AttrName2);
                e.ChangedColumns.Add(ADDRESS.AttrName3);
                e.ChangedColumns.Add(ADDRESS.AttrInstitution);
                e.ChangedColumns.Add(ADDRESS.AttrBorough);
                e.ChangedColumns.Add(ADDRESS.AttrCounty);
                e.SetReadOnly(false);
            }

            // Normalization applied to each text field: null becomes an empty string and non-empty
            // values are trimmed, so " Smith " and "Smith" yield the same query values. An empty
            // string is left as it is.
            if (e.IsNew || e.addr_salutation.IsPropertyChangedOrAssigned())
            {
                if (e.addr_salutation.IsNull)
                {
                    e.addr_salutation.Value = string.Empty;
                }
                else if (e.addr_salutation.Value.Length > 0)
                {
                    e.addr_salutation.Value = e.addr_salutation.Value.Trim();
                }
            }
            if (e.IsNew || e.addr_name.IsPropertyChangedOrAssigned())
            {
                if (e.addr_name.IsNull)
                {
                    e.addr_name.Value = string.Empty;
                }
                else if (e.addr_name.Value.Length > 0)
                {
                    e.addr_name.Value = e.addr_name.Value.Trim();
                }
            }
            if (e.IsNew || e.addr_name_2.IsPropertyChangedOrAssigned())
            {
                if (e.addr_name_2.IsNull)
                {
                    e.addr_name_2.Value = string.Empty;
                }
                else if (e.addr_name_2.Value.Length > 0)
                {
                    e.addr_name_2.Value = e.addr_name_2.Value.Trim();
                }
            }
            if (e.IsNew || e.addr_name_3.IsPropertyChangedOrAssigned())
            {
                if (e.addr_name_3.IsNull)
                {
                    e.addr_name_3.Value = string.Empty;
                }
                else if (e.addr_name_3.Value.Length > 0)
                {
                    e.addr_name_3.Value = e.addr_name_3.Value.Trim();
                }
            }
            // Institution gets the same null-to-empty and trim treatment as the name fields.
            if (e.IsNew || e.addr_institution.IsPropertyChangedOrAssigned())
            {
                if (e.addr_institution.IsNull)
                {
                    e.addr_institution.Value = string.Empty;
                }
                else if (e.addr_institution.Value.Length > 0)
                {
                    e.addr_institution.Value = e.addr_institution.Value.Trim();
                }
            }

            // Cached?
            ADDRESS a = (ADDRESS)q[BuildItemKey(e)];

            // A cache hit returns the instance already resolved for this key, so no query is
            // issued.
            if (a != null)
            {
                return a;
            }

            // Try to find a matching local record.
            ConditionGroup sq = new ConditionGroup();
            // Each normalized text field becomes an equality condition; all seven conditions
            // together form the match criteria.
            sq.Add(new CommandParameter(ADDRESS.AttrSalutation, new ValueExpression((object)e.addr_salutation.Value)));
            sq.Add(new CommandParameter(ADDRESS.AttrName, new ValueExpression((object)e.addr_name.Value)));
            sq.Add(new CommandParameter(ADDRESS.AttrName2, new ValueExpression((object)e.addr_name_2.Value)));
            sq.Add(new CommandParameter(ADDRESS.AttrName3, new ValueExpression((object)e.addr_name_3.Value)));
            sq.Add(new CommandParameter(ADDRESS.AttrInstitution, new ValueExpression((object)e.addr_institution.Value)));
            // A missing borough is compared against a null-valued expression, otherwise against a
            // reference to the borough entity.
            sq.Add(new CommandParameter(ADDRESS.AttrBorough, e.caldanix_borough_id == null
                ? (PathSegment)new ValueExpression((ValueExpression)null)
                : new ParameterValue(e.caldanix_borough_id, (string)null)));
            // County follows the same null-or-reference rule as borough.
            sq.Add(new CommandParameter(ADDRESS.AttrCounty, e.caldanix_county_id == null
                ? (PathSegment)new ValueExpression((ValueExpression)null)
                : new ParameterValue(e.caldanix_county_id, (string)null)));

            EntityRequest request = new EntityRequest("CALDANIX.ADDRESS", sq);
            request.Columns.Add(ADDRESS.AttrSalutation);
            request.Columns.Add(ADDRESS.AttrName);
            request.Columns.Add(ADDRESS.AttrName2);
            request.Columns.Add(ADDRESS.AttrName3);
            request.Columns.Add(ADDRESS.AttrInstitution);
            request.Columns.Add(ADDRESS.AttrBorough);
            request.Columns.Add(ADDRESS.AttrCounty);
            // Only the first matching record is fetched, even if several records match.
            request.Top = 1;
            FieldList ac = request.Execute();
            if (ac.Count > 0)
            {
                a = (ADDRESS)ac[0];
                // The found record is cached under a key built from itself rather than from the
                // input entity.
                q[BuildItemKey(a)] = a;
            }
            else
            {
                // With no match, a new entity becomes the result directly, while an existing one
                // is replaced by a newly created CALDANIX.ADDRESS instance holding copied fields.
                if (e.IsNew)
                {
                    a = e;
                }
                else
                {
                    // Create new local instance
                    a = (ADDRESS)e.CALDANIXContext.New("CALDANIX.ADDRESS", true);

                    // Initialize
                    CopyAddressFields(a, e);
                }

                // Store
                q.Add(BuildItemKey(a), a);
            }

            // The result is a cached instance, a queried record, the input itself, or a new copy.
            return a;
        }

        // Initialize
        private static void CopyAddressFields(ADDRESS a, ADDRESS e)
        {
            // The text values copied here are the ones ResolveAddress has already normalized.
            a.addr_salutation.Value = e.addr_salutation.Value;
            a.addr_name.Value = e.addr_name.Value;
            a.addr_name_2.Value = e.addr_name_2.Value;
            a.addr_name_3.Value = e.addr_name_3.Value;
            a.addr_institution.Value = e.addr_institution.Value;

            // Borough and county references are converted via GetLocal(null) and cast to the local
            // types; null stays null.
            a.caldanix_borough_id = e.caldanix_borough_id == null ? null : (BOROUGH)e.caldanix_borough_id.GetLocal(null);
            a.caldanix_county_id = e.caldanix_county_id == null ? null : (COUNTY)e.caldanix_county_id.GetLocal(null);
        }

        /// <summary>
        /// Trims spaces and hyphens from both ends, then upper-cases the first letter of each
        /// segment and lower-cases the rest, keeping single separators between segments. Example:
        /// "jOHN smith-doe" gives "John Smith-Doe". Null input is returned unchanged.
        /// </summary>
        internal static string ToTitleCase(string text)
        {
            if (text != null)
            {
                // A string made only of separators trims to empty and yields null.
                text = text.Trim(Separators);
                if (text.Length == 0)
                {
                    return null;
                }
                // A single character is simply upper-cased.
                if (text.Length == 1)
                {
                    text = text.ToUpperInvariant();
                }
                else
                {
                    // a marks the start of the current segment and end the index of the next
                    // separator, or -1 when none is left.
                    int a = 0;
                    int end = 0;
                    string strout = string.Empty;

                    do
                    {
                        end = text.IndexOfAny(Separators, a);
                        // When end equals a, the segment is empty because two separators are
                        // adjacent, and it is skipped. So "a  b" becomes "A B".
                        if (end != a)
                        {
                            // A separator follows the segment. Its first character is upper-cased,
                            // then ++a moves past it so the rest is lower-cased, and the separator
                            // is appended. Example: "jOHN " gives "John ".
                            if (end > 0)
                            {
                                char sep = text[end];
                                strout = strout + char.ToUpperInvariant(text.Substring(a, end - a).Trim()[0]).ToString() + text.Substring(++a, end - a).Trim().ToLowerInvariant() + sep.ToString();
                            }
                            else
                            {
                                // No separator remains, so the final segment runs to the end of
                                // the text. a++ skips its first, upper-cased letter before the
                                // remainder is lower-cased.
                                strout = strout + char.ToUpperInvariant(text.Substring(a++).Trim()[0]).ToString() + text.Substring(a).ToLowerInvariant();
                            }
                        }
                        // Moves past the separator. When end is -1, a becomes 0, but the loop
                        // stops anyway.
                        a = end + 1;
                    }
                    while (end > 0);

                    // Segments are joined only by the separators that were kept.
                    return strout;
                }
            }
            // This line is reached only for null input or a single upper-cased character.
            return text;
        }
    }
}
