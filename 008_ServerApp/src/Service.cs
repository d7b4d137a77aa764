/*
 * Runs the server as a Windows service. Main hooks a file logger for unhandled exceptions and
 * hands a Service instance to the service control manager. OnStart calls App.Start, loads remoting
 * settings from the entry assembly's config file, and writes a summary of the registered services
 * and channels to the event log. Any start failure is logged, App.Stop is attempted, and the
 * process exits with code 1. OnStop unregisters all remoting channels before App.Stop and exits
 * with code 2 if that fails.
 */
using System;
using System.Configuration.Install;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.ServiceProcess;
using System.Text;

namespace ServerApp
{
    public class Service : ServiceBase
    {
        static void Main()
        {
			// Subscribed before Run so that exceptions on any thread during the service's whole
			// lifetime reach the file logger.
			AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
			ServiceBase.Run(new Service()
			{
				ServiceName = "CALDANIX Server",
                AutoLog = false
			});
        }

        protected override void OnStart(string[] args)
        {
            // Set to a description before each stage, so the catch block can report which stage
            // threw.
            string src = null;
            try
            {
                src = "Error: Host can't invoke Start method";
                App.Start();

                src = "Error: Host can't configure RemotingConfiguration";
                // The file is the executable path plus ".config", so X.exe reads X.exe.config.
                // Passing false leaves ensureSecurity off.
                RemotingConfiguration.Configure(Assembly.GetEntryAssembly().Location + ".config", false);

                WellKnownServiceTypeEntry[] entries = RemotingConfiguration.GetRegisteredWellKnownServiceTypes();
                ActivatedServiceTypeEntry[] entriesActive = RemotingConfiguration.GetRegisteredActivatedServiceTypes();
                var sb = new System.Text.StringBuilder();
                sb.AppendLine("Service started successfully.");
                sb.AppendLine();
                sb.AppendLine("Remoting services configured.");
                sb.AppendLine("well-known services registered:");
                foreach (var e in entries)
                {
                    sb.AppendLine(e.ObjectUri);
                }
                sb.AppendLine("activated service types:");
                foreach (var e in entriesActive)
                {
                    sb.AppendLine(e.ObjectType.ToString());
                }

                sb.AppendLine("registered channels:");
                foreach (var channel in ChannelServices.RegisteredChannels)
				{
					sb.Append("Name = ").Append(channel.ChannelName);
					if (channel is TcpChannel tcp)
					{
						// A ChannelData of any type other than ChannelDataStore would throw
						// InvalidCastException here, and the failure would be handled as a start
						// failure.
						foreach(var uri in ((ChannelDataStore)tcp.ChannelData).ChannelUris)
						{
							sb.Append(", Uri = ").Append(uri);
						}
						// Reflection is used so the code still works where the property is absent.
						// In that case the null-conditional yields null, and "is true" is false.
						if (tcp.GetType().GetProperty("IsSecured")?.GetValue(tcp) is true) sb.Append(" (secured)"); // Mono's TcpChannel has no IsSecured
					}
					sb.Append(",  ").AppendLine(channel.ToString());
				}
                
                var msg = sb.ToString();
                // EventLog.WriteEntry rejects messages longer than 32766 characters, so only the
                // first 32766 are kept.
                EventLog.WriteEntry(msg.Substring(0, msg.Length > 32766 ? 32766 : msg.Length), System.Diagnostics.EventLogEntryType.Information);
            }
            catch (Exception fault)
            {
                try
                {
                    var msg = string.Format("Ошибка старта службы. {0}\n{1}", src, fault.ToString());
                    EventLog.WriteEntry(msg.Substring(0, msg.Length > 32766 ? 32766 : msg.Length), System.Diagnostics.EventLogEntryType.Error);
					try
					{
						// This releases whatever App.Start acquired. Its own failure is logged
						// separately, so the exit below still runs.
						App.Stop();
					}
					catch(Exception fault2)
					{
						msg = "Ошибка остановки после неудачного старта службы. " + fault2.ToString();
                        EventLog.WriteEntry(msg.Substring(0, msg.Length > 32766 ? 32766 : msg.Length), System.Diagnostics.EventLogEntryType.Error);
					}
                }
                finally //вместо падения
                {
                    // Being in finally, the exit happens even if writing to the event log throws.
                    System.Environment.Exit(1);
                }
            }
        }

        protected override void OnStop()
        {
            try
            {
                // The array is re-read on every pass and walked backwards, so the index stays
                // valid as it shrinks. With 3 channels, i takes the values 2, 1, 0.
                for (int i = ChannelServices.RegisteredChannels.Length - 1; i >= 0; --i)
                {
                    ChannelServices.UnregisterChannel(ChannelServices.RegisteredChannels[i]);
                }
                // The channels are already gone at this point, so no remote calls can reach the
                // application while it stops.
                App.Stop();
                EventLog.WriteEntry("Service stopped successfully.", System.Diagnostics.EventLogEntryType.Information);
            }
            catch (Exception fault)
            {
                var msg = "Ошибка остановки службы. " + fault.ToString();
                EventLog.WriteEntry(msg.Substring(0, msg.Length > 32766 ? 32766 : msg.Length), System.Diagnostics.EventLogEntryType.Error);
                System.Environment.Exit(2); //вместо падения
            }
        }

        static private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
				// The log is opened for append, next to the executing assembly.
				using (StreamWriter sw = new StreamWriter(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "unhandle.log"), true))
				{
					sw.WriteLine(DateTime.Now.ToString());
					// StackTrace becomes null when ExceptionObject is not an Exception.
					sw.WriteLine("Exception stack trace: {0}", (e.ExceptionObject as Exception)?.StackTrace);
					sw.WriteLine("Exception object: {0}", e.ExceptionObject == null ? "<NULL>" : e.ExceptionObject.ToString());
					sw.WriteLine("IsTerminating: {0}", e.IsTerminating);
					sw.Flush();
				}
            }
            catch (Exception exc)
            {
                try
                {
                    System.Diagnostics.Trace.Write(exc.ToString());
                    System.Diagnostics.Trace.Flush();
                    System.Diagnostics.Trace.Write("UnhandledException:");
                    System.Diagnostics.Trace.Write(e.ToString());
                    System.Diagnostics.Trace.Flush();
                }
                catch (Exception exc2)
                {
                    var msg = "Starter: " + exc2.ToString();
                    // The static overload takes the source name directly, because this static
                    // handler has no service instance.
                    System.Diagnostics.EventLog.WriteEntry("CALDANIX Server", msg.Substring(0, msg.Length > 32766 ? 32766 : msg.Length),
                        System.Diagnostics.EventLogEntryType.Error);
                }
            }
        }

	}
}
