using System;
using System.Runtime.Serialization;
using DataObjects;

/// <summary>
/// The settings record of a budget node (class 533, shown by Ui.ItemGrid.ItemGridForm).
/// It is declared in the client assembly because its name, used unqualified by the client's
/// panels, would hide DataAccess.DataContext in the platform's own files.
/// </summary>
[Serializable]
public class DataContext : NodeInterop.AccountState
{
    protected DataContext(string dataName) : base(dataName)
    {
    }

    protected DataContext(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected DataContext(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}
