/*
 * Tariff grid form built on BaseForm. It shows a banded DevExpress grid with category, tariff and
 * volume bands. Above the grid are a period link box and a date picker, plus show-all and print
 * buttons. The form supplies its own status text and publishes its context command list as the
 * toolbar commands.
 */
using System.ComponentModel;
using FIES.Client.CustomClasses;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using VCLib.Client;
using VCLib.Common;
using FIES.Entities;
using PriteTra.Expression;
using PriteTra.Interfaces;
using System.Windows.Forms;
using DevExpress.XtraGrid;

namespace FIES.Client.DataForms.Financial_Forms {
    public partial class TpFinTariffGrid : BaseForm {
        /// <summary>
        /// Readonly, so it is assigned only in a constructor or initializer and cannot be swapped
        /// later.
        /// </summary>
        private readonly PlanMetadata _metadata;
        private CommonCommandList contextCommands;
        /// <summary>
        /// A grid layout held as raw bytes rather than as a layout object.
        /// </summary>
        private byte[] _defaultLayout;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.FIESGridControl gctrl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView mainGridView;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.LinkBox periodLb;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button showAllBtn;
        private System.Windows.Forms.Button printButton;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand categoryBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand tariffBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand volumeBand;

        /// <summary>
        /// Fixed status-bar text that names the tariff menu form.
        /// </summary>
        public override string StatusString {
            get {
                return "Вы находитесь в форме: [Тарифное меню]";
            }
        }

        /// <summary>
        /// Returns the contextCommands field unchanged, so it is null until that field is assigned.
        /// </summary>
        public override CommonCommandList ToolbarCommands {
            get {
                return contextCommands;
            }
        }
    }
}
