using System;
using System.Collections.Generic;

/// <summary>
/// The client's command UI: the work trays — browse panels (ICellInitializer) registered for a
/// menu entry's name, which the main window opens when that entry is chosen and no module
/// answers it with a window of its own.
/// </summary>
public class CommandUIHandler
{
    private static readonly Dictionary<string, Type> workTrays = new Dictionary<string, Type>();

    /// <summary>Registers the panel type opened for the entry named.</summary>
    public static void SetWorkTray(string name, Type panelType)
    {
        if (name == null)
            throw new ArgumentNullException("name");
        if (panelType == null || !typeof(ICellInitializer).IsAssignableFrom(panelType))
            throw new ArgumentException("A work tray is a browse panel (ICellInitializer).", "panelType");
        lock (workTrays)
            workTrays[name] = panelType;
    }

    /// <summary>The panel registered for the entry named, set up for the choice; null when none is.</summary>
    public static ICellInitializer CreateWorkTray(ChoiceItem choice)
    {
        Type type;
        if (choice == null || choice.Name == null)
            return null;
        lock (workTrays)
            if (!workTrays.TryGetValue(choice.Name, out type))
                return null;
        var panel = (ICellInitializer)Activator.CreateInstance(type, true);
        panel.Initialize(choice);
        return panel;
    }
}
