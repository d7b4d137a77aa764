using System;

/// <summary>Fits values into columns: a text longer than the column's length is cut to it.</summary>
public class ValueConverter
{
    public static readonly ValueConverter Instance = new ValueConverter();

    /// <summary>The value fitted to a column of maxLength characters (-1 or 0: unlimited); other values stay as they are.</summary>
    public object Convert(int maxLength, object value)
    {
        var text = value as string;
        if (text != null && maxLength > 0 && text.Length > maxLength)
            return text.Substring(0, maxLength);
        return value;
    }
}
