/*
 * Plan-limits form built on BaseForm. Its fields match ExternalPlanSumForm without the protocol
 * box, the check boxes and the label. PlanMetadata and a row type built at run time drive a banded
 * grid. Filter link boxes in a flow panel are paired with FilterListForSmoAdapter instances, with
 * a period link box and a show-all button beside them. Sections, deleted records, per-Guid value
 * band lists and a save command are kept, and the command list is published on the toolbar.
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
    public partial class PlanLimitsForm : BaseForm {
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// </summary>
        private static Guid _MoFakeGuid;
        private static Guid _SubprogramFakeGuid;

        /// <summary>
        /// Two maps around the filter link boxes: one from each box to its adapter, and one from a
        /// Guid to its box.
        /// </summary>
        private Dictionary<LinkBox, FilterListForSmoAdapter> _boxes;
        private Dictionary<Guid, LinkBox> boxes;

        private PlanMetadata _metadata;

        private Type _runtimeProxyType;
        private List<object> _sourcelist;
        /// <summary>
        /// One editor repository per Guid.
        /// </summary>
        private Dictionary<Guid, FIESRepositoryItemButtonEdit>
            _repositories;
        private ICommand saveCommand;
        private CommonCommandList _commands;

        
        /// <summary>
        /// Collects deleted records apart from the live rows in _sourcelist.
        /// </summary>
        private List<DataStructure> _deletedObjects;
        private List<Section> _sections;
        /// <summary>
        /// Groups value bands per Guid, so all bands for one key can be reached together.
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

        /// <summary>
        /// Returns _commands unchanged; it is null until assigned.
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
                // Same status text as ExternalPlanSumForm, naming plan execution.
                return "Вы находитесь в форме Выполнение плана";
            }
        }
    }
}
