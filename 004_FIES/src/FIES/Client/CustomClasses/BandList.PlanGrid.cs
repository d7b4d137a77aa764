using System;
using System.Linq;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace FIES.Client.CustomClasses
{
    // The plan grid's (PlanEditor.PlanGridForm) way to the band of a column.
    public partial class BandList
    {
        /// <summary>
        /// The band a column of the path ("band/sub-band/column") stands under, below the parent
        /// band: the parent for a path of one part; with create, the bands missing are made.
        /// Null when a band is missing and create is false.
        /// </summary>
        public GridBand GetColumnsBand(GridBand parent, string columnPath, bool create)
        {
            string[] parts = columnPath.Split('/');
            GridBand current = parent;
            for (int i = 0; i < parts.Length - 1; i++)
            {
                string name = string.Join("/", parts, 0, i + 1);
                Band band = this.FirstOrDefault(b => b.Name == name);
                if (band == null)
                {
                    if (!create)
                        return null;
                    band = new Band { Name = name, CustomName = parts[i], GridBand = new GridBand { Caption = parts[i], Name = name } };
                    current.Children.Add(band.GridBand);
                    Add(band);
                }
                current = band.GridBand;
            }
            return current;
        }
    }
}
