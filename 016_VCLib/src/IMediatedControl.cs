/// <summary>An editor whose binding a Controls_Mediator keeps: it shows its record's value again when asked and tells whether the text typed is a value.</summary>
public interface IMediatedControl
{
    void ShowValue();

    bool IsValueValid();
}
