using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace FIES.Client.WPF
{
    /// <summary>
    /// This allows the Row & Column definitions to be bound to a data source
    /// </summary>
    public partial class GridUtils
    {
        /// <summary>
        /// Attached property; it defaults to null and shares one change callback with
        /// ColumnDefinitions.
        /// </summary>
        public static readonly DependencyProperty RowDefinitionsProperty = DependencyProperty.RegisterAttached(
            "RowDefinitions", typeof(ArrayList), typeof(GridUtils),
            new PropertyMetadata(default(ArrayList), UsingCustomCollectionPropertyChanged));

        /// <summary>
        /// Uses the same callback as RowDefinitions, so changing either one runs the same code.
        /// </summary>
        public static readonly DependencyProperty ColumnDefinitionsProperty =
            DependencyProperty.RegisterAttached("ColumnDefinitions", typeof(ArrayList), typeof(GridUtils),
            new PropertyMetadata(default(ArrayList), UsingCustomCollectionPropertyChanged));
    }
}
