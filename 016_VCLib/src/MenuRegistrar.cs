using System.Collections.Generic;
using System.Linq;
using Contexts;

/// <summary>
/// Which client modules handle which commands: a command name with an entry name, or with null
/// for every entry.
/// </summary>
public static class MenuRegistrar
{
    private static readonly List<KeyValuePair<string, string>> keys = new List<KeyValuePair<string, string>>();
    private static readonly List<ClientModuleBase> handlers = new List<ClientModuleBase>();

    public static void Register(string commandName, string name, ClientModuleBase handler)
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

    /// <summary>Gives the command to its handlers in the order they registered.</summary>
    public static void Dispatch(CommandEventArgs args, CommandContext context)
    {
        IMenuCommandInfo entry = args.Context as IMenuCommandInfo;
        List<ClientModuleBase> found;
        lock (keys)
            found = Enumerable.Range(0, keys.Count)
                .Where(i => keys[i].Key == args.CommandName && (keys[i].Value == null || (entry != null && keys[i].Value == entry.Name)))
                .Select(i => handlers[i]).Distinct().ToList();
        foreach (ClientModuleBase handler in found)
        {
            handler.ExecuteCommand(args, context);
            if (!args.ContinueProcessing)
                break;
        }
    }
}
