using System.Collections.Generic;
using System.Linq;
using InsurerRegistry;

namespace Fies.Planning
{
    public static partial class PeriodCache
    {
        /// <summary>
        /// The insurer (FIES.SMO) a coefficient key starts with (GetSmoothingCoefficients gives the
        /// insurer's OGRN there), or null; each OGRN is read once per distribution.
        /// </summary>
        public static InsuranceOrgRef SmoByOgrn(object ogrn, Dictionary<object, InsuranceOrgRef> found)
        {
            InsuranceOrgRef smo;
            if (ogrn == null)
                return null;
            if (found.TryGetValue(ogrn, out smo))
                return smo;
            DataQuery query = new DataQuery("FIES.SMO", new BinaryExpression(InsuranceOrgRef.OgrnKey, new ArrayValue(ogrn)));
            query.Top = 1;
            return found[ogrn] = query.Execute().OfType<InsuranceOrgRef>().FirstOrDefault();
        }
    }
}
