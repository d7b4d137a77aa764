/*
 * The NoModified, Modified and ChildModified states, with explicit values 0, 1 and 2.
 */
namespace FIES.Client.CustomClasses
{
    public enum ModifiedType { NoModified = 0, Modified = 1, ChildModified = 2 }
}
