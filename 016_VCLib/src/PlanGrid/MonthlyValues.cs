using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// The split of a plan value over the twelve months of its period (data object 545): one amount a month.
    /// </summary>
    [Serializable]
    public class MonthlyValues : NodeInterop.AccountState
    {
        protected MonthlyValues(string dataName) : base(dataName)
        {
        }

        protected MonthlyValues(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected MonthlyValues(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        private Fields.IntegerField Month(string column)
        {
            return (Fields.IntegerField)GetFields()[column];
        }

        public Fields.IntegerField January() { return Month("January"); }
        public Fields.IntegerField February() { return Month("February"); }
        public Fields.IntegerField March() { return Month("March"); }
        public Fields.IntegerField April() { return Month("April"); }
        public Fields.IntegerField May() { return Month("May"); }
        public Fields.IntegerField June() { return Month("June"); }
        public Fields.IntegerField July() { return Month("July"); }
        public Fields.IntegerField August() { return Month("August"); }
        public Fields.IntegerField September() { return Month("September"); }
        public Fields.IntegerField October() { return Month("October"); }
        public Fields.IntegerField November() { return Month("November"); }
        public Fields.IntegerField December() { return Month("December"); }

        /// <summary>The sum of the twelve months (an empty month counts 0).</summary>
        public int GetTotal()
        {
            return January().AsInt() + February().AsInt() + March().AsInt() + April().AsInt() + May().AsInt() + June().AsInt()
                + July().AsInt() + August().AsInt() + September().AsInt() + October().AsInt() + November().AsInt() + December().AsInt();
        }
    }
}
