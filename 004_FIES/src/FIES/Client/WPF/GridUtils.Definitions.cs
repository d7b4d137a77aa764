using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace FIES.Client.WPF
{
    public partial class GridUtils
    {
        /// <summary>
        /// Replaces the rows (or columns) of the grid with the bound list: each item is a row or
        /// column definition, a GridLength or its text ("Auto", "*", "2*", "40").
        /// </summary>
        private static void UsingCustomCollectionPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = d as Grid;
            if (grid == null)
                return;
            var definitions = e.NewValue as ArrayList;
            bool rows = e.Property == RowDefinitionsProperty;
            if (rows)
                grid.RowDefinitions.Clear();
            else
                grid.ColumnDefinitions.Clear();
            if (definitions == null)
                return;
            foreach (object item in definitions)
            {
                if (rows)
                    grid.RowDefinitions.Add(item as RowDefinition ?? new RowDefinition { Height = ToLength(item) });
                else
                    grid.ColumnDefinitions.Add(item as ColumnDefinition ?? new ColumnDefinition { Width = ToLength(item) });
            }
        }

        private static GridLength ToLength(object item)
        {
            if (item is GridLength)
                return (GridLength)item;
            object converted = new GridLengthConverter().ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, item);
            return converted is GridLength ? (GridLength)converted : GridLength.Auto;
        }
    }
}
