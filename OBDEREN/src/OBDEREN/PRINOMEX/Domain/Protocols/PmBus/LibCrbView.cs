namespace OBDEREN.PRINOMEX.Domain.Protocols.PmBus
{
    /// <summary>
    /// The string library of the register views (the CRB view texts). Its texts are not in the
    /// repository: each text is its name, as with the other missing resource texts.
    /// </summary>
    public class LibCrbView
    {
        public enum eStrings
        {
            Share_clk_enable,
            Clear,
            MFR_Phase_Config,
            comma,
        }

        public string GetLibraryString(eStrings id)
        {
            return id.ToString();
        }
    }
}
