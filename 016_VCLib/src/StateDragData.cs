using System.Windows.Forms;

/// <summary>The data of a drag of a record (a NodeInterop.AccountState) out of a browser.</summary>
public class StateDragData : DataObject
{
    public StateDragData(NodeInterop.AccountState state) : base(typeof(NodeInterop.AccountState).FullName, state)
    {
        State = state;
    }

    public NodeInterop.AccountState State { get; private set; }
}
