/// <summary>
/// The translation of the client's texts: the texts are written in the program's language and no
/// other language is loaded, so a text translates to itself.
/// </summary>
public static class LanguageManager
{
    public static string GetTranslation(string text)
    {
        return text;
    }
}
