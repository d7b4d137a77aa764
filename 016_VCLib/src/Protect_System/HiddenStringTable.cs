using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;

namespace Protect_System
{
    /// <summary>
    /// The hidden strings of an assembly: the resource "&lt;assembly&gt;_HiddenStrings" (a count, the
    /// offsets, then the UTF-16 texts), laid out as 012's StringTable reads it. The program ships
    /// no such resource, so reading one throws.
    /// </summary>
    public class HiddenStringTable
    {
        private readonly string[] strings;

        public HiddenStringTable(Assembly assembly)
        {
            string name = assembly.GetName().Name + "_HiddenStrings";
            using (Stream stream = assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                    throw new MissingManifestResourceException("The resource " + name + " is not shipped.");
                byte[] buffer = new byte[stream.Length];
                stream.Read(buffer, 0, buffer.Length);
                strings = new string[BitConverter.ToInt32(buffer, 0)];
                int end = BitConverter.ToInt32(buffer, 4);
                for (int i = 0; i < strings.Length; i++)
                {
                    int start = end;
                    end = i + 1 < strings.Length ? BitConverter.ToInt32(buffer, (i + 2) * 4) : buffer.Length;
                    strings[i] = Encoding.Unicode.GetString(buffer, start, end - start);
                }
            }
        }

        public string this[int index]
        {
            get { return strings[index]; }
        }
    }
}
