using System.Collections.Generic;
using System.Linq;
using Contexts;

/// <summary>
/// Which client modules handle which commands: a command name with an entry name, or with null
/// for every entry. The name is matched with the target of the command: a menu entry by its name,
/// a record by its data object's name.
/// </summary>
public static class MenuRegistrar
{
    private static readonly List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string, string>>();
    private static readonly List<IMenuHost> handlers = new List<IMenuHost>();

    public static void Register(string commandName, string name, IMenuHost handler)
    {
        lock (keys)
        {
            keys.Add(new KeyValuePair<string, string>(commandName, name));
            handlers.Add(handler);
        }
    }

    public static void Unregister(string commandName, string name)
    {
        lock (keys)
            for (int i = keys.Count - 1; i >= 0; i--)
                if (keys[i].Key == commandName && keys[i].Value == name)
                {
                    keys.RemoveAt(i);
                    handlers.RemoveAt(i);
                }
    }

    /// <summary>
    /// Gives the command to its handlers in the order they registered; the modules that follow
    /// every command are told before and after.
    /// </summary>
    public static void Dispatch(CommandEventArgs args, CommandContext context)
    {
        IMenuCommandInfo entry = args.Context as IMenuCommandInfo;
        EntityFactories.EntityRecord record = args.Context as EntityFactories.EntityRecord;
        string name = entry != null ? entry.Name : record != null ? record.GetDataName() : null;
        List<IMenuHost> found;
        lock (keys)
            found = Enumerable.Range(0, keys.Count)
                .Where(i => keys[i].Key == args.CommandName && (keys[i].Value == null || (name != null && keys[i].Value == name)))
                .Select(i => handlers[i]).Distinct().ToList();
        Notify(CommandEvents.CommandEventKind.Executing, args, context);
        foreach (IMenuHost handler in found)
        {
            handler.ExecuteCommand(args, context);
            if (!args.ContinueProcessing)
                break;
        }
        Notify(CommandEvents.CommandEventKind.Executed, args, context);
    }

    private static void Notify(CommandEvents.CommandEventKind kind, CommandEventArgs args, CommandContext context)
    {
        if (ClientModules.ModuleCatalog.Instance == null)
            return;
        foreach (var follower in ClientModules.ModuleCatalog.Instance.Modules.OfType<CommandFollowers.ICommandFollower>().ToList())
            follower.ProcessEvent(kind, args, context);
    }
}
