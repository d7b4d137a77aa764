/// <summary>A view of a record that can show the record's current values again.</summary>
public interface DocGenerator
{
    void RefreshState();
}
