/*
 * Keeps a timestamp version for each registered key and tells callers which keys have changed
 * since the version they last saw. AddVersion registers a key with the object keys it depends on
 * and stamps it. GetSubscriptions turns those object keys into insert, update and delete
 * subscriptions, and StoreState builds the reverse map from object key to registered keys.
 * HandleStage uses that reverse map to restamp dependent keys when an operation on such an object
 * finishes. Stamps are UTC tick counts written as hex, and the shared maps are used under the
 * holder's reader or writer lock.
 */
using PriteTra.Expression;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VCLib.Common;

namespace VersionRegistry
{
    /// <summary>
    /// Холдер идентификаторов версий
    /// Связывает идентификатор версии с объектами, которые должны быть перезагружены в результате той или иной 
    /// операции с объектом, имеющим изменившуюся версию
    /// Подписан на операции KERNEL_INSERT, KERNEL_UPDATE и KERNEL_DELETE
    /// </summary>
    public class VersionHolder : DictionaryHolder<string, string>
    {
        /// <summary>
        /// Every constructor overwrites this, so it points at the most recently constructed holder.
        /// </summary>
        public static VersionHolder Instance;

        public VersionHolder()
        {
            m_DependAccelerator = new SortedList<string, List<string>>();
            m_Invertor = new SortedList<string, List<string>>();
            SetPresentationText("Холдер версий");
            Instance = this;
        }

        /// <summary>
        /// Определяет объекты, требующие перезагрузки
        /// </summary>
        public bool TryGetChangedKeys(string acceleratorValue, out string refreshValue, out List<string> objectKeys)
        {
            DoReaderLock();
            try
            {
                objectKeys = new List<string>();
                long stamp = DateTime.UtcNow.Ticks;

                // This current stamp is handed back as refreshValue so the caller can pass it as
                // acceleratorValue on its next call.
                refreshValue = stamp.ToString("X8");

                // A caller value that compares above the present stamp lies in the future, so
                // every registered key is reported and true is returned, even when the holder is
                // empty.
                if (acceleratorValue.CompareTo(refreshValue) > 0)
                {

                    //Обновление всех ключей
                    foreach (string objectKey in innerHashtable.Keys)
                    {
                        objectKeys.Add(objectKey);
                    }

                    return true;
                }

                //Обновление выборочное
                foreach (KeyValuePair<string, string> kvp in innerHashtable)
                {
                    // Keys stamped after the caller's value are selected; e.g. stored "08D0"
                    // against caller "08C0" compares greater and is returned, while an equal stamp
                    // is not.
                    if (kvp.Value.CompareTo(acceleratorValue) > 0)
                    {
                        objectKeys.Add(kvp.Key);
                    }
                }
                if (objectKeys.Count > 0)
                {
                    return true;
                }

                // Here no key was restamped after the caller's value and objectKeys is empty.
                return false;
            }
            finally
            {
                ReleaseReaderLock();
            }
        }

        /// <summary>
        /// Связывает объект "Процесс" на сервере с "внешними" объектами, которые 
        /// должны быть перезагружены, поскольку в процессе на сервере изменились
        /// объекты
        /// </summary>
        public void AddVersion(string accelerateKey, List<string> objKeys)
        {
            DoWriterLock();
            try
            {
                // A repeated accelerateKey makes SortedList.Add throw before any stamp is written;
                // the caller's list object itself is stored, so later changes to it reach the
                // subscriptions and the next reverse-map build.
                m_DependAccelerator.Add(accelerateKey, objKeys); 

                innerHashtable.Add(accelerateKey, DateTime.UtcNow.Ticks.ToString("X8"));
            }
            finally
            {
                ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Обновляет версии объектов, зависящих от изменившегося объекта
        /// </summary>
        public override void HandleStage(ActionMode result,
            Process process, ProcessOutput output)
        {
            // Restamping happens only for finished operations whose process carries an entity
            // record, matched against the reverse map by its data name.
            if (result == ActionMode.OnFinish)
            {
                EntityFactories.EntityRecord processRefreshAccelerator = process.Object as EntityFactories.EntityRecord;
                if (processRefreshAccelerator != null)
                {
                    string accelerator = processRefreshAccelerator.GetDataName();

                    DoReaderLock();
                    try
                    {
                        if (m_Invertor.ContainsKey(accelerator))
                        {
                        // The writer lock covers only the restamping and is downgraded in the
                        // finally, before the outer finally releases the reader lock, also on the
                        // early return.
                        LockCookie writerCoolie = UpgradeToWriterLock();
                        try
                        {                           
                            foreach (string externAccel in m_Invertor[accelerator])
                            {
                                if (!innerHashtable.ContainsKey(externAccel))
                                {
                                    // Each dependent key gets the current stamp, added if missing,
                                    // so the next TryGetChangedKeys call reports it.
                                    innerHashtable.Add(externAccel, DateTime.UtcNow.Ticks.ToString("X8"));
                                }
                                else
                                {
                                    innerHashtable[externAccel] = DateTime.UtcNow.Ticks.ToString("X8");
                                }
                            }
                            return;
                        }
                        finally
                        {
                            DowngradeFromWriterLock(ref writerCoolie);
                        }
                    }
                    }
                    finally
                    {
                        ReleaseReaderLock();
                    }
                }
            }
        }

        /// <summary>
        /// Обработчик - для предоставления списка операций "Вставка" подписок обработчика
        /// </summary>
        public override List<ProcessDescriptor> GetSubscriptions()
        {
            List<ProcessDescriptor> ret = base.GetSubscriptions();
            // Each object key yields three descriptors, so a list of two keys gives six, and an
            // object key shared by several accelerate keys is subscribed repeatedly.
            foreach (var kvp in m_DependAccelerator)
            {
                foreach (string val in kvp.Value)
                {
                    ret.Add(new ProcessDescriptor("KERNEL_INSERT", val));
                    ret.Add(new ProcessDescriptor("KERNEL_UPDATE", val));
                    ret.Add(new ProcessDescriptor("KERNEL_DELETE", val));
                }
            }

            return ret;
        }

        protected override void StoreState(Dictionary<string, object> currentProcess)
        {
            base.StoreState(currentProcess);

            foreach (var kvp in m_DependAccelerator)
            {
                foreach (string val in kvp.Value)
                {
                    List<string> accelerators;
                    // E.g. {P1: [A, B], P2: [A]} yields {A: [P1, P2], B: [P1]}; the Contains check
                    // keeps each accelerate key once per object key across repeated calls.
                    if (!m_Invertor.TryGetValue(val, out accelerators))
                    {
                        accelerators = new List<string>();
                        accelerators.Add(kvp.Key);
                        m_Invertor.Add(val, accelerators);
                    }
                    else if (!accelerators.Contains(kvp.Key))
                    {
                        accelerators.Add(kvp.Key);
                    }
                }
            }
        }

        protected override void ResetState()
        {
            m_Invertor.Clear();
            m_Invertor.Clear();
        }

        /// <summary>
        /// Maps each accelerate key to the object keys it depends on; filled by AddVersion.
        /// </summary>
        private SortedList<string, List<string>> m_DependAccelerator;
        /// <summary>
        /// Maps each object key to the accelerate keys that depend on it; built from the map above
        /// in StoreState and read by HandleStage.
        /// </summary>
        private SortedList<string, List<string>> m_Invertor;
    }
}
