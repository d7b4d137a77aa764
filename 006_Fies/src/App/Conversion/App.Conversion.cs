using System;

namespace App.Conversion
{
    /// <summary>
    /// Методы расширения для преобразования записей
    /// </summary>
    public static class ConversionExtensions
    {
        /// <summary>
        /// Преобразует запись к нужному существующему типу
        /// </summary>
        public static T ConvertTo<T>(this T record) where T : EntityFactories.EntityRecord
        {
            // The cast to T succeeds only when GetActual returns an object of type T or one that
            // converts to it; otherwise ChangeType throws.
            var actual = record.GetActual(null);
            if (actual is T)
                return (T)actual;
            return (T)Convert.ChangeType(actual, typeof(T));
        }
    }
}
