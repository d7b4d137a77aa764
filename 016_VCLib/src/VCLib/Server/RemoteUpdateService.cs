using System;
using System.Configuration;
using System.IO;
using System.Linq;
using __n0c690e4bc146ca4f57afa197;

namespace VCLib.Server
{
    /// <summary>
    /// The update service the update utility asks (over remoting): it offers the packages of the
    /// folder named by the setting "UpdateFolder" (relative to the server's folder), one zip file
    /// per version named "PRODUCT_VERSION.zip"; the id of a package is its file name.
    /// </summary>
    public class RemoteUpdateService : MarshalByRefObject, IRemoteUpdateService
    {
        private static string Folder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["UpdateFolder"] ?? "updates";
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
            }
        }

        /// <summary>The file of the newest package of the product, with its version, or null.</summary>
        private static Tuple<string, Version> Newest(string productName)
        {
            if (!Directory.Exists(Folder))
                return null;
            return Directory.GetFiles(Folder, productName + "_*.zip")
                .Select(file => Tuple.Create(file, ParseVersion(Path.GetFileNameWithoutExtension(file).Substring(productName.Length + 1))))
                .Where(package => package.Item2 != null)
                .OrderByDescending(package => package.Item2)
                .FirstOrDefault();
        }

        private static Version ParseVersion(string text)
        {
            Version version;
            return Version.TryParse(text, out version) ? version : null;
        }

        public void __n53e67eec1f644aca87cd3a96(string productName, Version productVersion, ref int updateSize, ref string updateId)
        {
            Tuple<string, Version> newest = Newest(productName);
            if (newest == null || newest.Item2 <= productVersion)
            {
                updateSize = 0;
                return;
            }
            updateSize = (int)new FileInfo(newest.Item1).Length;
            updateId = Path.GetFileName(newest.Item1);
        }

        public byte[] f1ecdf145c374243b52b7bb54e0afd73(string updateId, int offset, int length)
        {
            using (var stream = File.OpenRead(Path.Combine(Folder, Path.GetFileName(updateId))))
            {
                stream.Position = offset;
                var buffer = new byte[Math.Max(0, Math.Min(length, stream.Length - offset))];
                int read = 0;
                while (read < buffer.Length)
                    read += stream.Read(buffer, read, buffer.Length - read);
                return buffer;
            }
        }

        public bool ddfe11665d4e4ff3822f2753adbc0ae3(string updateId)
        {
            string name = Path.GetFileName(updateId);
            int separator = name.LastIndexOf('_');
            if (separator < 0)
                return false;
            Tuple<string, Version> newest = Newest(name.Substring(0, separator));
            return newest != null && Path.GetFileName(newest.Item1) == name;
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
