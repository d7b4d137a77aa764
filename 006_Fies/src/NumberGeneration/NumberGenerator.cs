/*
 * Obtains a generated integer by running a named Process with an entity id and a number name.
 */
using VCLib.Common;

namespace NumberGeneration
{
    public static class NumberGenerator
    {
        public static int GenerateNumber(int entityId, string numberName)
        {
            Process process = new Process("GenerateNumberProcess");
            process.SetParameterValue("EntityID", entityId);
            process.SetParameterValue("NumberName", numberName);
            // The result is the entry keyed by the process itself, cast to int.
            return (int) process.Run()[process];
        }

        public static int GenerateNumberByName(string connectionName, string numberName)
        {
            return GenerateNumber(EntityFactories.EntityRecord.GetSectionByName(connectionName).GetId(), numberName);
        }
    }
}
