using System.Collections.Generic;
using EHR.Entities;
using EHR.Server;
using VCLib.Common;
using VCLib.Server;
using IFieldDefinition = LookupKey;
using EntityChange = AttributeSet;
using PlanEntity = EHR.Entities.EhrObject;
using RequestState = ProgramSettings.ProgramSettingsEntity;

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
        public override IList<IFieldDefinition> GetDependencies()
        {
            IList<IFieldDefinition> ret = base.GetDependencies();
            ret.Add(Commands2.LpuNsiFormula);
            return ret;
        }

        #region Загрузка "зависимой" от ЛПУ АТДЗ


        /// <summary>
        /// Здесь вычисляется ключ настроек ЛПУ
        /// </summary>
        public override void Initialize(ProcessContext outputList)
        {
            base.Initialize(outputList);
            // Caches the calculated LpuNsiFormula column that GetRequiredAttributes added, for use
            // during refresh.
            m_LpuSetting = outputList.GetContext(Commands2.LpuNsiFormula);
        }

        public override void HandleStage(ActionMode result, Process process, ProcessOutput output)
        {
            var lpuEhrData = process.GetHeadProcess().Object as IEhrProvider;

            // The "Refreshed" parameter on the head process makes the reload run once per head
            // process, even when this is called again for nested processes.
            if (lpuEhrData != null && process.GetHeadProcess().GetParameterValue("Refreshed") == null)
            {
                // Set before the reload starts, so a reload that throws is not retried for the
                // same head process.
                process.GetHeadProcess().SetParameterValue("Refreshed", true);
                m_LpuSetting.GetHolder<ProcessBase>().
                  ExecuteProcess(new Process("RefreshLpuSettingsHolder"), output);

                // m_LpuSetting is assigned only in SetEntity, so SetEntity must run before the
                // first refresh.
                foreach (LpuEhrObject lpuObject in LpuEhrObject.GetObjects(m_LpuSetting))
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
            base.HandleStage(result, process, output);
        }

        protected override EntityChange CreateFilter()
        {
            EntityChange ret = base.CreateFilter();
            // Source is added on top of the base columns.
            ret.Add(ExpressionType.All);
            return ret;
        }

        #endregion
    }
}
