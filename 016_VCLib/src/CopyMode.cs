/// <summary>How a record copies another one (CopyFrom): Full takes every field and the child sets.</summary>
public enum CopyMode
{
    Full
}
