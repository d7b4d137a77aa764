/*
 * Builds and optionally runs a Process that receives a TpFinCloseEntity, a data request per Guid
 * and a TpFinIndexMap per Guid; CreateTpFinCloseProcess configures it, and RunTpFinClose runs it
 * at once and discards any result.
 */
using System;
using System.Collections.Generic;
using VCLib.Common;
using TpFinCloseModels;

namespace TpFinClose
{
    public static class TpFinCloseService
    {
        /// <summary>
        /// Groups three index collections for one Guid key of the mapping parameter; the readonly
        /// fields fix the references but not the contents.
        /// </summary>
        [Serializable]
        public class TpFinIndexMap
        {
            public readonly List<int> CoefIndexes;
            public readonly Dictionary<int, string> MonthsIndexes;
            public readonly Dictionary<Guid, int> TarifIndexes;

            public TpFinIndexMap(List<int> coefIndexes, Dictionary<int, string> monthsIndexes, Dictionary<Guid, int> tarifIndexes)
            {
                this.CoefIndexes = coefIndexes;
                this.MonthsIndexes = monthsIndexes;
                this.TarifIndexes = tarifIndexes;
            }
        }

        public static void RunTpFinClose(
            TpFinCloseEntity tpFin,
            Dictionary<Guid, DataRequest> tpFinQueriesParam,
            Dictionary<Guid, TpFinIndexMap> tpFinResultMappingParam)
        {
            CreateTpFinCloseProcess(tpFin, tpFinQueriesParam, tpFinResultMappingParam).Run();
        }

        /// <summary>
        /// Returns the configured Process without running it, so the caller decides when to call
        /// Run.
        /// </summary>
        public static Process CreateTpFinCloseProcess(
            TpFinCloseEntity tpFin,
            Dictionary<Guid, DataRequest> tpFinQueriesParam,
            Dictionary<Guid, TpFinIndexMap> tpFinResultMappingParam)
        {
            Process p = new Process("TpFinCloseProcessName", tpFin);
            p.SetParameterValue("TpFinQueriesParamName", tpFinQueriesParam);
            p.SetParameterValue("TpFinResultMappingParamName", tpFinResultMappingParam);
            // Sets the progress indication options and the caption shown while the process runs.
            p.SetIndicationMode(false, true, false, 1000, "Формирование записей утвержденного финансового плана...");
            return p;
        }
    }
}
