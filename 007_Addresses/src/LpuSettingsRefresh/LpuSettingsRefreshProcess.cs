using System.Collections.Generic;
using EHR.Entities;
using EHR.Server;
using VCLib.Common;
using VCLib.Server;

namespace LpuSettingsRefresh
{
    /// <summary>
    /// "Контроллер" - "Холдер настроек ЛПУ" на стороне сервера, реализующий сверку версий
    /// Холдеров настроек, перезагрузку при необходимости и добавление "зависимотной" от "ЛПУ"
    /// формулы из NSI (например, функция генерации единичных идентификаторов, уникальных в пределах ЛПУ)
    /// </summary>
    public class LpuSettingsRefreshProcess : HolderServer
    {
        private ProcessContext m_LpuSetting;

        /// <summary>
        /// Добавление к формулам из NSI - формулы, контекст имен которых определен результатом расчета по схеме 
        /// NSI_LPU_ID                                    
        /// </summary>
        public override IList<IFieldDefinition> GetRequiredAttributes()
        {
            IList<IFieldDefinition> ret = base.GetRequiredAttributes();
            ret.Add(Commands2.LpuNsiFormula);
            return ret;
        }

        #region Загрузка "зависимой" от ЛПУ АТДЗ


        /// <summary>
        /// Здесь вычисляется ключ настроек ЛПУ
        /// </summary>
        public override void SetEntity(ProcessContext outputList)
        {
            base.SetEntity(outputList);
            // Caches the calculated LpuNsiFormula column that GetRequiredAttributes added, for use
            // during refresh.
            m_LpuSetting = outputList.GetColumnHolders().GetCalcedColumn(Commands2.LpuNsiFormula);
        }

        protected override void RefreshLpuSettings(ActionMode result, Process process, ProcessOutput output)
        {
            var lpuEhrData = process.GetHeadProcess().Object as IEhrProvider;

            // The "Refreshed" parameter on the head process makes the reload run once per head
            // process, even when this is called again for nested processes.
            if (lpuEhrData != null && process.GetHeadProcess().GetParameterValue("Refreshed") == null)
            {
                // Set before the reload starts, so a reload that throws is not retried for the
                // same head process.
                process.GetHeadProcess().SetParameterValue("Refreshed", true);
                ((ProcessHolderBase)HolderServer.GetInstance()).
                  GetPhysicalConfigHolder().RefreshLpuSettingsHolder();

                // m_LpuSetting is assigned only in SetEntity, so SetEntity must run before the
                // first refresh.
                foreach (LpuEhrObject lpuObject in m_LpuSetting.Objects<Commands2>().Values())
                {
                    // Only objects whose facility is a RequestState and whose stored provider has
                    // the same attributes as the head object get their holder data reset.
                    if (lpuObject.GetLpu() is RequestState &&
                      PlanEntity.HasSameAttributes((PlanEntity)((DictionaryHolder<string, IEhrProvider>)HolderServer.GetInstance()).GetObject(((PlanEntity)lpuEhrData).GetKey()), (PlanEntity)lpuEhrData))
                    {
                        //Refresh NSI LpuAttribute Holder   
                        lpuObject.SetHolderData(new Process("RefreshLpuSettingsHolder"));
                    }
                }
            }

            // The base refresh always runs, whether or not the reload above happened.
            base.RefreshLpuSettings(result, process, output);
        }

        protected override EntityChange BuildSelectExpression()
        {
            EntityChange ret = base.BuildSelectExpression();
            // Source is added on top of the base columns.
            ret.AddColumn(ColumnRef.Source);
            return ret;
        }

        #endregion
    }
}
