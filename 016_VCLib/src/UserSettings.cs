using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

/// <summary>
/// The settings the client keeps for the user between sessions, in files under the user's
/// application data folder, in a folder named after the client (one file per saved view).
/// </summary>
public class UserSettings
{
    private static UserSettings current;
    private readonly string folder;

    public UserSettings(string folder)
    {
        this.folder = folder;
    }

    /// <summary>The settings of the user running the client.</summary>
    public static UserSettings Current
    {
        get
        {
            return current ?? (current = new UserSettings(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.Windows.Forms.Application.ProductName, "Settings")));
        }
    }

    private string TreeStateFile(int rootId, int sectionId, string key)
    {
        string name = string.Format("tree-{0}-{1}-{2}.bin", rootId, sectionId, key ?? string.Empty);
        foreach (char c in Path.GetInvalidFileNameChars())
            name = name.Replace(c, '_');
        return Path.Combine(folder, name);
    }

    /// <summary>The saved view of the tree of rootId showing sectionId under the key, or null.</summary>
    public TreeViewState LoadTreeState(int rootId, int sectionId, string key)
    {
        string file = TreeStateFile(rootId, sectionId, key);
        if (!File.Exists(file))
            return null;
        try
        {
            using (FileStream stream = File.OpenRead(file))
                return new BinaryFormatter().Deserialize(stream) as TreeViewState;
        }
        catch (Exception exc)
        {
            ErrorLog.Write(exc);
            return null;
        }
    }

    /// <summary>Saves the view of the tree of rootId showing sectionId under the key.</summary>
    public void SaveTreeState(int rootId, int sectionId, string key, TreeViewState state)
    {
        Directory.CreateDirectory(folder);
        using (FileStream stream = File.Create(TreeStateFile(rootId, sectionId, key)))
            new BinaryFormatter().Serialize(stream, state);
    }
}
