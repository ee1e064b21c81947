namespace LorveRia.Services
{
    /// <summary>
    /// The shell's localized string table, looked up by LanguageID. The translated texts are not
    /// part of the code base, so each string is the name of its ID.
    /// </summary>
    public static class Language
    {
        public static string GetString(LanguageID id)
        {
            return id.ToString();
        }
    }
}
