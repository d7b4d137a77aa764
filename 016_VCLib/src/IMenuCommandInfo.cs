/// <summary>The command a menu entry gives: its name and the command it runs.</summary>
public interface IMenuCommandInfo
{
    string Name { get; set; }

    string CommandName { get; set; }

    /// <summary>The text shown for the command (a chooser's title).</summary>
    string Caption { get; set; }

    /// <summary>The data object (scope) the command shows.</summary>
    string ScopeName { get; set; }

    /// <summary>The key under which the window saves its settings.</summary>
    string SettingsKey { get; set; }

    /// <summary>The path, relative to the record the command opens, of the record to show first (null: the record itself).</summary>
    string Reference { get; set; }
}
