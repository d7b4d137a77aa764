/*
 * Entry point of a Windows Forms client. Main installs handlers for unhandled and UI-thread
 * exceptions, then Start reads a logging flag from appSettings and registers open, print and
 * printto shell verbs for .tpx files if they are absent. With command-line arguments, Start opens
 * or prints a .tpx file; without them it starts the main form. Both handlers read
 * EnableUnhandledExceptionLogging, which Start sets. After the main form closes, Start calls
 * L.Dispose, unregisters remoting channels, calls L.ClearPacks and exits the process.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GraphicObjects;
using Microsoft.Win32;
using System.Runtime.Remoting.Channels;

namespace ClientApp
{
    using static System.String;


    [System.Runtime.InteropServices.ComVisible(false)]
    partial class Console
    {
        /// <summary>
        /// Windows Forms and its print dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // регистрируем обработчики неперехваченных исключений
            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            // Both handlers are attached before Start, so failures during registry or config work
            // are caught too.
            Application.ThreadException += OnThreadException;
            // запускаем программу
            Start(args);
        }

        /// <summary>
        /// Defaults to true, so failures that happen before Start reads the config are logged.
        /// </summary>
        static bool EnableUnhandledExceptionLogging = true;

        /// <summary>
        /// Appends the details to unhandle.log in the startup folder and shows a generic message;
        /// with logging off it shows the full exception text instead. If logging itself fails, the
        /// catch shows that newer error instead.
        /// </summary>
        static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // If the thrown object is not an Exception, this cast throws and control goes to
                // the outer catch.
                var exception = (Exception)e.ExceptionObject;
                if (EnableUnhandledExceptionLogging)
                {
                    using (var sw = new StreamWriter(Path.Combine(Application.StartupPath, "unhandle.log"), true))
                    {
                        sw.WriteLine("Exception stack trace: {0}", exception?.StackTrace);
                        sw.WriteLine("Exception object: {0}", e.ExceptionObject == null ? "<NULL>" : exception.ToString());
                        sw.WriteLine("IsTerminating: {0}", e.IsTerminating);
                        sw.Flush();

                    }
                    MessageBox.Show("Уважаемый пользователь. Вывод этого окна сообщения означает, что в программе произошла критическая ошибка. Пожалуйста, свяжитесь с разработчиками программы и проинформируйте об этой ошибке.", "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else MessageBox.Show(exception.ToString(), "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.ToString(), "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// UI-thread exceptions go to AppLauncher.CatchException first; the log and message below
        /// are used only when that call itself throws.
        /// </summary>
        static void OnThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            try
            {
                AppLauncher.CatchException(t.Exception);
            }
            catch (Exception e)
            {
                if (EnableUnhandledExceptionLogging)
                {
                    using (var sw = new StreamWriter(Path.Combine(Application.StartupPath, "unhandle.log"), true))
                    {
                        // Each write has its own try, so a failure to format one exception does
                        // not stop the other from being written.
                        try { sw.WriteLine("Thread exception stack trace: {0}", t.Exception.ToString()); }
                        catch { }
                        try { sw.WriteLine("Exception stack trace: {0}", e.ToString()); } catch { }
                        sw.Flush();
                    }
                    MessageBox.Show("Уважаемый пользователь. Вывод этого окна сообщения означает, что в программе произошла критическая ошибка. Пожалуйста, свяжитесь с разработчиками программы и проинформируйте об этой ошибке.", "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else MessageBox.Show(e.ToString(), "Критическая ошибка", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        static void Start(string[] args)
        {
            var enableUnhangleLogStr = System.Configuration.ConfigurationManager.AppSettings["EnableUnhandledExceptionLogging"];
            // Only the exact value "0" turns logging off: a missing key gives true, "0" gives
            // false, and "false" gives true.
            EnableUnhandledExceptionLogging = enableUnhangleLogStr == null || enableUnhangleLogStr != "0";

            // регистрируем авто-печать для расширения .tpx
            try
            {
                String s = Assembly.GetExecutingAssembly().Location;
                // Keys are created only when .tpx is missing, so an existing registration is left
                // as it is. Failures such as lacking write rights are swallowed by the catch.
                RegistryKey key = Registry.ClassesRoot.OpenSubKey(".tpx");
                if (key != null) key.Close();
                else
                {
                    key = Registry.ClassesRoot.CreateSubKey(".tpx");
                    var o = key.CreateSubKey("shell");
                    var opn = o.CreateSubKey("open");
                    var cmd = opn.CreateSubKey("command");
                    // The open verb starts this executable as `"exe" tpx "file"`, so the parsing
                    // below sees args[0]="tpx" and args[1]=file; print adds /p, and printto adds
                    // the printer name as args[3].
                    cmd.SetValue("", String.Format("\"{0}\" tpx \"%1\"", s), RegistryValueKind.String);
                    cmd.Close();
                    opn.Close();
                    var pr = o.CreateSubKey("print");
                    cmd = pr.CreateSubKey("command");
                    cmd.SetValue("", String.Format("\"{0}\" tpx /p \"%1\"", s), RegistryValueKind.String);
                    cmd.Close();
                    pr.Close();
                    var inst = o.CreateSubKey("printto");
                    cmd = inst.CreateSubKey("command");
                    cmd.SetValue("", String.Format("\"{0}\" tpx /p \"%1\" \"%2\"", s), RegistryValueKind.String);
                    cmd.Close();
                    inst.Close();
                    o.Close();
                    key.Close();
                }
            }
            catch { }
            // если есть аргументы запуска, тогда будем открывать файл или печатать его
            if (args.Length > 0)
            {
                try
                {
                    // Examples: `tpx /p f p1` prints f on printer p1; `tpx /p f` prints on the
                    // default printer; `tpx /pp f` and `tpx f` show a preview. Any other first
                    // argument does nothing. Comparisons ignore case.
                    if (String.Compare(args[0], "tpx", true) == 0 && args.Length > 1)
                    {
                        if (String.Compare(args[1], "/p", true) == 0)
                        {
                            if (args.Length > 2)
                                if (args.Length > 3)
                                    TpxPrint(args[2], true, args[3]);
                                else
                                    TpxPrint(args[2], true, null);
                        }
                        else if (String.Compare(args[1], "/pp", true) == 0)
                        {
                            if (args.Length > 2)
                                TpxPrint(args[2], false, null);
                        }
                        else TpxPrint(args[1], false, null);
                    }
                }
                catch (Exception ex)
                {
                    AppLauncher.CatchException(ex);
                }
                // Any command-line run returns here, skipping the main window and the teardown
                // below.
                return;
            }
            try
            {
                Form f;
                String id = "Local\\{29C32CEC-433D-4fa6-9344-CF53E3D23F40}";
                using (var mutex = new System.Threading.Mutex(false, id))
                {
                    // WaitOne(0) does not block; if another process holds the named mutex, this
                    // instance returns at once. The Local\ prefix limits the name to the current
                    // session.
                    if (!mutex.WaitOne(0, false))
                        return;
                    try
                    {
                        L.Init("PriteTra.Client");
                        // Points the domain at the config file next to the executable;
                        // RefreshSection makes later AppSettings reads load it again.
                        AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", Application.ExecutablePath + ".config");
                        System.Configuration.ConfigurationManager.RefreshSection("appSettings");
                        f = AppLauncher.Start();
                        var vs = System.Configuration.ConfigurationManager.AppSettings["EnableVisualStyles"];
                        if (!IsNullOrWhiteSpace(vs))
                            if (vs == "1" || vs.ToLower() == "true")
                                Application.EnableVisualStyles();
                    }
                    finally
                    {
                        // The mutex is held only while the block above runs, and it is released
                        // even if the block throws.
                        mutex.ReleaseMutex();
                    }
                }
                // If AppLauncher.Start throws, control jumps to the catch, so f is always assigned
                // when this line runs.
                Application.Run(f);
            }
            catch (Exception ex)
            {
                AppLauncher.CatchException(ex);
            }
            try
            {
                L.Dispose();
            }
            catch { }
            // очищаем пак-файлы
            try
            {
                // Iterates over a cloned array because unregistering a channel changes the
                // registered collection.
                foreach (var c in (IChannel[])ChannelServices.RegisteredChannels.Clone()) ChannelServices.UnregisterChannel(c);
                L.ClearPacks();
                // Ends the process with exit code 0, whatever foreground threads remain.
                Environment.Exit(0);
            }
            catch { }
        }
        /// <summary>
        /// With print true, the document goes straight to doc.Print with the given printer name, or
        /// null. Otherwise a preview window runs its own message loop until it is closed. Errors
        /// from Document.Load reach the catch in Start.
        /// </summary>
        static void TpxPrint(String file, bool print, String printer)
        {
            var doc = Document.Load(file);
            if (print)
                using (var pd = new PrintDocument())
                    doc.Print(pd, printer);
            else
                using (var ppd = new PrintPreviewDialog())
                    using (var pd = new PrintDocument())
                    {
                        ppd.Document = pd;
                        ppd.UseAntiAlias = true;
                        ppd.ShowIcon = true;
                        ppd.ShowInTaskbar = true;
                        Application.Run(doc.PreparePrintPreview(ppd));
                    }
        }
    }
}
