/*
 * Plan proxy for one financial plan item. The row's values sit in ItemArray, two dictionaries
 * keyed by integer index hold modified and child-modified values, and nullable decimal fields
 * start as null until they are assigned.
 */
using System.Collections.Generic;
using VCLib.Client;
using FIES.Entities;
using Coefficient = CoefficientModels.CoefficientEntity;

namespace FIES.Client.CustomClasses
{
    public class FinItemProxy : PlanProxy
    {
        public object[] ItemArray { get; set; }

        /// <summary>
        /// readonly fixes only the dictionary reference, so entries can still be added and removed.
        /// </summary>
        private readonly Dictionary<int, object> modifedData;
        private readonly Dictionary<int, object> childModifedData;
        private List<Coefficient> coefficents = null;

        public FinPlanItem FinPlanItem { get; set; }

        private PlanLimitKey key;

        private decimal? _SOULSUM = null;

        private decimal? _DSUM = null;

        public List<object> AllItems;

        private decimal? _KDPV = null;

        private decimal? _KDint = null;

        private decimal? _CDint = null;

        private decimal? _SOULSUM_REAL = null;

        private decimal? _SOULVOL_REAL = null;

        private static bool HashInitialized { get; set; }

        /// <summary>
        /// Static, so all instances share one table keyed by decimal, and the static
        /// HashInitialized flag is a single flag for the whole process.
        /// </summary>
        private static readonly Dictionary<decimal, CDIntData> cdIntHash = new Dictionary<decimal, CDIntData>();
        
        /// <summary>
        /// Static nullable struct that is shared by every instance, where null means no GroupInfo
        /// has been assigned.
        /// </summary>
        private static GroupInfo? _GroupInfo = null;

        public event ChangeBaseObjectEventHandler ChangeBaseObject;

        private class CDIntData
        {
            public decimal Cnt;
            public decimal CntDX;
        }

        /// <summary>
        /// Being a value type, a copy taken from _GroupInfo does not change the stored value when
        /// it is edited.
        /// </summary>
        struct GroupInfo
        {
            public decimal Min;
            public decimal Max;
            public decimal GroupCountHash;
        }
    }
}
