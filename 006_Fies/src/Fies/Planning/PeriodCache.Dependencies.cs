namespace Fies.Planning
{
    using System;
    using System.Collections.Generic;
    using PriteTra.Expression;
    using Record = EntityFactories.EntityRecord;

    public static partial class PeriodCache
    {
        /// <summary>
        /// What ApplyDependencies shares between its filters: the paths of
        /// SECTION_DEPEND_SETTINGS by section guid.
        /// </summary>
        private sealed class DependencyContext
        {
            public Dictionary<Guid, Path> PathsById;

            /// <summary>The key (or value) a settings row holds for the section.</summary>
            public object GetSettingValue(Record setting, Guid sectionId)
            {
                return Lexem.AsValue(setting.GetFieldValue(PathsById[sectionId]));
            }
        }

        /// <summary>
        /// Keeps the settings rows whose value for one section equals the value the target
        /// record already holds for it.
        /// </summary>
        private sealed class DependencyMatch
        {
            public DependencyContext Paths;
            public KeyValuePair<Guid, Path> Pair;
            public object Value;

            public bool ValueMatches(Record setting)
            {
                return Equals(Paths.GetSettingValue(setting, Pair.Key), Lexem.AsValue(Value));
            }
        }

        /// <summary>
        /// Reads the value of one section from a settings row, so rows that share it group
        /// together as one candidate.
        /// </summary>
        private sealed class DuplicateCheck
        {
            public DependencyContext Paths;
            public KeyValuePair<Guid, Path> Pair;

            public object GetPathValue(Record setting)
            {
                return Paths.GetSettingValue(setting, Pair.Key);
            }
        }
    }
}
