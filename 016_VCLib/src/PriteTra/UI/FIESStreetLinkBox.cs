using System.Collections.Generic;
using EntityFactories;

namespace PriteTra.UI
{
    /// <summary>
    /// The street link box of the FIES address forms: offers the streets of the city the
    /// record holds (its City field), every street when no city is chosen.
    /// </summary>
    public class FIESStreetLinkBox : FIESLinkBox
    {
        protected override List<EntityRecord> GetChoices()
        {
            List<EntityRecord> streets = base.GetChoices();
            EntityRecord owner = Connector.Owner;
            if (owner == null || !owner.GetFields().Contains("City"))
                return streets;
            EntityRecord city = owner.GetFields()["City"].Value as EntityRecord;
            if (city == null)
                return streets;
            return streets.FindAll(street => street.GetFields().Contains("City") && EntityRecord.AreEqual(street.GetFields()["City"].Value as EntityRecord, city));
        }
    }
}
