/*
 * Produces a string number by running a named Process with an entity id, a code name and start and
 * end series values.
 */
using VCLib.Common;

namespace SpravkaGibddNumbers
{
    public static class SpravkaGibddNumberGenerator
    {
        public static string GenerateSpravkaGibddNumber(int entityId, string codeName, string startSeriaNumber, string endSeriaNumber)
        {
            Process process = new Process("GenerateSpravkaGibddNumberProcess");
            process.SetParameterValue("EntityID", entityId);
            // The code name is passed under the "NumberName" parameter key.
            process.SetParameterValue("NumberName", codeName);
            process.SetParameterValue("StartSeriaNumber", startSeriaNumber);
            process.SetParameterValue("EndSeriaNumber", endSeriaNumber);
            return (string)process.Run()[process];
        }
    }
}
