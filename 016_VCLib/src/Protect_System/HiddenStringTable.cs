using System.Reflection;
using System.Resources;

namespace Protect_System
{
    /// <summary>
    /// The hidden strings of an assembly, the resource "&lt;assembly&gt;_HiddenStrings". The program
    /// ships no such resource and holds no code that reads one: making the table reports the missing
    /// resource, so a path that needs a hidden string stops at its first use.
    /// </summary>
    public class HiddenStringTable
    {
        public HiddenStringTable(Assembly assembly)
        {
            throw new MissingManifestResourceException("The resource " + assembly.GetName().Name + "_HiddenStrings is not shipped.");
        }

        public string this[int index]
        {
            get { throw new MissingManifestResourceException("No hidden string " + index + " is shipped."); }
        }
    }
}
