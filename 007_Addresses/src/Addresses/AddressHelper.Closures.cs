using System;
using System.Collections.Generic;
using System.Linq;
using CompositeKeys;
using EntityFactories;
using FiesPlanItems;
using InsurerRegistry;
using MeetingResolveModel;
using PlanRequests;
using PlanValues;
using PlanValueSmos;
using Fies.Planning;
using Fies.RequestsInProtocol;

namespace Addresses
{
    /// <summary>
    /// The selectors and filters the distribution of a meeting protocol by insurer (HandleStage,
    /// FIES.MEETING_PROTOCOL_ON_REQUEST) passes to LINQ. A coefficient key is the row key of
    /// PeriodCache.GetSmoothingCoefficients: the insurer's OGRN first, then one value per key path
    /// of FIES.SMO_COEF_MONTH_VALUES (null where the row holds for any value).
    /// </summary>
    internal partial class AddressHelper
    {
        private sealed class EntitySelectors
        {
            public static readonly EntitySelectors Instance = new EntitySelectors();

            /// <summary>The plan request a request of the protocol stands for.</summary>
            public PlanRequestEntity ExtractKey(RequestInProtocolEntity department)
            {
                return department.PlanRequest;
            }

            /// <summary>The first part of a coefficient key: the insurer's OGRN.</summary>
            public object GetFirstListItem(CompositeKey key)
            {
                return key.GetKeys()[0];
            }

            /// <summary>The insurer (FIES.SMO) with the OGRN, or null.</summary>
            public EntityRecord ResolveEntity(object ogrn)
            {
                DataQuery query = new DataQuery("FIES.SMO", new BinaryExpression(InsuranceOrgRef.OgrnKey, new ArrayValue(ogrn)));
                query.Top = 1;
                return query.Execute().FirstOrDefault();
            }

            /// <summary>Items of the request that were not flagged (they take part in the distribution).</summary>
            public bool IsNotFlagged2(Tuple<PathSegments, bool> item)
            {
                return !item.Item2;
            }

            public PathSegments SelectFirstListItem(Tuple<PathSegments, bool> item)
            {
                return item.Item1;
            }

            /// <summary>Items that are copied unchanged.</summary>
            public bool GetFlag(Tuple<PathSegments, bool> item)
            {
                return item.Item2;
            }

            public PathSegments GetKey(Tuple<PathSegments, bool> item)
            {
                return item.Item1;
            }

            /// <summary>The number of plan items a limit covers.</summary>
            public int CountItems(KeyValuePair<MeetingResolveEntity, Tuple<decimal, List<PathSegments>>> limit)
            {
                return limit.Value.Item2.Count;
            }

            /// <summary>The amount of a plan value (0 when empty).</summary>
            public decimal GetAmount(PlanValue record)
            {
                return record.GetValue().Value.GetValueOrDefault();
            }
        }

        /// <summary>The key paths of the coefficient rows of one department, to order the keys by.</summary>
        private sealed class ListIndexer
        {
            public ExpressionList Items;

            /// <summary>The last key part (the key has the OGRN and then one part per path).</summary>
            public object SelectByIndex(CompositeKey key)
            {
                return key.GetKeys()[Items.Count];
            }
        }

        private sealed class IndexAccessor
        {
            public int index;

            public object ItemAt(CompositeKey key)
            {
                return key.GetKeys()[index];
            }
        }

        /// <summary>One limit (a resolution and the plan items it covers) being scaled.</summary>
        private sealed class KeyMatchContext
        {
            public ListIndexer itemContext;
            public KeyValuePair<MeetingResolveEntity, Tuple<decimal, List<PathSegments>>> targetEntry;

            /// <summary>
            /// A plan value no earlier limit scaled, of the parameter the resolution names (any when
            /// it names none).
            /// </summary>
            public bool IsUnmatchedKey(PlanValue record)
            {
                if (record.IsFinal)
                    return false;
                EntityRecord parameter = targetEntry.Key.PlanParameter();
                return parameter == null || EntityRecord.AreEqual(record.GetPlanParameter(), parameter);
            }
        }

        /// <summary>One plan value whose months are split over the insurers.</summary>
        private sealed class ZipMismatchContext
        {
            public KeyMatchContext keyContext;
            public PlanValue session;

            /// <summary>
            /// A coefficient key none of whose parts differs from the value of the plan item at the
            /// same key path (a null part holds for any value).
            /// </summary>
            public bool HasNoMismatch(CompositeKey key)
            {
                object[] values = PeriodCache.ResolveValues((object[])keyContext.itemContext.Items.Evaluate(session.GetPlanItem(), null), PeriodCache.ObjectArrayConverter.Default);
                List<object> parts = key.GetKeys();
                for (int i = 0; i < values.Length && i + 1 < parts.Count; i++)
                {
                    if (parts[i + 1] != null && !parts[i + 1].Equals(values[i]))
                        return false;
                }
                return true;
            }
        }

        /// <summary>The insurer rows and the coefficient keys of one insurer.</summary>
        private sealed class PrimaryKeyFilter
        {
            public EntityRecord entity;

            public bool HasSameName(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), entity);
            }

            public bool PrimaryKeyMatches(CompositeKey key)
            {
                return Equals(key.GetKeys()[0], ((InsuranceOrgRef)entity).Ogrn().Value);
            }
        }

        private sealed class NameMatchFilter
        {
            public EntityRecord name;

            public bool NameEquals(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), name);
            }
        }

        private sealed class NameEqualityFilter
        {
            public EntityRecord label;

            public bool LabelEquals(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), label);
            }

            public bool LabelMatches(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), label);
            }
        }

        private sealed class TitleEqualityFilter
        {
            public EntityRecord title;

            public bool TitleEquals(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), title);
            }

            public bool TitleMatches(PlanValueSmo value)
            {
                return EntityRecord.AreEqual(value.GetSmo(), title);
            }
        }
    }
}
