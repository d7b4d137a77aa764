using System;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// Reads paths from their text form (Path.ToString(): column names joined by dots) and lists of
/// paths separated by commas or semicolons.
/// </summary>
public static class ExpressionHelper
{
    public static Path Parse(string text)
    {
        if (string.IsNullOrWhiteSpace(text))
            return null;
        var parser = new LexemFactory.Parser(text);
        var path = parser.ParseOr() as Path;
        parser.ExpectEnd();
        if (path == null)
            throw new FormatException("Not a path: " + text);
        return path;
    }

    public static ItemPathList ParsePaths(string text)
    {
        var paths = new ItemPathList();
        if (!string.IsNullOrWhiteSpace(text))
            paths.AddRange(text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(p => Parse(p.Trim())));
        return paths;
    }
}
