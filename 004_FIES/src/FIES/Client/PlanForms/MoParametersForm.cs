/*
 * Form built on BaseForm for MO parameter values. They are shown in a banded grid with category
 * and dates bands, driven by MoParameterMetadata and a row type built at run time. Filter link
 * boxes in a flow panel are paired with FilterListForSmoAdapter instances. Guid-keyed maps track
 * each section's filter criteria, each section's selected object and one band per age group. Add
 * and delete link labels, a tooltip controller, a list of deleted records and a save command
 * published on the toolbar complete the form.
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
using Filter = PriteTra.Expression.Lexem;
using MOParameterValueType = Caldanix.Parameters.MoParameterValueTypeEntity;
using Section = DataObjects.ObjectDefinition;

namespace FIES.Client.PlanForms {
    public partial class MoParametersForm : BaseForm {
        /// <summary>
        /// Static, so one value is shared by every instance of the form.
        /// </summary>
        private static Guid _MoFakeGuid;
#region Поля
        /// <summary>
        /// These readonly references are fixed once constructed, but the contents of the lists and
        /// dictionaries behind them can still change.
        /// </summary>
        private readonly ICommand saveCommand;
        private readonly CommonCommandList _commands;

        private readonly List<DataStructure> _deletedObjects;
        /// <summary>
        /// Unlike the readonly fields around it, this field can be reassigned after construction,
        /// as can _moParameterValueTypes.
        /// </summary>
        private Type _runtimeProxyType;
        /// <summary>
        /// Two lookups around the filter link boxes: one from a box to its adapter, and one from a
        /// Guid to its box.
        /// </summary>
        private readonly Dictionary<LinkBox, FilterListForSmoAdapter> _boxes;
        private readonly Dictionary<Guid, LinkBox> boxes;
        private readonly MoParameterMetadata _metadata;

        private readonly List<object> _sourcelist;
        private readonly Dictionary<Guid, FIESRepositoryItemButtonEdit>
            _repositories;
        private readonly List<Section> _sections;
        private List<MOParameterValueType> _moParameterValueTypes;

        /// <summary>
        /// Holds one GridBand per age-group Guid; a second band for the same Guid would replace the
        /// first or make Add throw.
        /// </summary>
        private readonly Dictionary<Guid, GridBand> _ageGroupBands;

        /// <summary>
        /// Maps a section Guid to the Guid of the object selected in it, which allows exactly one
        /// selection per section.
        /// </summary>
        private readonly Dictionary<Guid, Guid> sectionWithSelectedObject;
        /// <summary>
        /// Per-section filter Lexem, where Filter is an alias of Lexem, keyed by section Guid.
        /// </summary>
        private readonly Dictionary<Guid, Filter> _sectionFiltersCriteria;

        private System.Windows.Forms.LinkLabel addlink;
        private System.Windows.Forms.LinkLabel dellink;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel parameterPanel;
        private DevExpress.Utils.ToolTipController controller;
        private System.Windows.Forms.Label label8;
        private DevExpress.XtraGrid.GridControl gctrl;
        private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView mainView;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand categoryBand;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand datesBand;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn bandedGridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private System.Windows.Forms.Button showAllBtn;
        private System.Windows.Forms.FlowLayoutPanel filterPanel;
        private PriteTra.UI.LinkBox moParameterLinkBox;
        private System.Windows.Forms.Panel showAllContainer;
        private System.Windows.Forms.TableLayoutPanel middlePanel;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit DefaultMainViewtRepositoryItemTextEdit;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.LinkBox periodLb;


#endregion
        #region Свойства
        /// <summary>
        /// Returns _commands unchanged; it is readonly, so the same list is returned for the form's
        /// lifetime.
        /// </summary>
        public override CommonCommandList ToolbarCommands {
            get {
                return this._commands;
            }
        }
        public override string StatusString {
            get {
                // Status text that names a plan-viewing form.
                return "Вы находитесь в форме просмотра плана";
            }
        }
        #endregion

    }
}
