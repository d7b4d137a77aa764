/*
 * Returns the value for a configuration member by running a Process that takes the member name as
 * its argument, without casting it.
 */
using VCLib.Common;

namespace Remote
{
    public static class ServerConfigurationProvider
    {
        public static object GetServerConfiguration(string configurationMember)
        {
            Process process = new Process(
                "ServerConfigurationProcess",
                configurationMember);

            return process.Run()[process];
        }
    }
}
