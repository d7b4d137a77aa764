using System.Windows.Forms;

/// <summary>
/// Opens another view of a record from a window: gives the modules the view's command with the
/// record's key and shows the window a module answers with (beside the main window, or as a
/// dialog when modal).
/// </summary>
public static class ModuleNavigator
{
    public static void Open(object key, bool modal, string view)
    {
        var command = new CommandEventArgs(view, key);
        var mainForm = VC.Common.ClientServer.App.MainForm as VCLib.Client.BaseMainForm;
        if (!modal && mainForm != null)
        {
            mainForm.Execute(command);
            return;
        }
        object answer = null;
        command.Observers += (sender, e) => answer = e.Context;
        command.Execute();
        var control = answer as Control;
        if (control == null)
            return;
        Form form = control as Form;
        if (form == null)
        {
            form = new Form { Text = control.Text, ClientSize = control.Size };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
        }
        using (form)
            form.ShowDialog(mainForm);
    }
}
