using System;
using System.IO;

namespace Caldanix.Tests
{
    /// <summary>
    /// Where the tests find the repository and the local PostgreSQL (.ci/run starts it).
    /// </summary>
    static class TestSettings
    {
        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(Path.GetDirectoryName(typeof(TestSettings).Assembly.Location));
                while (!File.Exists(Path.Combine(dir.FullName, "Caldanix.sln")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        public static string PgHost { get { return Environment.GetEnvironmentVariable("CALDANIX_PGHOST") ?? "127.0.0.1"; } }
        public static string PgUser { get { return Environment.GetEnvironmentVariable("CALDANIX_PGUSER") ?? "postgres"; } }
        public static string PgPassword { get { return Environment.GetEnvironmentVariable("CALDANIX_PGPASSWORD") ?? "postgres"; } }

        public static string NewTempDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), "caldanix-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
