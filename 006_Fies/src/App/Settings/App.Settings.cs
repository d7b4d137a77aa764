/*
 * Presents the program settings as a holder of ProgramSettingsEntity records keyed by string,
 * obtained through the application context, and adds one process that refreshes its cache.
 * Instance finds the registered holder in the context and calls CreateInstance on every read.
 * CurrentSettings reads the items of that instance, not of the current object, and returns the
 * first record. ExecuteProcess handles the added process name itself and passes every other name
 * to the base.
 */
using System;
using System.Collections.Generic;
using ProgramSettings;

namespace App.Settings
{
    /// <summary>
    /// Холдер настроек программы
    /// </summary>
    public class ProgramSettingsHolder : HolderBase<string, ProgramSettingsEntity>
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public ProgramSettingsHolder() : base()
        {
            SetPresentationText("Холдер настроек программы");
            sName = "FIES.PROGRAM_SETTINGS";
            Ddef = AppContext.GetInstance().GetDefaultDefinition();

        }

        /// <summary>
        /// Получить холдер
        /// </summary>
        public static ProgramSettingsHolder Instance
        {
            get
            {
                return (ProgramSettingsHolder)AppContext.GetInstance().FindObject(new LookupKey("FIES", "ProgramSettingsHolder")).CreateInstance();
            }
        }

        /// <summary>
        /// Единственная запись
        /// </summary>
        public ProgramSettingsEntity CurrentSettings
        {
            get
            {
                var records = Instance.GetItems();
                // Assumes the holder has at least one record; only the first is ever used.
                return records[0];
            }
        }

        /// <summary>
        /// Настройки при создании представления
        /// </summary>
        /// <returns></returns>
        protected override AttributeSet CreateFilter()
        {
            var prms = base.CreateFilter();
            prms.SetExpressionType(ExpressionType.Default);
            return prms;
        }

        /// <summary>
        /// Получить текст представления записи
        /// </summary>
        protected override string GetKey(ProgramSettingsEntity record)
        {
            // The record's display text serves as its key in the holder.
            return ((EntityFactories.EntityRecord)record).GetDisplayText();
        }


        /// <summary>
        /// Возвращает список доступных процессов
        /// </summary>
        /// <returns></returns>
        public override List<ProcessDescriptor> GetProcesses()
        {
            var processes = base.GetProcesses();
            // This name must match the case label in ExecuteProcess, or the listed process would
            // fall through to the base implementation.
            processes.Add(new ProcessDescriptor("RefreshLpuSettingsHolder", null));
            return processes;
        }

        /// <summary>
        /// Запуск процесса
        /// </summary>
        /// <param name="process"></param>
        /// <param name="output"></param>
        public override void ExecuteProcess(VCLib.Common.Process process, VCLib.Common.ProcessOutput output)
        {
            switch (process.Name)
            {
                case "RefreshLpuSettingsHolder":
                    // Refreshes the cached records, so that later reads such as CurrentSettings
                    // see current data.
                    base.GetCache().Refresh();
                    break;

                default:
                    base.ExecuteProcess(process, output);
                    break;
            }
        }
    }
}
