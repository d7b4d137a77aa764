using System;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using DataAccess;
using VCLib.Common;
using VCLib.Server;

/// <summary>
/// The client's side of the server: the address of the server (TSServer) and the connection to
/// its remoting service, through which the client's processes and records go.
/// </summary>
public class ClientContext
{
    public static readonly ClientContext TSServer = new ClientContext();

    public string Host { get; private set; }

    public string Port { get; private set; }

    public string ServerAddress
    {
        get { return Host + ":" + Port; }
    }

    /// <summary>The user connection registered with the server, or null.</summary>
    public UserConnection Connection { get; private set; }

    /// <summary>The signed-in user (VCLib.BASE_USERS), or null; the session's CurrentUser from the sign-in on.</summary>
    public User User { get; private set; }

    public void SetServerAddress(string host, string port)
    {
        Host = host;
        Port = port;
    }

    /// <summary>
    /// Points the processes and the records of this process at the server's remoting service and
    /// registers the user whose login is the given one (VCLib.BASE_USERS) with the server.
    /// </summary>
    public void Connect(string login)
    {
        if (ChannelServices.GetChannel("VCLib.client") == null)
            ChannelServices.RegisterChannel(new TcpClientChannel("VCLib.client", null), false);
        var service = (RemoteService)Activator.GetObject(typeof(RemoteService), "tcp://" + ServerAddress + "/VCLib.rem");
        Process.Runner = service;
        DataContext.Current = new DataContext(service);
        try
        {
            var user = DataContext.Current.SelectBy("VCLib.BASE_USERS", "Login", login).FirstOrDefault();
            if (user == null)
                throw new ConnectionException(string.Format("Пользователь {0} не зарегистрирован на сервере {1}.", login, ServerAddress), null);
            var connection = new UserConnection((Guid)user.GetFields()[User.UserIdField.Name].RawValue);
            new Process("REGISTER_USER", connection).Run();
            Connection = connection;
            User = (User)user;
            SessionProvider.Instance.CurrentUser = user;
        }
        catch (Exception ex) when (ex is SocketException || ex is RemotingException)
        {
            // Mono's tcp channel reports an unreachable server as a RemotingException.
            throw new ConnectionException(string.Format("Нет связи с сервером {0}.", ServerAddress), ex);
        }
    }

    /// <summary>The commands the process modules put in the toolbar of the client's record windows (run on the window's record).</summary>
    public Commands.CommandBuilder ToolCommands { get; } = new Commands.CommandBuilder();

    /// <summary>
    /// Puts a process command in the toolbar of the record windows (a command of the same name is
    /// replaced), its picture the icon resource of the named assembly when that assembly is loaded.
    /// </summary>
    public void AddProcessCommandToTool(CommandItem command, string assemblyName, string resourceName)
    {
        System.Reflection.Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => !a.IsDynamic && a.GetName().Name == assemblyName);
        using (System.IO.Stream stream = assembly == null ? null : assembly.GetManifestResourceStream(resourceName))
            if (stream != null)
                command.Image = new System.Drawing.Icon(stream).ToBitmap();
        lock (ToolCommands)
        {
            ToolCommands.RemoveCommand(command);
            ToolCommands.Add(command);
        }
    }

    public void Disconnect()
    {
        if (Connection == null)
            return;
        new Process("UNREGISTER_USER", Connection).Run();
        Connection = null;
        if (SessionProvider.Instance.CurrentUser == User)
            SessionProvider.Instance.CurrentUser = null;
        User = null;
    }
}
