using System;

namespace App.Records
{
    /// <summary>
    /// Сохраняемая запись.
    /// </summary>
    [Serializable]
    public class PersistentRecord : RecordBase
    {
        /// <summary>
        /// Конструктор записи.
        /// </summary>
        /// <param name="DataName">Имя записи.</param>
        protected PersistentRecord(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Конструктор записи по первичному ключу.
        /// </summary>
        /// <param name="od">Класс объекта данных.</param>
        /// <param name="apartment">Конфигурация объекта данных.</param>
        /// <param name="pkValue">Значение первичного ключа.</param>
        protected PersistentRecord(DataObjects.ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// Конструктор для сериализации.
        /// </summary>
        /// <param name="info">Данные для сериализации или десериализации.</param>
        /// <param name="context">Контекст потока сериализации.</param>
        protected PersistentRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }
    }
}
