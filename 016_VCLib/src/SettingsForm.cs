using System;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The local administrator's settings window: the settings of the client's configuration file
/// (appSettings: the server's address, the login, …), one row each; Save writes the changed and
/// new rows back to the file (a row with an empty name is left out, a removed row is removed).
/// </summary>
public class SettingsForm : Form
{
    private readonly DataGridView grid = new DataGridView();
    private readonly Button save = new Button();
    private readonly Button close = new Button();

    public SettingsForm()
    {
        Text = "Настройки";
        ClientSize = new Size(560, 360);
        StartPosition = FormStartPosition.CenterParent;
        grid.Name = "grid";
        grid.Dock = DockStyle.Fill;
        grid.AllowUserToAddRows = true;
        grid.AllowUserToDeleteRows = true;
        grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        grid.Columns.Add("Key", "Параметр");
        grid.Columns.Add("Value", "Значение");
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        close.Name = "close";
        close.Text = "Закрыть";
        close.Click += (sender, e) => Close();
        save.Name = "save";
        save.Text = "Сохранить";
        save.Click += (sender, e) => SaveSettings();
        buttons.Controls.Add(close);
        buttons.Controls.Add(save);
        Controls.Add(grid);
        Controls.Add(buttons);
        CancelButton = close;
        LoadSettings();
    }

    private static Configuration OpenConfiguration()
    {
        return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
    }

    private void LoadSettings()
    {
        grid.Rows.Clear();
        KeyValueConfigurationCollection settings = OpenConfiguration().AppSettings.Settings;
        foreach (string key in settings.AllKeys)
            grid.Rows.Add(key, settings[key].Value);
    }

    private void SaveSettings()
    {
        Configuration configuration = OpenConfiguration();
        KeyValueConfigurationCollection settings = configuration.AppSettings.Settings;
        settings.Clear();
        foreach (DataGridViewRow row in grid.Rows)
        {
            string key = Convert.ToString(row.Cells[0].Value);
            if (row.IsNewRow || string.IsNullOrWhiteSpace(key))
                continue;
            settings.Remove(key.Trim());
            settings.Add(key.Trim(), Convert.ToString(row.Cells[1].Value));
        }
        configuration.Save(ConfigurationSaveMode.Modified);
        ConfigurationManager.RefreshSection("appSettings");
        LoadSettings();
    }
}
