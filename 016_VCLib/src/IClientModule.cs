using System.Collections;

/// <summary>A client module with menu entries: BuildMenu adds them to the main window's menu.</summary>
public interface IClientModule
{
    void BuildMenu(ConfigElement menu, Hashtable parameters);
}
