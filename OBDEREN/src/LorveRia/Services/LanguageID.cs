namespace LorveRia.Services
{
    /// <summary>
    /// The IDs of the shell's localized strings (see Language.GetString).
    /// </summary>
    public enum LanguageID
    {
        PmBug_GroupTemperature,
    }
}
