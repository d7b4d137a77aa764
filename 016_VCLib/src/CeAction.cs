using System;
using System.Windows.Forms;
using EntityFactories;

/// <summary>
/// The window a client module opens for a menu choice: the records of the data object the choice
/// names (IMenuCommandInfo.Name) that meet its conditions, one row each; a double-click opens a
/// record's window.
/// </summary>
public class CeAction : App.Bindings.BindingBase
{
    private readonly ChoiceItem choice;
    private readonly ListView records = new ListView();

    public CeAction(ChoiceItem choice)
    {
        if (choice == null)
            throw new ArgumentNullException("choice");
        this.choice = choice;
        Text = ((IMenuCommandInfo)choice).Caption ?? choice.Caption ?? choice.Name;
        records.Name = "records";
        records.Dock = DockStyle.Fill;
        records.View = View.Details;
        records.FullRowSelect = true;
        records.MultiSelect = false;
        records.HideSelection = false;
        records.Columns.Add(choice.Name, 460);
        records.DoubleClick += (sender, e) => OpenSelected();
        Controls.Add(records);
        Size = new System.Drawing.Size(480, 360);
    }

    /// <summary>Reads the records of the choice again.</summary>
    public override void RefreshState()
    {
        base.RefreshState();
        records.BeginUpdate();
        records.Items.Clear();
        var filter = new FilterBuilder();
        filter.Add(choice.Criteria);
        filter.Add(choice.Context);
        filter.Add(choice.Binding);
        filter.Add(choice.Filter);
        foreach (EntityRecord record in new EntityQuery(choice.Name, filter).Execute())
            records.Items.Add(new ListViewItem(record.GetCode() ?? Convert.ToString(record.PrimaryKey)) { Tag = record });
        records.EndUpdate();
    }

    private void OpenSelected()
    {
        var record = records.SelectedItems.Count > 0 ? records.SelectedItems[0].Tag as NodeInterop.AccountState : null;
        if (record != null)
            ItemBrowser.Open(record);
    }
}
