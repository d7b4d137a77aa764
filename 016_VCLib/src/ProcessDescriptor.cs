using System;

/// <summary>
/// A process a holder or handler offers: its name and the data object it is bound to (null for
/// none).
/// </summary>
[Serializable]
public class ProcessDescriptor
{
    public ProcessDescriptor(string processName, string dataName)
    {
        ProcessName = processName;
        DataName = dataName == null ? null : DataSources.DataSourceProvider.NormalizeName(dataName);
    }

    public string ProcessName { get; private set; }
    public string DataName { get; private set; }

    public override string ToString()
    {
        return ProcessName + (DataName == null ? "" : " (" + DataName + ")");
    }
}
