using System;
using System.Linq;
using DataObjects;
using Fies.AgeGroup;
using ParameterGroups;
using PlanParameters;
using MonthValue = DataObjects.FieldDefinition;
using Record = EntityFactories.EntityRecord;

namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        /// <summary>
        /// The lambdas of PeriodCache, created once: the instance methods are the bodies, the
        /// static fields cache the delegates some callers build from them.
        /// </summary>
        private sealed class DelegateCache
        {
            public static readonly DelegateCache Instance = new DelegateCache();

            public static Func<object[], bool> ArrayPredicate;
            public static Func<object[], Guid> ToGuid;
            public static Func<decimal, decimal> RoundDecimal;

            /// <summary>A copied row names an existing plan item when cell 0 holds a non-empty guid.</summary>
            public bool HasValidId(object[] row)
            {
                return row[0] is Guid && (Guid)row[0] != Guid.Empty;
            }

            public Guid GetId(object[] row)
            {
                return (Guid)row[0];
            }

            /// <summary>The default weight: every value weighs the same.</summary>
            public decimal ReturnOne(decimal value)
            {
                return decimal.One;
            }

            public object SelectGroupKey2(IGrouping<object, Record> group)
            {
                return group.Key;
            }

            public int GetSortValue(ParameterGroupEntity group)
            {
                return group.ParameterOrder.AsInt();
            }

            /// <summary>The month columns keep the order of the metadata.</summary>
            public int ReadCount(MonthValue column)
            {
                return column.Owner.Fields.IndexOf(column);
            }

            /// <summary>A month column is a stored value column: not the key and not a reference.</summary>
            public bool IsEligible(MonthValue column)
            {
                return column.IsStored && column.Kind != FieldKind.Id && column.Kind != FieldKind.Link;
            }

            public string ReadText(MonthValue column)
            {
                return column.GetColumnName();
            }

            public Schema.FieldDescriptor CreatePath(MonthValue column)
            {
                return new Schema.FieldDescriptor(column.GetColumnName());
            }

            public Schema.FieldDescriptor CreateSecondPath(MonthValue column)
            {
                return new Schema.FieldDescriptor(column.GetColumnName());
            }
        }

        /// <summary>Matches the age groups already collected against the age group of one parameter.</summary>
        private sealed class ItemFilter
        {
            public ParameterDefinition Source;

            public bool MatchesPrimaryKey(AgeGroupEntity group)
            {
                return Equals(group.PrimaryKey, Source.GetAgeGroup().PrimaryKey);
            }
        }
    }
}
