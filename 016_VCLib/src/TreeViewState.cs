using System;
using System.Collections;

/// <summary>
/// The saved view of a tree browser: the record current in its list (key and data object), the
/// keys of the tree nodes from the selected one up to the top, its view mode and the list's layout.
/// </summary>
[Serializable]
public class TreeViewState
{
    public TreeViewState(object selectedId, int selectedSectionId, ArrayList nodePath, int viewMode, string gridLayout)
    {
        SelectedId = selectedId;
        SelectedSectionId = selectedSectionId;
        NodePath = nodePath;
        ViewMode = viewMode;
        GridLayout = gridLayout;
    }

    public object SelectedId { get; private set; }

    public int SelectedSectionId { get; private set; }

    public ArrayList NodePath { get; private set; }

    public int ViewMode { get; private set; }

    public string GridLayout { get; private set; }
}
