/*
 * Plan-execution form built on BaseForm. Plan figures are shown in a banded DevExpress grid,
 * driven by PlanMetadata and a row type generated at run time. Filter link boxes sit in a flow
 * panel, and each box is paired with a FilterListForSmoAdapter. A period link box, a protocol link
 * box and finance and volume check boxes sit beside them. The form also keeps sections, a list of
 * deleted records, per-Guid lists of value bands and a save command, and publishes its command
 * list on the toolbar.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using PriteTra.Expression;
using PriteTra.Interfaces;
using System.Runtime.InteropServices;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using Font = System.Drawing.Font;
using Size = System.Drawing.Size;
using FIES.Client.CustomClasses;
using FIES.Client.PlanForms;
using VCLib.Common;
using VCLib.Interfaces;
using PriteTra.UI;
using VCLib.Client;
using FIES.Entities;
using System.Drawing;
using ICommand = CommandItem;
using DataStructure = EntityFactories.EntityRecord;
using Section = DataObjects.ObjectDefinition;

namespace FIES.Client.PlanForms {
    public partial class ExternalPlanSumForm : BaseForm {
        /// <summary>
        /// Static, so one value is shared by every instance of the form and persists between
        /// openings.
        /// </summary>
        private static Guid _MoFakeGuid;
        private static Guid _SubprogramFakeGuid;

        /// <summary>
        /// Two maps around the filter link boxes: one from each box to its filter adapter, and one
        /// from a Guid to its box. Each key appears at most once.
        /// </summary>
        private Dictionary<LinkBox, FilterListForSmoAdapter> _boxes;
        private Dictionary<Guid, LinkBox> boxes;

        private PlanMetadata _metadata;

        /// <summary>
        /// Row type built at run time; _sourcelist holds instances of it typed as object.
        /// </summary>
        private Type _runtimeProxyType;
        private List<object> _sourcelist;
        /// <summary>
        /// One editor repository per Guid.
        /// </summary>
        private Dictionary<Guid, FIESRepositoryItemButtonEdit>
            _repositories;
        private ICommand saveCommand;
        private CommonCommandList _commands;

        private List<DataStructure> _deletedObjects;
        private List<Section> _sections;
        /// <summary>
        /// Groups value bands per Guid, so all bands for one key can be fetched together.
        /// </summary>
        private Dictionary<Guid, BandList> valuesBandList;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel yearPanel;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraGrid.GridControl gctrl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView mainView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand categoryBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Button showAllBtn;
        private System.Windows.Forms.FlowLayoutPanel filterPanel;
        private PriteTra.UI.LinkBox periodLinkBox;
        private System.Windows.Forms.Panel showAllContainer;
        private System.Windows.Forms.TableLayoutPanel middlePanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit DefaultMainViewtRepositoryItemTextEdit;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.LinkBox protocollinkBox;
        private System.Windows.Forms.CheckBox fincheckBox;
        private System.Windows.Forms.CheckBox volumecheckBox;

        /// <summary>
        /// Returns _commands unchanged, so the result is null until that field is set.
        /// </summary>
        public override CommonCommandList ToolbarCommands
        {
            get
            {
                return _commands;
            }
        }

        public override string StatusString
        {
            get
            {
                // Status text shared word for word with PlanLimitsForm; it names plan execution.
                return "Вы находитесь в форме Выполнение плана";
            }
        }
    }
}
