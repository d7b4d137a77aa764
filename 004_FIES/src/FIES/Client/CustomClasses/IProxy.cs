/*
 * Contract for reading and writing a proxy's attributes by string name.
 */
using PriteTra.Expression;
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public interface IProxy
    {
        object GetAttribute(string name);
        void SetAttribute(string name, object value);
    }
}
