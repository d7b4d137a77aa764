/*
 * Plan proxy that keeps one entity record in an internal field and declares a ChangeBaseObject
 * event.
 */
using VCLib.Client;
using FIES.Entities;
using PriteTra.Expression;
using BaseObject = EntityFactories.EntityRecord;

namespace FIES.Client.CustomClasses
{
    public class BaseObjectItemProxy : PlanProxy
    {
        internal BaseObject _DataObject;

        public event ChangeBaseObjectEventHandler ChangeBaseObject;
    }
}
