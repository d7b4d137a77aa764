using System.Collections.Generic;
using EntityFactories;
using VCLib.Common;

namespace EHR.Entities
{
    /// <summary>
    /// An LPU as the LPU settings holder (App.Settings.ProgramSettingsHolder) keeps it: its
    /// settings record, and the holder, on which a process resets the LPU's data.
    /// </summary>
    public class LpuEhrObject
    {
        private readonly ProcessBase holder;
        private readonly EntityRecord lpu;

        public LpuEhrObject(ProcessBase holder, EntityRecord lpu)
        {
            this.holder = holder;
            this.lpu = lpu;
        }

        /// <summary>The LPUs of the settings holder of the context, one per settings record.</summary>
        public static IEnumerable<LpuEhrObject> GetObjects(ProcessContext settings)
        {
            var holder = settings.GetHolder<App.Settings.ProgramSettingsHolder>();
            foreach (EntityRecord record in holder.GetItems())
                yield return new LpuEhrObject(holder, record);
        }

        /// <summary>The settings record of the LPU.</summary>
        public EntityRecord GetLpu()
        {
            return lpu;
        }

        /// <summary>Runs the process on the holder that keeps the LPU ("RefreshLpuSettingsHolder": it rereads its records).</summary>
        public void SetHolderData(Process process)
        {
            holder.ExecuteProcess(process, new ProcessOutput());
        }
    }
}
