using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record of a server connection setting (shown by ConnectionSettings.ServerSettingsPanel):
/// the keys of its host, port and user columns.
/// </summary>
[Serializable]
public class SettingKeys : EntityFactories.EntityRecord
{
    public static BindingMode Host { get; } = new BindingMode("Host");
    public static BindingMode Port { get; } = new BindingMode("Port");
    public static BindingMode User { get; } = new BindingMode("User");

    protected SettingKeys(string dataName) : base(dataName)
    {
    }

    protected SettingKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected SettingKeys(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
}
