/*
 * Supplies runtime strings from an embedded resource and resolves assembly requests from a second
 * embedded resource. StringTable is read once in its static constructor, and after that every
 * GetString call is an array lookup. AssemblyLoader builds its cache on its first call: it loads
 * one resource, passes its bytes through DeCryptDll.DeCrypt.DecryptByteArray, loads the result as
 * an assembly, and then answers later requests from that cache.
 */
namespace Protect_System
{
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.IO;
	using System.IO.Compression;
	using System.Reflection;
	using System.Reflection.Emit;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Cryptography;
	using System.Security.Permissions;
	using System.Text;

    internal static class StringTable
    {
        /// <summary>
        /// Filled once by the static constructor; GetString assumes this has already happened.
        /// </summary>
        private static string[] strings;

        static StringTable() { LoadStrings(); }

        internal static void LoadStrings()
        {
            Assembly executingAssembly = Assembly.GetExecutingAssembly();
            using (Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(executingAssembly.GetName().Name + "_HiddenStrings"))
            {
                byte[] buffer = new byte[manifestResourceStream.Length];
                manifestResourceStream.Read(buffer, 0, (int) manifestResourceStream.Length);
                // The first int32 is the string count n; it is followed by n int32 start offsets,
                // and then by UTF-16 text.
                strings = new string[BitConverter.ToInt32(buffer, 0)];
                int count = BitConverter.ToInt32(buffer, 4);
                // Each string runs from its own start offset to the next one. With n = 2 and
                // offsets 12 and 16, string 0 covers bytes 12 to 16, which is two characters.
                for (int i = 0; i < (strings.Length - 1); i++)
                {
                    int index = count;
                    count = BitConverter.ToInt32(buffer, (i + 2) * 4);
                    strings[i] = Encoding.Unicode.GetString(buffer, index, count - index);
                }
                // The last string has no following offset, so it runs to the end of the buffer.
                strings[strings.Length - 1] = Encoding.Unicode.GetString(buffer, count, buffer.Length - count);
            }
        }

        internal static string GetString(int index)
        {
            // An index outside 0 to n - 1 throws IndexOutOfRangeException.
            return strings[index];
        }
    }

    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    public static class AssemblyLoader
    {
        internal static Assembly MainAssembly;
        internal static Dictionary<string, Assembly> AssemblyCache;

        /// <summary>
        /// Matches the ResolveEventHandler signature, so it can be attached to
        /// AppDomain.AssemblyResolve.
        /// </summary>
        internal static Assembly ResolveAssembly(object sender, ResolveEventArgs args)
        {
            // The cache is built on the first request only; later calls go straight to the lookup.
            if (AssemblyCache == null)
            {
                AssemblyCache = new Dictionary<string, Assembly>();
                string name = "Pol_0.nir";
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(name))
                {
                    byte[] buffer = new byte[stream.Length];
                    stream.Read(buffer, 0, buffer.Length);
                    MainAssembly = Assembly.Load(DeCryptDll.DeCrypt.DecryptByteArray(buffer));
                }
                string[] manifestResourceNames = MainAssembly.GetManifestResourceNames();
                for (int i = 0; i < manifestResourceNames.Length; i++)
                {
                    // Each manifest resource name of the loaded assembly becomes a key that maps
                    // to that same assembly.
                    AssemblyCache.Add(manifestResourceNames[i], MainAssembly);
                }
            }
            // Only requests whose name equals one of those keys get the loaded assembly; every
            // other request returns null and is left to other resolvers.
            if (AssemblyCache.ContainsKey(args.Name))
            {
                return MainAssembly;
            }
            return null;
        }
    }
}
