/*
 * Row model for one coefficient: a name, the coefficient record and its Guid, a parameter Guid and
 * a private nullable decimal value.
 */
using System;
using FIES.Entities;
using PriteTra.Expression;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    public class CoefRow
    {
        /// <summary>
        /// Being nested, this delegate is a different type from any top-level
        /// ChangeBaseObjectEventHandler, so handlers must match CoefRow's own type.
        /// </summary>
        public delegate void ChangeBaseObjectEventHandler(object sender, ChangeBaseObjectEventArgs e);
        public event ChangeBaseObjectEventHandler ChangeBaseObject;
        private Decimal? _CoefficientValue;

        public string Name { get; set; }

        public BaseObject Coefficient { get; set; }

        public Guid CoefficientId { get; set; }

        public Guid ParameterId { get; set; }
    }
}
