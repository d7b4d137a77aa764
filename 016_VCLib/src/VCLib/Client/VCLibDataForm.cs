using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DataSources;
using EntityFactories;
using PriteTra.UI;
using VCLib.Patterns.Client.DataEntryForm;

namespace VCLib.Client
{
    /// <summary>
    /// A form bound to one record: its data-bound controls (dbcControllers) show the record's
    /// fields by path; OK writes them back, checks the record's rules and saves it through its
    /// data context (the server), Cancel leaves the record unsaved. The form's commands are shown
    /// in a toolbar. A form class names the data object it edits with DataFormAttribute; Edit
    /// opens the form of a record's data object.
    /// </summary>
    public class VCLibDataForm : Form
    {
        /// <summary>The data-bound controls of the form.</summary>
        protected DbControllers dbcControllers;
        /// <summary>The record the form edits.</summary>
        protected EntityRecord currentInfo;
        /// <summary>The commands of the form's toolbar: the record's own, set when it is loaded.</summary>
        protected CommandsCollection _commands = new CommandsCollection();
        /// <summary>Other data sources the form edits with its record (saved or dropped with it).</summary>
        protected List<object> _additionalDataSources = new List<object>();

        private readonly ToolStrip commandStrip = new ToolStrip();
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();
        private readonly FlowLayoutPanel buttonsPanel = new FlowLayoutPanel();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private bool closingByAction;
        private readonly VCLibQueuedCommand queuedCommands = new VCLibQueuedCommand();

        public VCLibDataForm()
        {
            dbcControllers = new DbControllers(this);
            SuspendLayout();
            commandStrip.Name = "commandStrip";
            commandStrip.Dock = DockStyle.Top;
            commandStrip.GripStyle = ToolStripGripStyle.Hidden;
            commandStrip.Visible = false;
            statusStrip.Name = "statusStrip";
            statusStrip.Items.Add(statusLabel);
            statusStrip.Visible = false;
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Click += (sender, e) => FormClosingAction(true);
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Отмена";
            cancelButton.Click += (sender, e) => FormClosingAction(false);
            buttonsPanel.Name = "buttonsPanel";
            buttonsPanel.Dock = DockStyle.Bottom;
            buttonsPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonsPanel.Height = 34;
            buttonsPanel.Padding = new Padding(3);
            buttonsPanel.Controls.Add(cancelButton);
            buttonsPanel.Controls.Add(okButton);
            Controls.Add(buttonsPanel);
            Controls.Add(statusStrip);
            Controls.Add(commandStrip);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>The data object of the records the form edits (from its DataFormAttribute).</summary>
        [Browsable(false)]
        public string DataName
        {
            get
            {
                var attribute = (DataFormAttribute)Attribute.GetCustomAttribute(GetType(), typeof(DataFormAttribute));
                return attribute == null ? null : attribute.DataName;
            }
        }

        /// <summary>The record the form edits.</summary>
        [Browsable(false)]
        public EntityRecord Record
        {
            get { return currentInfo; }
        }

        /// <summary>The commands shown in the form's toolbar.</summary>
        public virtual CommandsCollection Commands
        {
            get { return _commands; }
        }

        /// <summary>Whether the form offers the filter panel over its lists.</summary>
        public virtual FilterPanelAction FilterPanelAction
        {
            get { return FilterPanelAction.FilterPanelAvailable; }
        }

        /// <summary>The text of the form's status bar (none by default).</summary>
        public virtual string StatusString
        {
            get { return null; }
        }

        /// <summary>Binds the form to a record: its controls show the record's fields.</summary>
        public virtual void LoadRecord(EntityRecord record)
        {
            currentInfo = record;
            dbcControllers.Bind(record);
            DefineRecordCommands();
            RefreshCommands();
        }

        /// <summary>The window's commands (_commands): those of the record's toolbar commands that run a process.</summary>
        private void DefineRecordCommands()
        {
            _commands.Clear();
            if (currentInfo == null)
                return;
            var builder = new Commands.CommandBuilder();
            currentInfo.DefineCommands(builder, currentInfo, "Form", Contexts.CommandContext.FormToolbar);
            foreach (CommandItem command in builder)
                if (command.Process != null)
                    _commands.Add(command);
        }

        /// <summary>Shows the record's values again (after a command changed it).</summary>
        public void RefreshData()
        {
            dbcControllers.ReadValues();
            RefreshCommands();
        }

        private void RefreshCommands()
        {
            commandStrip.Items.Clear();
            CommandsCollection commands = Commands;
            if (commands != null)
                foreach (CommandItem command in commands)
                {
                    CommandItem item = command;
                    var button = new ToolStripButton(item.Name) { Name = item.Name + "Button", Enabled = item.Process != null };
                    button.Click += (sender, e) => RunCommand(item);
                    commandStrip.Items.Add(button);
                }
            // The commands of the process modules (ClientContext.ToolCommands) run on a stored record.
            if (currentInfo != null && !currentInfo.IsNew)
                lock (ClientContext.TSServer.ToolCommands)
                    foreach (CommandItem command in ClientContext.TSServer.ToolCommands)
                    {
                        CommandItem item = command;
                        var button = new ToolStripButton(item.Name, item.Image) { Name = item.Name + "Button" };
                        button.Click += (sender, e) => RunProcess(new VCLib.Common.Process(item.ProcessName, currentInfo));
                        commandStrip.Items.Add(button);
                    }
            commandStrip.Visible = commandStrip.Items.Count > 0;
            string status = StatusString;
            statusLabel.Text = status ?? string.Empty;
            statusStrip.Visible = !string.IsNullOrEmpty(status);
        }

        /// <summary>Runs the process of a command (on the server) and shows the record again.</summary>
        protected virtual void RunCommand(CommandItem command)
        {
            if (command.Process == null)
                return;
            // A command whose process names no object runs on the window's record.
            if (command.Process.Object == null)
                command.Process.Object = currentInfo;
            if (this is IQueuedCommands)
            {
                queuedCommands.Enqueue(command);
                return;
            }
            RunProcess(command.Process);
        }

        /// <summary>Runs a process (on the server) and shows the record again; a failure is shown to the user.</summary>
        private void RunProcess(VCLib.Common.Process process)
        {
            try
            {
                process.Run();
                if (currentInfo != null && !currentInfo.IsNew)
                    LoadRecord(currentInfo.GetActual(null));
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the form. A positive close first saves the record when it has unsaved changes
        /// (its rules must hold, else the form stays open); a negative close leaves it unsaved.
        /// </summary>
        public virtual void FormClosingAction(bool isStatePositive)
        {
            if (isStatePositive && currentInfo != null)
            {
                dbcControllers.WriteValues();
                if (currentInfo.IsNew || currentInfo.HasChanges(true))
                {
                    if (!dbcControllers.CheckRules(true) || !dbcControllers.Save(currentInfo))
                        return;
                }
                try
                {
                    queuedCommands.RunAll();
                }
                catch (Exception e)
                {
                    MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                queuedCommands.Clear();
            closingByAction = true;
            DialogResult = isStatePositive ? DialogResult.OK : DialogResult.Cancel;
            if (!Modal)
                Close();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The bars are docked before the form's own controls, so a control that fills the form
            // keeps clear of them.
            commandStrip.SendToBack();
            statusStrip.SendToBack();
            buttonsPanel.SendToBack();
            base.OnLoad(e);
            RefreshCommands();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!closingByAction && DialogResult != DialogResult.OK)
                DialogResult = DialogResult.Cancel;
            closingByAction = false;
            base.OnFormClosing(e);
        }

        /// <summary>The form class that edits the records of a data object, or null.</summary>
        public static Type FindFormType(string dataName)
        {
            string name = DataSourceProvider.NormalizeName(dataName);
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                    continue;
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type type in types)
                {
                    if (type == null || type.IsAbstract || !IsDataForm(type))
                        continue;
                    var attribute = (DataFormAttribute)Attribute.GetCustomAttribute(type, typeof(DataFormAttribute));
                    if (attribute != null && string.Equals(DataSourceProvider.NormalizeName(attribute.DataName), name, StringComparison.OrdinalIgnoreCase))
                        return type;
                }
            }
            return null;
        }

        /// <summary>
        /// True when the type derives from VCLibDataForm. Only the base classes are walked: a
        /// type is not loaded to be checked (a window hosting WPF does not load under Mono).
        /// </summary>
        private static bool IsDataForm(Type type)
        {
            try
            {
                for (Type current = type.BaseType; current != null; current = current.BaseType)
                    if (current == typeof(VCLibDataForm))
                        return true;
            }
            catch (TypeLoadException)
            {
            }
            return false;
        }

        /// <summary>A new form of the record's data object bound to the record, or null when none edits it.</summary>
        public static VCLibDataForm CreateFor(EntityRecord record)
        {
            Type type = FindFormType(record.GetDataName());
            // A kind without a form of its own opens in the form of the data object it derives from.
            DataObjects.ObjectDefinition definition = DataSourceProvider.GetInstance().FindDefinition(record.GetDataName());
            while (type == null && (definition = definition?.LinkParent) != null)
                type = FindFormType(definition.Name);
            if (type == null)
                return null;
            var form = (VCLibDataForm)Activator.CreateInstance(type);
            form.LoadRecord(record);
            return form;
        }

        /// <summary>Edits the record in its form (modal); Cancel when no form edits its data object.</summary>
        public static DialogResult Edit(EntityRecord record, IWin32Window owner)
        {
            VCLibDataForm form = CreateFor(record);
            if (form == null)
                return DialogResult.Cancel;
            using (form)
                return form.ShowDialog(owner);
        }
    }
}
