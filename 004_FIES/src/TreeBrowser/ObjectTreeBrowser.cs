/*
 * Shows a hierarchical section as a lazily filled Windows Forms tree beside a grid whose filter
 * follows the selected node and the view mode. The scope constructor runs LoadScope, which picks
 * the tree's section (the scope itself or the target of one of its parent fields) and fills the
 * section-id lists. RestoreViewState then reloads the tree and reselects a saved or derived node
 * path. Selecting a node runs UpdateDetail, which turns the node into grid criteria through
 * CreateCriteria. Expanding a node loads its children on demand, ApplyChangeSet patches tree and
 * grid from change notifications, and OnHandleDestroyed saves state for the next restore.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StateQuery = EntityQuery;
using StateCollection = App.Collections.AccountStateCollection;
using ActionContext = App.Actions.ActionContext;
using NavigationContext = App.Contexts.NavigationContext;
using IParameterStore = ClientQueries.IParameterStore;
using FieldCollection = Data.FieldCollection;
using Protect_System;

namespace TreeBrowser {

  public partial class ObjectTreeBrowser : ICellInitializer, IBrowserHost {

    /// <summary>
    /// Index of the view combo, which holds three entries when the tree's own section is browsed
    /// and four otherwise (see InitializeViewModes); BuildCriteria and BuildScopeCriteria branch on
    /// it.
    /// </summary>
    private int viewMode;
    /// <summary>
    /// Flags passed to queries as FilterValues beside selectionFilter; AddFilter appends to both,
    /// so the n-th value belongs to the n-th criterion.
    /// </summary>
    private ArrayList filterValues;
    /// <summary>
    /// Parent field of the configured section whose target is the tree's section; BuildCriteria
    /// matches grid rows against it. Stays null when the scope itself is hierarchical.
    /// </summary>
    private ParentField selectedItem;
    /// <summary>
    /// Parent fields offered in filterCombo, in the same order as the combo items so that a combo
    /// index picks its field; stays null when the scope has at most one parent field.
    /// </summary>
    private ArrayList choiceItems;
    private IContainer components;
    private MenuItem openMenuItem;
    /// <summary>
    /// Hierarchical section shown in the tree; its fields supply the columns and the parent link
    /// used by Reload and LoadChildren.
    /// </summary>
    private ConfigSection rootItem;
    private MenuItem editMenuItem;
    /// <summary>
    /// Id of rootItem followed by the ids of its descendant sections; a change in any of these
    /// sections can touch the tree.
    /// </summary>
    private ArrayList primaryIds;
    /// <summary>
    /// Name of rootItem; compared with initialScope to choose between the criteria builders and
    /// between the two sets of view modes.
    /// </summary>
    private string currentScope;
    private CommandEntry exportCommand;
    private Panel mainPanel;
    private ImageList imageList;
    /// <summary>
    /// Section ids whose rows the grid shows: a copy of primaryIds when the scopes match, else
    /// configuredSection and its descendants.
    /// </summary>
    private ArrayList secondaryIds;
    private string initialScope;
    private Panel leftPanel;
    private MenuItem addMenuItem;
    private ObjectGrid detailGrid;
    /// <summary>
    /// Maps a record id to its TreeNode for every node added; Hashtable.Add throws on a repeated
    /// key, so an id may occur only once in the loaded tree.
    /// </summary>
    private Hashtable nodeMap;
    private Splitter bottomSplitter;
    private MenuItem refreshMenuItem;
    /// <summary>
    /// Value returned by GetSelection when there is no multi-selection; set from the tree node or
    /// from the grid depending on select mode and IsEditable.
    /// </summary>
    private NodeInterop.AccountState selectedValue;
    /// <summary>
    /// Column of rootItem that Reload compares with null for top-level rows, and that LoadChildren
    /// and BuildScopeCriteria compare with a node's record, so it links a row to its parent row.
    /// </summary>
    private PlanRow rootQuery;
    private Panel topPanel;
    private ContextMenu treeContextMenu;
    private Label filterLabel;
    private MenuItem copyMenuItem;
    private MenuItem separatorMenuItem;
    private Panel bottomPanel;
    private ControlItem detailControl;
    private Panel rightPanel;
    private CommandEntry refreshCommand;
    /// <summary>
    /// True while RestoreViewState rebuilds the tree, so that OnTreeAfterSelect ignores the
    /// selection changes this causes.
    /// </summary>
    private bool isNavigating;
    private CommandEntry editCommand;
    private CriterionList selectionFilter;
    /// <summary>
    /// Created lazily by GetToolbarButtons; while it is null, SetCommandsEnabled leaves the toolbar
    /// alone.
    /// </summary>
    private ConfigElement toolbarButtons;
    private ConfigElement contextCommands;
    private Label viewLabel;
    private Splitter topSplitter;
    private ComboBox viewCombo;
    private TreeView itemTree;
    private ComboBox filterCombo;
    /// <summary>
    /// Node last selected by the user; set only by OnTreeAfterSelect, and UpdateDetail does nothing
    /// while it is null.
    /// </summary>
    private TreeNode currentNode;
    /// <summary>
    /// Section named by the scope passed to the constructor; it is the same object as rootItem when
    /// that section is hierarchical.
    /// </summary>
    private ConfigSection configuredSection;

    /// <summary>
    /// Creates the empty id lists and the node map before the designer code runs; the
    /// scope-dependent state is filled in later by LoadScope.
    /// </summary>
    public ObjectTreeBrowser() {
      nodeMap = new Hashtable();
      viewMode = 0;
      currentNode = null;
      primaryIds = new ArrayList();
      secondaryIds = new ArrayList();
      selectionFilter = null;
      filterValues = null;
      selectedItem = null;
      choiceItems = null;

      InitializeComponent();
    }

    /// <summary>
    /// A failing LoadScope is only logged, so the control is still built; ConfigureFilterVisibility
    /// and InitializeViewModes then work from whatever choiceItems and scope names LoadScope left
    /// behind.
    /// </summary>
    public ObjectTreeBrowser(string scopeName, bool selectMode)
      : this() {
      try {
        LoadScope(scopeName);
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
      ConfigureFilterVisibility();
      InitializeViewModes();
      base.SetSelectMode(selectMode);

      // Grid refresh requests are passed on as selection changes, and auto refresh is switched on
      // here after InitializeComponent turned it off.
      detailGrid.RefreshRequested += new EventHandler(OnRefreshRequested);
      detailGrid.SetAutoRefresh(true);
    }

    /// <summary>
    /// Registers an extra query criterion together with its flag; a null criterion is ignored. Once
    /// any filter exists, Reload and LoadChildren no longer sort their results by key.
    /// </summary>
    public void AddFilter(NodeFlags.ArgumentValue filter, bool value) {
      if (filter == null) {
        return;
      }

      if (selectionFilter == null) {
        selectionFilter = new CriterionList();
      }

      selectionFilter.Add(filter);

      if (filterValues == null) {
        filterValues = new ArrayList();
      }

      GetFilterValues().Add(value);
    }

    /// <summary>
    /// Rebuilds rootQuery and both id lists from rootItem; called by LoadScope and again whenever
    /// the filter combo switches to another parent field. Example: rootItem 10 with descendant
    /// sections 11 and 12 gives primaryIds [10, 11, 12].
    /// </summary>
    private void InitializeScopeIds() {
      rootQuery = new PlanRow(rootItem.GetFields().GetField(StringTable.Get(969)).GetDefinition());
      primaryIds.Clear();
      secondaryIds.Clear();
      primaryIds.Add(rootItem.GetId());

      if (rootItem.GetDescendants() != null && rootItem.GetDescendants().Count > 0) {
        foreach (ConfigSection section in rootItem.GetDescendants()) {
          primaryIds.Add(section.GetId());
        }
      }

      // When the tree's own section is browsed, the grid shows exactly the sections the tree
      // shows.
      if (currentScope == initialScope) {
        for (int i = 0; i < primaryIds.Count; i++) {
          secondaryIds.Add(primaryIds[i]);
        }
      } else {
        secondaryIds.Add(configuredSection.GetId());

        if (configuredSection.GetDescendants() != null && configuredSection.GetDescendants().Count > 0) {
          foreach (ConfigSection section in configuredSection.GetDescendants()) {
            secondaryIds.Add(section.GetId());
          }
        }
      }
    }

    /// <summary>
    /// Re-filters and reloads the grid for currentNode and then picks selectedValue. The synthetic
    /// root node has no Tag, so selecting it disables the node commands; outside select mode, or
    /// when editable, the node's record becomes the selection, otherwise the first selected grid
    /// row does.
    /// </summary>
    private void UpdateDetail() {
      if (currentNode != null) {
        TreeNodeTag treeNodeTag = (TreeNodeTag)currentNode.Tag;
        SetCommandsEnabled(treeNodeTag != null);
        ApplyNodeFilter(currentNode);
        detailGrid.ResetView();
        detailGrid.RefreshData(true, true);

        if (treeNodeTag != null) {
          if (!base.IsSelectMode() || IsEditable()) {
            selectedValue = treeNodeTag.State;
          } else {
            selectedValue = detailGrid.HasSelection() ? detailGrid.GetSelectedItems().GetItem(0) : null;
          }
        }

        // In select mode with editing allowed, the tagless root cannot be chosen, so both the
        // selection and the tree highlight are cleared.
        if (base.IsSelectMode() && IsEditable() && treeNodeTag == null) {
          selectedValue = null;
          itemTree.SelectedNode = null;
        }
      }
    }

    /// <summary>
    /// Ignores view changes until a node has been selected; otherwise it stores the new mode and
    /// rebuilds the grid filter. The body runs under Monitor on this instance, and the flag set by
    /// Enter makes Exit run only if the lock was actually taken.
    /// </summary>
    private void OnViewComboSelectedIndexChanged(object sender, EventArgs e) {
      bool SomeoneIsHandlingTheEvent;
      var lockTarget = this;

      try {
        if (currentNode != null) {
          SomeoneIsHandlingTheEvent = false;

          try {
            System.Threading.Monitor.Enter(lockTarget, ref SomeoneIsHandlingTheEvent);
            viewMode = viewCombo.SelectedIndex;
            UpdateDetail();
          } finally {
            if (SomeoneIsHandlingTheEvent)
              System.Threading.Monitor.Exit(lockTarget);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Virtual; both the Add menu item and the new-record toolbar command end up here, opening a
    /// new-record dialog for the tree's scope.
    /// </summary>
    protected virtual void ShowItemDialog() {
      ItemDialogs.ShowNew(currentScope, base.IsSelectMode(), (string)null);
    }

    /// <summary>
    /// Opens the record of the selected node; the tagless root is skipped.
    /// </summary>
    private void OnOpenMenuItemClick(object sender, EventArgs e) {
      try {
        if (itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag = itemTree.SelectedNode.Tag as TreeNodeTag;

          if (treeNodeTag != null) {
            OpenNode(treeNodeTag);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    protected void OpenNode(TreeNodeTag treeData) {
      ItemViewers.Create(treeData.State).Show();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void OnEditMenuItemClick(object sender, EventArgs e) {
      try {
        if (itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag = itemTree.SelectedNode.Tag as TreeNodeTag;

          if (treeNodeTag != null) {
            EditNode(treeNodeTag);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Gives the editor a clone of the node's record, so the State held by the tree node is not the
    /// object being edited.
    /// </summary>
    protected void EditNode(TreeNodeTag treeData) {
      ItemEditor.Edit(treeData.State.Clone(), base.IsSelectMode());
    }

    /// <summary>
    /// Dispatches toolbar commands by the command strings registered in GetToolbarButtons and
    /// always returns null. The edit and open commands act on the first selected grid row when
    /// there is one, otherwise on the selected tree node.
    /// </summary>
    public override object ExecuteCommand(MenuEntry entry) {
      CommandEntry command = entry as CommandEntry;

      if (command != null) {
        string commandName = command.GetCommand();

        if (commandName != null) {
          if (commandName == StringTable.Get(970)) {
            // Reload rebuilds only the tree, so the grid is refreshed as a separate step.
            Reload();
            detailGrid.RefreshData(true, true);
          } else if (commandName == StringTable.Get(971)) {
            ShowItemDialog();
          } else if (commandName == StringTable.Get(972)) {
            if (detailGrid.HasSelection()) {
              NodeInterop.AccountState state = detailGrid.GetSelectedItems().GetItem(0);
              ItemEditor.Edit(state, base.IsSelectMode());
            } else {
              EditNode((TreeNodeTag)itemTree.SelectedNode.Tag);
            }
          } else if (commandName == StringTable.Get(973)) {
            detailGrid.Export();
          } else if (commandName == StringTable.Get(974)) {
            if (detailGrid.HasSelection()) {
              ItemBrowser.Open(detailGrid.GetSelectedItems().GetItem(0));
            } else {
              OpenNode((TreeNodeTag)itemTree.SelectedNode.Tag);
            }
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Adds one TreeNode per record, registers it in nodeMap and attaches a TreeNodeTag. With
    /// ThisInstance null the list is a StateCollection (the top level or lazily loaded children);
    /// otherwise it is the FieldCollection of a parent's relations. In tree mode, an unloaded
    /// non-leaf node gets one empty placeholder child so that it shows an expand glyph.
    /// </summary>
    protected virtual void AddTreeNodes(TreeNodeCollection TheseNodes, IList TheseModelInstances, NodeInterop.AccountState ThisInstance) {
      for (int i = 0; i < TheseModelInstances.Count; i++) {
        NodeInterop.AccountState NewModelInstance;

        if (ThisInstance == null) {
          NewModelInstance = ((StateCollection)TheseModelInstances).GetItem(i);
        } else {
          NewModelInstance = ((FieldCollection)TheseModelInstances)[i];
        }

        TreeNode NewTreeNode = new TreeNode(NewModelInstance.GetText());
        TheseNodes.Add(NewTreeNode);
        nodeMap.Add(NewModelInstance.GetId(), NewTreeNode);
        TreeNodeTag NewNodesData = CreateNodeTag(NewModelInstance);
        NewTreeNode.Tag = NewNodesData;
        // Outside tree mode every node counts as loaded, because its children are added right here
        // by recursion over the record's relations.
        if (!NewNodesData.ChildrenLoaded) {
          NewNodesData.ChildrenLoaded = !IsTreeMode();
        }

        if (IsTreeMode()) {
          if (!NewNodesData.ChildrenLoaded && !NewNodesData.IsLeaf) {
            NewTreeNode.Nodes.Add(new TreeNode(string.Empty));
          }
        } else {
          AddTreeNodes(NewTreeNode.Nodes,
              (IList)NewModelInstance.GetRelations().GetList(StringTable.Get(975)), NewModelInstance);
        }
      }
    }

    /// <summary>
    /// Queries the children of one node: rows of the tree's scope whose parent column equals the
    /// node's record, with the key column, four rootItem columns and any registered filters. A leaf
    /// returns null without running a query.
    /// </summary>
    protected virtual StateCollection LoadChildren(TreeNodeTag InstanceNodeData) {
      if (InstanceNodeData.IsLeaf) {
        return null;
      }

      StateQuery query = new StateQuery(currentScope);
      FilterBuilder filter = new FilterBuilder(ParameterKind.And);
      filter.Add(new CommandBinding(rootQuery, new StateValue(InstanceNodeData.State)));
      ((IParameterStore)query).Criteria = filter;
      ((IParameterStore)query).Filters = GetFilterSet();
      ((IParameterStore)query).FilterValues = GetFilterValues();
      query.GetColumns().Add(NodeInterop.AccountState.KeyColumn);
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(976)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(977)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(978)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(969)).GetDefinition()));

      StateCollection children = query.Execute();

      // Results are sorted by key only when no extra filter is registered.
      if (GetFilterSet() == null) {
        children.SortBy(new CriterionList(new NodeFlags.ArgumentValue[] { NodeInterop.AccountState.KeyColumn }));
      }

      return children;
    }

    /// <summary>
    /// Treats each index criterion of the grid binding as an argument path and resolves it at every
    /// length from the full path down to one; each reference field found adds its target section id
    /// once. Example: a path of three arguments is resolved with counts 3, 2 and 1.
    /// </summary>
    protected void CollectIds(int sectionId, IndexProvider indexes, List<int> ids) {
      foreach (NodeFlags.ArgumentValue value in (CriterionList)indexes) {
        Collections2.ArgumentList arguments = (Collections2.ArgumentList)(object)value;

        while (arguments.GetCount() > 0) {
          Account account = NodeInterop.AccountState.ResolveAccount(sectionId, arguments);

          if ((object)account is ReferenceField) {
            int id = ((ReferenceField)(object)account).GetTargetSection().GetId();

            if (!ids.Contains(id)) {
              ids.Add(id);
            }
          }

          arguments.SetCount(arguments.GetCount() - 1);
        }
      }
    }

    /// <summary>
    /// Lists the section ids whose changes matter to this view: primaryIds, then secondaryIds when
    /// the scopes differ, then the sections reached through reference fields in the grid's indexes.
    /// </summary>
    public virtual List<int> GetSelectedIds() {
      List<int> ids = new List<int>();

      for (int i = 0; i < primaryIds.Count; i++) {
        ids.Add((int)primaryIds[i]);
      }

      if (initialScope != currentScope) {
        for (int i = 0; i < secondaryIds.Count; i++) {
          ids.Add((int)secondaryIds[i]);
        }
      }

      CollectIds(configuredSection.GetId(), detailGrid.GetBinding((ActionContext)null).GetIndexes(), ids);
      return ids;
    }

    /// <summary>
    /// Grid criteria for when the grid shows a non-hierarchical section linked through
    /// selectedItem; treeData is null for the synthetic root. Mode 0 matches rows whose parent
    /// field equals the node id, and at the root it adds 0 = 1, so the grid is empty. Modes 1 and 2
    /// add an exists subquery on the tree's key for the node id, and mode 1 also adds a level
    /// criterion; mode 2 at the root adds nothing, so every row passes.
    /// </summary>
    protected virtual FilterBuilder BuildCriteria(TreeNodeTag treeData, FilterBuilder filter) {
      object id = null;

      if (treeData != null) {
        id = treeData.State.GetId();
      }

      PlanRow parentRow = new PlanRow(((Account)selectedItem).GetDefinition());

      if (viewMode == 0) {
        if (id != null) {
          filter.Add(new CommandBinding(new Collections2.ArgumentList((NodeKinds.BindingMode)parentRow), new ValueHolder(id), CompareOperator.Equal));
          return filter;
        } else {
          filter.Add(new CommandBinding(new ValueHolder((object)0), new ValueHolder((object)1), CompareOperator.Equal));
          return filter;
        }
      } else if (viewMode == 1) {
        filter.Add(new LevelCriterion(currentScope, parentRow, LevelDirection.Down, 0));

        if (id != null) {
          filter.Add(new SubqueryCriterion(currentScope, SubqueryKind.Exists, parentRow,
              new CommandBinding(new PlanRow(((Account)rootItem.GetKeyField()).GetDefinition()), new ValueHolder(id), CompareOperator.Equal)));
        }

        return filter;
      } else if (viewMode == 2) {
        if (id != null) {
          filter.Add(new SubqueryCriterion(currentScope, SubqueryKind.Exists, parentRow,
              new CommandBinding(new PlanRow(((Account)rootItem.GetKeyField()).GetDefinition()), new ValueHolder(id), CompareOperator.Equal)));
        }

        return filter;
      } else {
        // Any other mode ORs the exists subquery with a direct parent match. SetKind changes the
        // whole builder, which here holds only these two criteria because CreateCriteria passes in
        // a fresh one.
        if (id != null) {
          filter.SetKind(ParameterKind.Or);
          filter.Add(new SubqueryCriterion(currentScope, SubqueryKind.Exists, parentRow,
              new CommandBinding(new PlanRow(((Account)rootItem.GetKeyField()).GetDefinition()), new ValueHolder(id), CompareOperator.Equal)));
          filter.Add(new CommandBinding(parentRow, new ValueHolder(id), CompareOperator.Equal));
        }

        return filter;
      }
    }

    /// <summary>
    /// Grid criteria for when the grid browses the tree's own section. Mode 0 matches rows whose
    /// parent column equals the node id; at the root the id is null, which matches the top-level
    /// rows that Reload shows. Mode 1 adds a level criterion, and modes 1 and 2 add an exists
    /// subquery on the key when a tagged node is selected; mode 2 at the root adds nothing.
    /// </summary>
    private FilterBuilder BuildScopeCriteria(TreeNodeTag treeData, FilterBuilder filter) {
      object id = null;

      if (treeData != null) {
        id = treeData.State.GetId();
      }

      switch (viewMode) {
        case 0:
          filter.Add(new CommandBinding(new Collections2.ArgumentList((NodeKinds.BindingMode)rootQuery), new ValueHolder(id), CompareOperator.Equal));
          break;
        case 1:
          filter.Add(new LevelCriterion(currentScope, (NodeFlags.ArgumentValue)null, LevelDirection.Down, 0));
          break;
      }

      if (treeData != null && (viewMode == 1 || viewMode == 2)) {
        SubqueryCriterion subquery = new SubqueryCriterion(currentScope, SubqueryKind.Exists, (NodeFlags.ArgumentValue)null,
            new CommandBinding(new PlanRow(((Account)rootItem.GetKeyField()).GetDefinition()), new ValueHolder(id), CompareOperator.Equal));
        filter.Add(subquery);
      }

      return filter;
    }

    /// <summary>
    /// Picks the criteria builder by comparing currentScope with initialScope, and starts it from a
    /// fresh AND builder.
    /// </summary>
    protected virtual NavigationContext CreateCriteria(TreeNodeTag treeData) {
      FilterBuilder filter = new FilterBuilder(ParameterKind.And);
      return currentScope == initialScope ? BuildScopeCriteria(treeData, filter) : BuildCriteria(treeData, filter);
    }

    /// <summary>
    /// Leaves are marked as loaded at once, so they never get a placeholder child or a child query.
    /// </summary>
    protected virtual TreeNodeTag CreateNodeTag(NodeInterop.AccountState NewNodesInstance) {
      TreeNodeTag treeData = new TreeNodeTag(NewNodesInstance);

      if (treeData.IsLeaf) {
        treeData.ChildrenLoaded = true;
      }

      return treeData;
    }

    /// <summary>
    /// Rebuilds the view from context. It copies the context settings into a ChoiceItem for the
    /// grid, then finds a node path, either in saved user settings or from the ancestors of
    /// context.CurrentItem. Finally it reloads the tree, walks the path and selects the last node
    /// found. isNavigating stays true throughout, so OnTreeAfterSelect does not react.
    /// </summary>
    public override void RestoreViewState() {
      try {
        isNavigating = true;
        ChoiceItem item = new ChoiceItem();
        ((IMenuCommandInfo)item).ScopeName = initialScope;
        ((IMenuCommandInfo)item).SettingsKey = ((IMenuCommandInfo)context).SettingsKey;
        item.Title = context.Title;
        item.Options = context.Options;
        item.Filter = context.Filter;
        item.GridLayout = context.GridLayout;
        item.DetailControlType = context.DetailControlType;
        item.Parameters = context.Parameters;
        item.SortOrder = context.SortOrder;
        item.CurrentItem = context.CurrentItem;
        item.Columns = context.Columns;
        item.PersistState = false;
        TreeViewState savedState = null;
        ArrayList nodePath = null;

        if (item.CurrentItem == null) {
          if (context.PersistState) {
            // Saved state is keyed by tree section, configured section and settings key, which is
            // the same key OnHandleDestroyed writes with.
            savedState = UserSettings.Current.LoadTreeState(rootItem.GetId(), configuredSection.GetId(), ((IMenuCommandInfo)context).SettingsKey);

            if (savedState != null) {
              if (savedState.NodePath != null && savedState.NodePath.Count > 0) {
                nodePath = savedState.NodePath;
              }

              if (savedState.SelectedId != null) {
                item.CurrentItem = NodeInterop.AccountState.Create(savedState.SelectedSectionId, savedState.SelectedId);
              }

              item.GridLayout = savedState.GridLayout;

              // A negative saved mode means none was stored; setting the combo index also fires
              // the view handler, which does nothing while no node has been selected.
              if (savedState.ViewMode > -1) {
                viewMode = savedState.ViewMode;
                viewCombo.SelectedIndex = viewMode;
              }
            }
          }
        } else {
          // GetRootCriteria returns null here, so this ancestor walk runs only in subclasses that
          // supply a parent column.
          NodeKinds.BindingMode parentColumn = GetRootCriteria();

          if (parentColumn != null) {
            Collections2.ArgumentList arguments = new Collections2.ArgumentList(new NodeFlags.ArgumentValue[] { parentColumn, parentColumn, parentColumn, parentColumn, parentColumn, parentColumn, parentColumn });
            item.CurrentItem.SetBinding(new NodeCollections.BindingResult(arguments));
            item.CurrentItem.SetResolved(false);
            NodeInterop.AccountState ancestor = item.CurrentItem;

            // Follows the parent column upward and collects ancestor ids nearest first, the same
            // order as a saved path, until a value is not a record.
            while (true) {
              ancestor = ancestor.GetValue(parentColumn) as NodeInterop.AccountState;

              if (ancestor == null) {
                break;
              }

              if (nodePath == null) {
                nodePath = new ArrayList();
              }

              nodePath.Add(ancestor.GetId());
            }
          }
        }

        detailGrid.Initialize(item);

        if (((IMenuCommandInfo)context).SettingsKey != StringTable.Get(979)) {
          itemTree.ContextMenu = treeContextMenu;
        }

        if (item.DetailControlType != null) {
          Type controlType = item.DetailControlType;
          // The detail control type needs a public parameterless constructor; the control fills
          // the bottom panel, gives the panel its size and is made read-only.
          detailControl = (ControlItem)Activator.CreateInstance(controlType);
          Control control = (Control)(object)detailControl;
          control.Dock = DockStyle.Fill;
          bottomPanel.Size = control.Size;
          bottomPanel.Visible = true;
          bottomPanel.Controls.Add(control);
          ((IActionHandler)detailControl).RestoreViewState();
          detailControl.SetReadOnly(true);
        }

        // A failing reload is logged, so the root node can still be selected below.
        try {
          Reload();
        } catch (Exception exc) {
          ErrorLog.Write(exc);
        }

        // Without a path, the root is selected and expanded.
        if (nodePath == null) {
          itemTree.SelectedNode = itemTree.Nodes[0];
          itemTree.SelectedNode.Expand();
        } else {
          TreeNode node = itemTree.Nodes[0];

          // The path is stored deepest first, so it is walked from its last element down. Each
          // found node other than the target is loaded and expanded so that the next id can be
          // found beneath it. The walk stops at the first id not found and selects the deepest
          // match. Example: path [7, 4, 2] finds 2, then 4 under it, then selects 7.
          for (int i = nodePath.Count - 1; i >= 0 && node != null; i--) {
            object id = nodePath[i];
            TreeNode found = FindNode(node, id);

            if (found == null) {
              break;
            }

            node = found;

            if (i > 0) {
              EnsureChildrenLoaded(node);
              node.Expand();
            }
          }

          itemTree.SelectedNode = node;
        }

        // The grid filter is applied directly because the suppressed AfterSelect handler does not
        // run UpdateDetail.
        ApplyNodeFilter(itemTree.SelectedNode);
        detailGrid.SetSelectMode(base.IsSelectMode());

        if (((IMenuCommandInfo)context).SettingsKey != StringTable.Get(979)) {
          itemTree.ContextMenu = treeContextMenu;
        }
      } finally {
        isNavigating = false;
      }
    }

    /// <summary>
    /// Depth-first search of the node and its subtree for a tag whose record id equals id; untagged
    /// nodes are only descended into.
    /// </summary>
    private static TreeNode FindNode(TreeNode node, object id) {
      if (node.Tag is TreeNodeTag) {
        TreeNodeTag treeData = (TreeNodeTag)node.Tag;

        if (treeData.State != null && object.Equals(treeData.State.GetId(), id)) {
          return node;
        }
      }

      foreach (TreeNode child in node.Nodes) {
        TreeNode found = FindNode(child, id);

        if (found != null) {
          return found;
        }
      }

      return null;
    }

    /// <summary>
    /// Parent column used to build the ancestor path of context.CurrentItem; returning null turns
    /// that lookup off.
    /// </summary>
    protected virtual NodeKinds.BindingMode GetRootCriteria() {
      return null;
    }

    /// <summary>
    /// Designer-style layout: the filter and view combos sit in a top panel, the tree is docked
    /// left, and a splitter separates it from the grid, which sits above an optional bottom panel
    /// on the right. The tree starts with one root node that has no Tag, and the handlers treat a
    /// null Tag as this synthetic root.
    /// </summary>
    private void InitializeComponent() {
      components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ObjectTreeBrowser));
      TreeNode rootNode = new TreeNode(StringTable.Get(980), 0, 0);
      imageList = new ImageList(components);
      treeContextMenu = new ContextMenu();
      addMenuItem = new MenuItem();
      editMenuItem = new MenuItem();
      openMenuItem = new MenuItem();
      separatorMenuItem = new MenuItem();
      refreshMenuItem = new MenuItem();
      topPanel = new Panel();
      filterLabel = new Label();
      filterCombo = new ComboBox();
      viewLabel = new Label();
      viewCombo = new ComboBox();
      mainPanel = new Panel();
      topSplitter = new Splitter();
      rightPanel = new Panel();
      detailGrid = new ObjectGrid();
      bottomPanel = new Panel();
      bottomSplitter = new Splitter();
      leftPanel = new Panel();
      itemTree = new TreeView();
      copyMenuItem = new MenuItem();
      topPanel.SuspendLayout();
      mainPanel.SuspendLayout();
      rightPanel.SuspendLayout();
      leftPanel.SuspendLayout();
      SuspendLayout();

      imageList.ImageStream = (ImageListStreamer)resources.GetObject(StringTable.Get(981));
      imageList.TransparentColor = Color.Maroon;
      imageList.Images.SetKeyName(0, StringTable.Get(982));
      imageList.Images.SetKeyName(1, StringTable.Get(983));

      treeContextMenu.MenuItems.AddRange(new MenuItem[] { addMenuItem, copyMenuItem, editMenuItem, openMenuItem, separatorMenuItem, refreshMenuItem });

      addMenuItem.Index = 0;
      addMenuItem.Text = StringTable.Get(984);
      addMenuItem.Click += new EventHandler(OnAddMenuItemClick);

      editMenuItem.Enabled = false;
      editMenuItem.Index = 1;
      editMenuItem.Text = StringTable.Get(985);
      editMenuItem.Click += new EventHandler(OnEditMenuItemClick);

      openMenuItem.Enabled = false;
      openMenuItem.Index = 2;
      openMenuItem.Text = StringTable.Get(272);
      openMenuItem.Click += new EventHandler(OnOpenMenuItemClick);

      separatorMenuItem.Index = 3;
      separatorMenuItem.Text = StringTable.Get(175);

      refreshMenuItem.Index = 4;
      refreshMenuItem.Text = StringTable.Get(986);
      refreshMenuItem.Click += new EventHandler(OnRefreshMenuItemClick);

      topPanel.Controls.Add(filterLabel);
      topPanel.Controls.Add(filterCombo);
      topPanel.Controls.Add(viewLabel);
      topPanel.Controls.Add(viewCombo);
      topPanel.Dock = DockStyle.Top;
      topPanel.Location = new Point(0, 0);
      topPanel.Name = StringTable.Get(987);
      topPanel.Size = new Size(616, 28);
      topPanel.TabIndex = 13;

      filterLabel.Location = new Point(4, 8);
      filterLabel.Name = StringTable.Get(988);
      filterLabel.Size = new Size(96, 16);
      filterLabel.TabIndex = 2;
      filterLabel.Text = StringTable.Get(989);

      filterCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      filterCombo.Location = new Point(100, 4);
      filterCombo.Name = StringTable.Get(990);
      filterCombo.Size = new Size(121, 21);
      filterCombo.TabIndex = 1;
      filterCombo.SelectedIndexChanged += new EventHandler(OnFilterComboSelectedIndexChanged);

      viewLabel.Location = new Point(240, 8);
      viewLabel.Name = StringTable.Get(991);
      viewLabel.Size = new Size(152, 16);
      viewLabel.TabIndex = 0;
      viewLabel.Text = StringTable.Get(992);

      viewCombo.DropDownStyle = ComboBoxStyle.DropDownList;
      viewCombo.DropDownWidth = 140;
      viewCombo.Location = new Point(392, 4);
      viewCombo.Name = StringTable.Get(993);
      viewCombo.Size = new Size(151, 21);
      viewCombo.TabIndex = 0;
      viewCombo.SelectedIndexChanged += new EventHandler(OnViewComboSelectedIndexChanged);

      mainPanel.Controls.Add(topSplitter);
      mainPanel.Controls.Add(rightPanel);
      mainPanel.Controls.Add(leftPanel);
      mainPanel.Dock = DockStyle.Fill;
      mainPanel.Location = new Point(0, 28);
      mainPanel.Name = StringTable.Get(994);
      mainPanel.Size = new Size(616, 428);
      mainPanel.TabIndex = 14;

      topSplitter.Location = new Point(160, 0);
      topSplitter.Name = StringTable.Get(995);
      topSplitter.Size = new Size(3, 428);
      topSplitter.TabIndex = 15;
      topSplitter.TabStop = false;

      rightPanel.Controls.Add(detailGrid);
      rightPanel.Controls.Add(bottomPanel);
      rightPanel.Controls.Add(bottomSplitter);
      rightPanel.Dock = DockStyle.Fill;
      rightPanel.Location = new Point(160, 0);
      rightPanel.Name = StringTable.Get(996);
      rightPanel.Size = new Size(456, 428);
      rightPanel.TabIndex = 14;

      detailGrid.SetShowCaption(false);
      detailGrid.AutoScroll = true;
      detailGrid.AutoScrollMinSize = new Size(0, 132);
      detailGrid.Dock = DockStyle.Fill;
      detailGrid.SetAutoRefresh(false);
      detailGrid.Location = new Point(0, 3);
      detailGrid.Name = StringTable.Get(997);
      detailGrid.SetShowFilterPanel(false);
      detailGrid.Size = new Size(456, 396);
      detailGrid.TabIndex = 10;
      detailGrid.MouseLeave += new EventHandler(OnGridMouseLeave);
      detailGrid.ItemActivated += new EventHandler(OnGridItemActivated);
      detailGrid.ItemValidated += new EventHandler(OnGridItemValidated);
      detailGrid.Enter += new EventHandler(OnGridEnter);
      detailGrid.MouseUp += new MouseEventHandler(OnGridMouseUp);

      bottomPanel.Dock = DockStyle.Bottom;
      bottomPanel.Location = new Point(0, 399);
      bottomPanel.Name = StringTable.Get(998);
      bottomPanel.Size = new Size(456, 29);
      bottomPanel.TabIndex = 12;

      bottomSplitter.Dock = DockStyle.Top;
      bottomSplitter.Location = new Point(0, 0);
      bottomSplitter.Name = StringTable.Get(999);
      bottomSplitter.Size = new Size(456, 3);
      bottomSplitter.TabIndex = 11;
      bottomSplitter.TabStop = false;

      leftPanel.Controls.Add(itemTree);
      leftPanel.Dock = DockStyle.Left;
      leftPanel.Location = new Point(0, 0);
      leftPanel.Name = StringTable.Get(1000);
      leftPanel.Size = new Size(160, 428);
      leftPanel.TabIndex = 13;

      itemTree.Dock = DockStyle.Fill;
      itemTree.HideSelection = false;
      itemTree.ImageIndex = 0;
      itemTree.ImageList = imageList;
      itemTree.Location = new Point(0, 0);
      itemTree.Name = StringTable.Get(1001);
      rootNode.ImageIndex = 0;
      rootNode.Name = StringTable.Get(102);
      rootNode.SelectedImageIndex = 0;
      rootNode.Text = StringTable.Get(980);
      itemTree.Nodes.AddRange(new TreeNode[] { rootNode });
      itemTree.SelectedImageIndex = 1;
      itemTree.Size = new Size(160, 428);
      itemTree.TabIndex = 4;
      itemTree.BeforeExpand += new TreeViewCancelEventHandler(OnTreeBeforeExpand);
      itemTree.MouseUp += new MouseEventHandler(OnTreeMouseUp);
      itemTree.Enter += new EventHandler(OnTreeEnter);
      itemTree.AfterSelect += new TreeViewEventHandler(OnTreeAfterSelect);
      itemTree.MouseMove += new MouseEventHandler(OnTreeMouseMove);
      itemTree.MouseDown += new MouseEventHandler(OnTreeMouseDown);

      Controls.Add(mainPanel);
      Controls.Add(topPanel);
      Name = StringTable.Get(1002);
      Size = new Size(616, 456);
      Load += new EventHandler(ObjectTreeBrowser_Load);
      topPanel.ResumeLayout(false);
      mainPanel.ResumeLayout(false);
      rightPanel.ResumeLayout(false);
      leftPanel.ResumeLayout(false);
      ResumeLayout(false);
    }

    /// <summary>
    /// Loads a node's children on its first expansion in tree mode. New nodes are appended after
    /// the placeholder, so removing Nodes[0] afterwards removes only the placeholder.
    /// ChildrenLoaded is then set, so later expansions do not query again. OnTreeBeforeExpand
    /// resets the wait cursor set here.
    /// </summary>
    private void EnsureChildrenLoaded(TreeNode node) {
      TreeNodeTag treeData = node.Tag as TreeNodeTag;

      if (IsTreeMode() && treeData != null && !treeData.ChildrenLoaded) {
        ((Control)MainWindow.Instance).Cursor = Cursors.WaitCursor;
        StateCollection children = LoadChildren(treeData);

        if (children != null && children.Count > 0) {
          AddTreeNodes(node.Nodes, children, null);
        }

        node.Nodes[0].Remove();
        treeData.ChildrenLoaded = true;
      }
    }

    private void OnAddMenuItemClick(object sender, EventArgs e) {
      try {
        ShowItemDialog();
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Entering the grid makes its first selected row the selection and enables the node commands
    /// only if some row is selected.
    /// </summary>
    private void OnGridEnter(object sender, EventArgs e) {
      try {
        bool hasValues = detailGrid.HasSelection();
        SetCommandsEnabled(hasValues);
        selectedValue = hasValues ? detailGrid.GetSelectedItems().GetItem(0) : null;
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// In select mode, activating a row accepts the selection dialog with the first selected row.
    /// </summary>
    private void OnGridItemActivated(object sender, EventArgs e) {
      try {
        if (base.IsSelectMode()) {
          selectedValue = detailGrid.GetSelectedItems().GetItem(0);
          SelectionDialog.Accept(this);
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// When the grid has focus, a non-empty selection updates selectedValue, while an empty one
    /// leaves the last value in place. The detail control receives a clone of the first row,
    /// rebound to the control's own binding and marked unresolved, or null when nothing is
    /// selected.
    /// </summary>
    private void OnGridItemValidated(object sender, EventArgs e) {
      try {
        if (detailGrid.Focused) {
          StateCollection selection = detailGrid.GetSelectedItems();
          SetCommandsEnabled(selection.Count > 0);

          if (selection.Count > 0) {
            selectedValue = selection.GetItem(0);
          }
        }

        if (detailControl != null) {
          StateCollection currentItems = detailGrid.GetSelectedItems();

          if (currentItems.Count > 0) {
            NodeInterop.AccountState state = currentItems.GetItem(0).Clone();
            state.SetBinding(((IBindingProvider)detailControl).GetBinding((ActionContext)null));
            state.SetResolved(false);
            detailControl.SetItem(state);
          } else {
            detailControl.SetItem((NodeInterop.AccountState)null);
          }

          detailControl.RefreshView();
        }

        base.RaiseSelectionChanged();
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Reacts only while a mouse button is held, refreshing the command state when a drag leaves
    /// the grid.
    /// </summary>
    private void OnGridMouseLeave(object sender, EventArgs e) {
      try {
        if (Control.MouseButtons != MouseButtons.None) {
          bool hasValues = detailGrid.HasSelection();
          SetCommandsEnabled(hasValues);
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    private void OnGridMouseUp(object sender, MouseEventArgs e) {
      try {
        if (detailGrid.Focused) {
          bool hasValues = detailGrid.HasSelection();
          SetCommandsEnabled(hasValues);
          selectedValue = hasValues ? detailGrid.GetSelectedItems().GetItem(0) : null;
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// When persistence is on, saves the first selected grid row (its id and section id, with 0
    /// when there is none), the ids from currentNode up to the top, the view mode and the grid
    /// layout. The tagless root is left out, so the path holds only record ids, deepest first, as
    /// RestoreViewState expects.
    /// </summary>
    protected override void OnHandleDestroyed(EventArgs e) {
      if (context.PersistState) {
        object selectedInstanceId = null;
        int selectedSectionId = 0;
        StateCollection selection = detailGrid.GetSelectedItems();

        if ((selection != null) && (selection.Count > 0)) {
          selectedInstanceId = selection.GetItem(0).GetId();
          selectedSectionId = selection.GetItem(0).Section.GetId();
        }

        ArrayList selectedNodeParents = new ArrayList();

        if (currentNode != null) {
          TreeNode nodeRef = currentNode;

          for (; nodeRef != null; nodeRef = nodeRef.Parent) {
            TreeNodeTag dataRef = nodeRef.Tag as TreeNodeTag;

            if ((dataRef != null) && (dataRef.State != null)) {
              selectedNodeParents.Add(dataRef.State.GetId());
            }
          }
        }

        TreeViewState info = new TreeViewState(selectedInstanceId, selectedSectionId, selectedNodeParents, viewMode, detailGrid.GetLayout());

        UserSettings.Current.SaveTreeState(rootItem.GetId(), configuredSection.GetId(), ((IMenuCommandInfo)context).SettingsKey, info);
      }

      base.OnHandleDestroyed(e);
    }

    private void OnRefreshMenuItemClick(object sender, EventArgs e) {
      try {
        Reload();
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Clears nodeMap and the tree below the root, then queries the top-level rows: parent column
    /// equal to null, plus context.ExtraCriteria. Outside tree mode the query is ordered in tree
    /// preorder and then by key, so the whole tree is added at once; in tree mode the deeper levels
    /// arrive later through EnsureChildrenLoaded.
    /// </summary>
    public virtual void Reload() {
      nodeMap.Clear();
      itemTree.Nodes[0].Nodes.Clear();

      StateQuery query = new StateQuery(currentScope);
      FilterBuilder filter = new FilterBuilder(ParameterKind.And);
      filter.Add(new CommandBinding(rootQuery, new ValueHolder((ValueHolder)null)));

      if (context.ExtraCriteria != null) {
        filter.Add((NodeFlags.ArgumentValue)context.ExtraCriteria);
      }

      ((IParameterStore)query).Criteria = filter;
      query.GetColumns().Add(NodeInterop.AccountState.KeyColumn);
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(976)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(977)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(978)).GetDefinition()));
      query.GetColumns().Add(new PlanRow(rootItem.GetFields().GetField(StringTable.Get(969)).GetDefinition()));

      if (!IsTreeMode()) {
        query.GetColumns().SetOrder(new Collections2.ArgumentList(new NodeKinds.BindingMode[] {
            new TreeOrderCriterion(TreeOrderKind.Preorder, OrderDirection.Ascending, currentScope == initialScope ? 1 : 0, selectionFilter, filterValues),
            NodeInterop.AccountState.KeyColumn }));
      }

      ((IParameterStore)query).Filters = GetFilterSet();
      ((IParameterStore)query).FilterValues = GetFilterValues();
      StateCollection treeModel = query.Execute();

      if (GetFilterSet() == null) {
        treeModel.SortBy(new CriterionList(new NodeFlags.ArgumentValue[] { NodeInterop.AccountState.KeyColumn }));
      }

      AddTreeNodes(itemTree.Nodes[0].Nodes, treeModel, null);
    }

    protected void OnRefreshRequested(object sender, EventArgs e) {
      try {
        base.RaiseSelectionChanged();
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Enables the node commands in the context menu and, once the toolbar exists, the two toolbar
    /// commands that GetToolbarButtons creates disabled.
    /// </summary>
    protected virtual void SetCommandsEnabled(bool enabled) {
      editMenuItem.Enabled = enabled;
      openMenuItem.Enabled = enabled;

      if (toolbarButtons != null) {
        refreshCommand.SetEnabled(enabled);
        editCommand.SetEnabled(enabled);
        base.RefreshToolbar();
      }
    }

    /// <summary>
    /// Fills the view combo and selects its default: three modes with mode 2 for the tree's own
    /// section, or four modes with mode 0 when browsing through a parent field. The item order
    /// matters because the selected index is stored as viewMode.
    /// </summary>
    protected virtual void InitializeViewModes() {
      viewCombo.Visible = true;

      if (currentScope == initialScope) {
        viewCombo.Items.Add(StringTable.Get(1003));
        viewCombo.Items.Add(StringTable.Get(1004));
        viewCombo.Items.Add(StringTable.Get(1005));
        viewCombo.SelectedIndex = 2;
        viewMode = 2;
      } else {
        viewCombo.Items.Add(StringTable.Get(1006));
        viewCombo.Items.Add(StringTable.Get(1007));
        viewCombo.Items.Add(StringTable.Get(1008));
        viewCombo.Items.Add(StringTable.Get(1009));
        viewCombo.DropDownWidth = 200;
        viewCombo.SelectedIndex = 0;
        viewMode = 0;
      }
    }

    /// <summary>
    /// Resolves the scope: a hierarchical section becomes both the configured section and the tree
    /// section. Otherwise it walks the base chain to the first section that declares parent fields.
    /// It throws when no section does, or when a named field is not a parent field referencing a
    /// hierarchical section. The first field sets rootItem and selectedItem; when there are two or
    /// more, each is also offered in the filter combo.
    /// </summary>
    protected virtual void LoadScope(string scopeName) {
      initialScope = scopeName;
      ConfigSection section = NodeInterop.AccountState.GetSection(scopeName);

      if (section.IsHierarchical()) {
        configuredSection = rootItem = section;
      } else {
        configuredSection = section;

        // The loop climbs from the scope through its bases, and section becomes null when the
        // chain ends without any parent fields.
        for (; section.GetParentFields() == null || section.GetParentFields().Length == 0; section = section.GetBase()) {
          if (section.GetBase() == null) {
            section = null;
            break;
          }
        }

        if (section == null || section.GetParentFields() == null || section.GetParentFields().Length == 0) {
          throw new Exception(string.Format(StringTable.Get(1010), configuredSection.GetName()));
        }

        for (int i = 0; i < section.GetParentFields().Length; i++) {
          // The field names come from the declaring base section but are looked up on
          // configuredSection.
          ParentField field = configuredSection.GetFields().GetField(section.GetParentFields()[i]) as ParentField;

          if (field == null || !((ReferenceField)field).GetTargetSection().IsHierarchical()) {
            throw new Exception(string.Format(StringTable.Get(1011), section.GetParentFields()[i], configuredSection.GetName()));
          }

          if (i == 0) {
            rootItem = ((ReferenceField)field).GetTargetSection();
            selectedItem = field;
          }

          if (section.GetParentFields().Length > 1) {
            if (choiceItems == null) {
              choiceItems = new ArrayList();
            }

            filterCombo.Items.Add(((Account)field).GetCaption());
            choiceItems.Add(field);
          }
        }
      }

      currentScope = rootItem.GetName();
      InitializeScopeIds();
    }

    /// <summary>
    /// Without choices, the filter controls are hidden and the view controls move 236 pixels left;
    /// for example, viewLabel moves from 240 to 4, where filterLabel sits. Otherwise, selecting
    /// index 0 fires OnFilterComboSelectedIndexChanged for the first field.
    /// </summary>
    protected virtual void ConfigureFilterVisibility() {
      if (choiceItems == null) {
        filterLabel.Visible = false;
        filterCombo.Visible = false;
        viewLabel.Left -= 236;
        viewCombo.Left -= 236;
      } else {
        filterCombo.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Applies change notifications keyed first by change kind, then by section id, each holding
    /// record ids; only sections in GetSelectedIds are considered. Sections used only through the
    /// grid's references just refresh the grid. Tree sections get nodes inserted, renamed or
    /// removed, and sections shown in the grid also refresh it. BusyLightShown limits the grid
    /// refresh to at most one per call.
    /// </summary>
    public virtual void ApplyChangeSet(Dictionary<string, Dictionary<int, ArrayList>> ChangeList) {
      if ((ChangeList != null) && (ChangeList.Count != 0)) {
        List<int> selectedIds = GetSelectedIds();
        bool BusyLightShown = false;

        foreach (KeyValuePair<string, Dictionary<int, ArrayList>> de in ChangeList) {
          if ((de.Value != null) && (de.Value.Count > 0)) {
            foreach (KeyValuePair<int, ArrayList> changeList in de.Value) {
              int id = changeList.Key;

              if (selectedIds.Contains(id)) {
                bool ExistsInParent = primaryIds.Contains(id);
                // When the scopes match, the tree and the grid share their sections, so a tree
                // change also counts as a grid change.
                bool ExistsInSubclass = (currentScope == initialScope) ? ExistsInParent : secondaryIds.Contains(id);

                if (!ExistsInParent && !ExistsInSubclass) {
                  if (!BusyLightShown) {
                    detailGrid.RefreshData(false, false);
                    BusyLightShown = true;
                  }
                } else {
                  if (ExistsInParent) {
                    ArrayList currIds = changeList.Value;

                    // Each new record is loaded with its key and parent column to find its parent
                    // node: by id in nodeMap, or the root when the record has no parent.
                    if (de.Key == StringTable.Get(1012)) {
                      foreach (object currId in currIds) {
                        object thisId = currId;
                        NodeInterop.AccountState newState = NodeInterop.AccountState.Create(id, thisId);
                        newState.GetColumns().Add(NodeInterop.AccountState.KeyColumn);
                        newState.GetColumns().Add(rootQuery);
                        newState.Load();

                        TreeNode newTreeNode = null;
                        NodeInterop.AccountState parentState = (NodeInterop.AccountState)(object)newState.GetValue(rootQuery);

                        if (parentState != null) {
                          newTreeNode = (TreeNode)nodeMap[parentState.GetId()];
                        } else {
                          newTreeNode = itemTree.Nodes[0];
                        }

                        // A node is inserted only under the root, under a parent whose children
                        // are already present, or anywhere outside tree mode; otherwise the record
                        // shows up once the parent is expanded.
                        if ((newTreeNode != null) && (!IsTreeMode() || newTreeNode.Tag == null || ((TreeNodeTag)newTreeNode.Tag).ChildrenLoaded)) {
                          TreeNode tn = new TreeNode(newState.GetText());
                          TreeNodeTag treeData = CreateNodeTag(newState);

                          treeData.ChildrenLoaded = true;
                          tn.Tag = treeData;

                          int i = 0;

                          // The new node goes before the first sibling whose text sorts at or
                          // after its own. Example: with siblings Alpha and Delta, a new Beta gets
                          // index 1.
                          for (; i < newTreeNode.Nodes.Count; i++) {
                            if (newTreeNode.Nodes[i].Text.CompareTo(tn.Text) >= 0)
                              break;
                          }

                          newTreeNode.Nodes.Insert(i, tn);
                          nodeMap.Add(newState.GetId(), tn);
                        }
                      }
                    } else {
                      foreach (object currId in currIds) {
                        object thisId = currId;
                        TreeNode existingNode = (TreeNode)nodeMap[thisId];

                        if (existingNode != null) {
                          TreeNodeTag nodeData = (TreeNodeTag)existingNode.Tag;
                          string valueChange = de.Key;

                          // An update reloads the key column and refreshes the label, and a delete
                          // removes both the node and its map entry; other kinds are ignored.
                          if (valueChange == StringTable.Get(1013)) {
                            nodeData.State.GetColumns().Add(NodeInterop.AccountState.KeyColumn);
                            nodeData.State.Load();
                            existingNode.Text = nodeData.State.GetText();
                          } else if (valueChange == StringTable.Get(1014)) {
                            existingNode.Remove();
                            nodeMap.Remove(thisId);
                          }
                        }
                      }
                    }
                  }

                  if (ExistsInSubclass && !BusyLightShown) {
                    detailGrid.RefreshData(false, false);
                    BusyLightShown = true;
                  }
                }
              }
            }
          }
        }
      }
    }

    private void ObjectTreeBrowser_Load(object sender, EventArgs e) {
      try {
        // Sets the grid to 70 percent of the control width; for example, a width of 616 gives 431.
        detailGrid.Width = Convert.ToInt32(Width * 0.7);
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Switches the tree to the parent field chosen in the combo. It resets selectedItem, rootItem
    /// and the id lists, then refreshes the grid for the current node, under the same Monitor guard
    /// as the view handler.
    /// </summary>
    private void OnFilterComboSelectedIndexChanged(object sender, EventArgs e) {
      bool SomeoneIsHandlingTheEvent;
      var lockTarget = this;

      try {
        if (choiceItems != null) {
          SomeoneIsHandlingTheEvent = false;

          try {
            System.Threading.Monitor.Enter(lockTarget, ref SomeoneIsHandlingTheEvent);
            selectedItem = (ParentField)choiceItems[filterCombo.SelectedIndex];
            rootItem = ((ReferenceField)selectedItem).GetTargetSection();
            InitializeScopeIds();
            OnFilterSelectionChanged();
            UpdateDetail();
          } finally {
            if (SomeoneIsHandlingTheEvent)
              System.Threading.Monitor.Exit(lockTarget);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Ignored while RestoreViewState runs. Otherwise it records the node and refreshes the grid,
    /// and on the first selection since construction it also focuses the grid's first row.
    /// </summary>
    private void OnTreeAfterSelect(object sender, TreeViewEventArgs e) {
      bool wasEmpty;
      bool SomeoneIsHandlingTheEvent;
      var lockTarget = this;

      try {
        if (!isNavigating) {
          SomeoneIsHandlingTheEvent = false;

          try {
            System.Threading.Monitor.Enter(lockTarget, ref SomeoneIsHandlingTheEvent);
            wasEmpty = currentNode == null;
            currentNode = e.Node;
            UpdateDetail();

            if (wasEmpty) {
              detailGrid.FocusFirstRow();
            }
          } finally {
            if (SomeoneIsHandlingTheEvent)
              System.Threading.Monitor.Exit(lockTarget);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Loads the children before the node opens; errors are logged and the cursor is always reset,
    /// since EnsureChildrenLoaded set it to the wait cursor.
    /// </summary>
    private void OnTreeBeforeExpand(object sender, TreeViewCancelEventArgs e) {
      try {
        try {
          EnsureChildrenLoaded(e.Node);
        } catch (Exception exc) {
          ErrorLog.Write(exc);
        }
      } finally {
        ((Control)MainWindow.Instance).Cursor = Cursors.Default;
      }
    }

    /// <summary>
    /// Repeats UpdateDetail's selection rules without refiltering the grid, so the selection
    /// follows the tree when focus returns to it.
    /// </summary>
    private void OnTreeEnter(object sender, EventArgs e) {
      try {
        if (itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag =
              (TreeNodeTag)itemTree.SelectedNode.Tag;
          SetCommandsEnabled(treeNodeTag != null);
          if (treeNodeTag != null) {
            if (!base.IsSelectMode() || IsEditable()) {
              selectedValue = treeNodeTag.State;
            } else {
              selectedValue = detailGrid.HasSelection() ? detailGrid.GetSelectedItems().GetItem(0) : null;
            }
          }
          if (base.IsSelectMode() && IsEditable() && treeNodeTag == null) {
            selectedValue = null;
            itemTree.SelectedNode = null;
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// A right click selects the node under the pointer so the context menu acts on it, except for
    /// the tagless root in select mode with editing allowed.
    /// </summary>
    private void OnTreeMouseDown(object sender, MouseEventArgs e) {
      try {
        if (e.Button == MouseButtons.Right) {
          TreeNode tn = itemTree.GetNodeAt(e.X, e.Y);

          if ((tn != null) && (tn.Tag != null || !base.IsSelectMode() || !IsEditable())) {
            itemTree.SelectedNode = tn;
          }
        }

        if (itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag = (TreeNodeTag)itemTree.SelectedNode.Tag;
          SetCommandsEnabled(treeNodeTag != null);
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Dragging with the left button starts a link drag of the selected record. A clone is loaded
    /// with its text column, so the tree node's own record is not changed.
    /// </summary>
    private void OnTreeMouseMove(object sender, MouseEventArgs e) {
      try {
        if ((e.Button & MouseButtons.Left) != MouseButtons.None && itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag = (TreeNodeTag)itemTree.SelectedNode.Tag;

          if (treeNodeTag != null) {
            NodeInterop.AccountState TreeLabelInstance = treeNodeTag.State.Clone();

            TreeLabelInstance.GetColumns().Add(NodeInterop.AccountState.TextColumn);
            TreeLabelInstance.Load();
            StateDragData DropData = new StateDragData(TreeLabelInstance);
            DoDragDrop(DropData, DragDropEffects.Link);
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Applies the same selection rules as OnTreeEnter after a click.
    /// </summary>
    private void OnTreeMouseUp(object sender, MouseEventArgs e) {
      try {
        if (itemTree.SelectedNode != null) {
          TreeNodeTag treeNodeTag = (TreeNodeTag)itemTree.SelectedNode.Tag;
          SetCommandsEnabled(treeNodeTag != null);
          if (treeNodeTag != null) {
            if (!base.IsSelectMode() || IsEditable()) {
              selectedValue = treeNodeTag.State;
            } else {
              selectedValue = detailGrid.HasSelection() ? detailGrid.GetSelectedItems().GetItem(0) : null;
            }
          }
          if (base.IsSelectMode() && IsEditable() && treeNodeTag == null) {
            selectedValue = null;
            itemTree.SelectedNode = null;
          }
        }
      } catch (Exception exc) {
        ErrorLog.Write(exc);
      }
    }

    /// <summary>
    /// Combines context.Filter with the node's criteria into the grid settings; it does not reload
    /// the grid itself.
    /// </summary>
    private void ApplyNodeFilter(TreeNode node) {
      FilterBuilder filter = new FilterBuilder();

      if (context.Filter != null) {
        filter.Add((NodeFlags.ArgumentValue)context.Filter);
      }

      NavigationContext criteria = CreateCriteria((TreeNodeTag)node.Tag);

      if (criteria != null) {
        filter.Add((NodeFlags.ArgumentValue)criteria);
      }

      detailGrid.GetSettings().Filter = filter;
    }

    /// <summary>
    /// Always true here, so the grid-based selection branch in the tree handlers applies only in
    /// subclasses that override this.
    /// </summary>
    public virtual bool IsEditable() {
      return true;
    }

    public virtual void SetEditable(bool value) {
    }

    public override string GetDisplayName() {
      return configuredSection.GetDisplayName();
    }

    /// <summary>
    /// Built once and then cached. The toolbar commands that need a selection start out disabled,
    /// and export is added only when the context allows it and a configuration check permits it.
    /// </summary>
    public override ConfigElement GetToolbarButtons() {
      if (toolbarButtons == null) {
        toolbarButtons = new ConfigElement();
        toolbarButtons.AddEntry(new CommandEntry(StringTable.Get(986), StringTable.Get(970)), StringTable.Get(573), StringTable.Get(1015));
        toolbarButtons.AddEntry(new CommandEntry(NodeInterop.AccountState.NewCaption, StringTable.Get(971)), StringTable.Get(573), StringTable.Get(1016));
        editCommand = new CommandEntry(NodeInterop.AccountState.OpenCaption, StringTable.Get(974));
        editCommand.SetEnabled(false);
        toolbarButtons.AddEntry(editCommand, StringTable.Get(573), StringTable.Get(1017));
        refreshCommand = new CommandEntry(StringTable.Get(985), StringTable.Get(972));
        refreshCommand.SetEnabled(false);
        toolbarButtons.AddEntry(refreshCommand, StringTable.Get(573), StringTable.Get(1018));

        if (context.AllowExport && PriteTra.UI.Configuration.IsExportAllowed()) {
          exportCommand = new CommandEntry(StringTable.Get(1019), StringTable.Get(973));
          toolbarButtons.AddEntry(exportCommand, StringTable.Get(573), StringTable.Get(1020));
        }
      }

      return toolbarButtons;
    }

    /// <summary>
    /// In select mode with several rows selected, it returns them as they are, or re-queries the
    /// scope through context.SelectionBinding with an IN over their keys, held in an array typed
    /// like the key field. Example: three int keys give an int array of length 3. Otherwise it
    /// returns selectedValue, rebound and marked unresolved when a binding is set.
    /// </summary>
    public override object GetSelection() {
      StateCollection selection = detailGrid.GetSelectedItems();

      if (selection.Count > 1 && base.IsSelectMode()) {
        if (context == null || context.SelectionBinding == null) {
          return selection;
        } else {
          StateQuery query = new StateQuery(((IMenuCommandInfo)context).ScopeName);
          query.SetBinding(context.SelectionBinding);
          Array ids = Array.CreateInstance(((Account)selection.GetItem(0).Section.GetKeyField()).GetValueType(), selection.Count);

          for (int i = 0; i < ids.Length; i++) {
            ids.SetValue(selection.GetItem(i).GetId(), i);
          }

          ((IParameterStore)query).Criteria = new CommandBinding(new PlanRow(((Account)selection.GetItem(0).Section.GetKeyField()).GetDefinition()), new ValueHolder((object)ids), CompareOperator.In);
          return query.Execute();
        }
      } else {
        if (selectedValue != null && context != null && context.SelectionBinding != null) {
          selectedValue.SetBinding(context.SelectionBinding);
          selectedValue.SetResolved(false);
        }

        return selectedValue;
      }
    }

    public override void SetSelection(object value) {
      throw new NotSupportedException();
    }

    public override ConfigElement GetContextCommands() {
      if (contextCommands == null) {
        contextCommands = new ConfigElement();
        contextCommands.Add(CommandEntry.Create(StringTable.Get(247), StringTable.Get(1021)));
      }

      return contextCommands;
    }

    /// <summary>
    /// Formats the scopes, context settings, chosen parent field and view mode into one descriptive
    /// string.
    /// </summary>
    public override string DescribeState() {
      return string.Format(StringTable.Get(1022), new object[] {
          currentScope,
          initialScope,
          context.Mode,
          ((IMenuCommandInfo)context).SettingsKey,
          context.Filter == null ? null : context.Filter.ToString(),
          selectedItem == null ? null : selectedItem.ToString(),
          viewMode.ToString() });
    }

    /// <summary>
    /// True keeps the tree lazy; a subclass that returns false makes Reload fetch the whole tree in
    /// preorder and AddTreeNodes fill it in at once.
    /// </summary>
    protected virtual bool IsTreeMode() {
      return true;
    }

    protected CriterionList GetFilterSet() {
      return selectionFilter;
    }

    protected ArrayList GetFilterValues() {
      return filterValues;
    }

    /// <summary>
    /// The caption shows the grid's visible and total row counts.
    /// </summary>
    public override string GetCaption() {
      return string.Format(StringTable.Get(1023), detailGrid.GetVisibleCount(), detailGrid.GetTotalCount());
    }

    /// <summary>
    /// Per-node data: the record, its level and whether it can have children. For hierarchical
    /// sections, a record is a leaf when LeftIndex equals RightIndex minus 1, as in a nested-set
    /// tree: left 4 with right 5 is a leaf, while left 4 with right 9 encloses two descendants.
    /// Records of other sections keep IsLeaf false and Level 0.
    /// </summary>
    protected class TreeNodeTag {
      public NodeInterop.AccountState State;
      public bool IsLeaf;
      public bool ChildrenLoaded;
      public int Level;

      public TreeNodeTag(NodeInterop.AccountState state) {
        State = state;

        if (State.Section.IsHierarchical()) {
          Level = (int)(object)State.GetValue(new PlanRow(State.Section.GetFields().GetField("TreeLevel").GetDefinition()));
          int leftIndex = (int)(object)State.GetValue(new PlanRow(State.Section.GetFields().GetField("LeftIndex").GetDefinition()));
          int rightIndex = (int)(object)State.GetValue(new PlanRow(State.Section.GetFields().GetField("RightIndex").GetDefinition()));
          IsLeaf = leftIndex == rightIndex - 1;
        }
      }
    }
  }
}
