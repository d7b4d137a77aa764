/*
 * Returns the server version string read from the result of a named Process.
 */
using VCLib.Common;

namespace ServerVersion
{
    public static class ServerVersionProvider
    {
        public static string GetServerVersion()
        {
            Process process = new Process("GetServerVersion");

            return (string) process.Run()[process];
        }
    }
}
