using System;
using System.Collections.Generic;
using NodeFlags;

/// <summary>
/// Makes a key from its text: a path written with dots ("Owner.Account.Code") becomes the path of
/// its columns (Collections2.ArgumentList), one column per part.
/// </summary>
public static class TextArgumentFactory
{
    public static Collections2.ArgumentList Create(string text)
    {
        if (text == null)
            throw new ArgumentNullException("text");
        var keys = new List<ArgumentValue>();
        foreach (string part in text.Split('.'))
        {
            string column = part.Trim();
            if (column.Length == 0)
                throw new FormatException("An empty part in the path \"" + text + "\".");
            keys.Add(new NodeKinds.BindingMode(column));
        }
        return new Collections2.ArgumentList(keys.ToArray());
    }

    public static Collections2.ArgumentList Parse(string text)
    {
        return Create(text);
    }
}
