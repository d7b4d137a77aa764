namespace App.Items
{
    /// <summary>
    /// Элемент настроек.
    /// </summary>
    public class SettingsItem : ItemBase
    {
        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public SettingsItem() : base()
        {
        }
    }
}
