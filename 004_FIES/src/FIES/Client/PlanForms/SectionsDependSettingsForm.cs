/*
 * Declares a BaseForm that edits section settings in a single-column TreeList under a fixed root
 * node. Toolbar buttons add one, add all, add to like this, delete and save, and a period link box
 * works with a search button. Deleted nodes are gathered in a list, and sections are looked up by
 * integer key.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using FIES.Entities;
using PriteTra.UI;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Client;
using Section = DataObjects.ObjectDefinition;

namespace FIES.Client.PlanForms
{
  public partial class SectionsDependSettingsForm : BaseForm
  {
    #region overrides
    public override string AutoSaveIdentefierInDB
    {
      // Uses the form's Name as the auto-save key, so instances that share a Name also share the
      // key.
      get { return Name; }
    }

    public override string DescriptionForAutoSaveIdentefier
    {
      get { return "Параметры связи разделов в разные планы"; }
    }
    #endregion overrides

    private System.ComponentModel.IContainer components;
    private readonly DevExpress.XtraTreeList.Nodes.TreeListNode _rootNode;
    private TreeList tree;
    private TreeListColumn Name1;
    private ToolStrip toolStrip1;
    private ToolStripButton addOneButton;
    private ToolStripButton addAllButton;
    private ToolStripButton delButton;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripButton saveButton;
    private ToolStripSeparator toolStripSeparator2;
    /// <summary>
    /// Readonly reference to a list whose contents still change as nodes are removed.
    /// </summary>
    private readonly List<TreeListNode> deletedNodes;
    private Dictionary<int, Section> sections;
    private ToolStripButton addToLikeThisButton;
    private LinkBox periodLinkBox;
    private Button searchButton;
  }
}
