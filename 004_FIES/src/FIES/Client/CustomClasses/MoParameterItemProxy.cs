/*
 * Plan proxy for one MoParameterItem, holding a Guid-keyed dictionary of MoParameter entities that
 * stays null until assigned, plus a ChangeBaseObject event.
 */
using System;
using System.Collections.Generic;
using PriteTra.Expression;
using FIES.Entities;
using MoParameter = MoParameters.MoParameterEntity;
using MoParameterItem = MoParameterItems.MoParameterItemEntity;

namespace FIES.Client.CustomClasses
{
    public class MoParameterItemProxy : PlanProxy
    {
        private Dictionary<Guid, MoParameter> _values = null;
        private MoParameterItem _moParameterItem;

        public event ChangeBaseObjectEventHandler ChangeBaseObject;
    }
}
