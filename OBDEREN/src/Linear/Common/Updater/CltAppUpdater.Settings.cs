namespace Linear.Common.Updater
{
    public partial class CltAppUpdater
    {
        /// <summary>
        /// Update service that checkUpdateManifest asks; it points at this machine. Filled with the
        /// check kind, the dongle description and serial, the hardware id and the e-mail field.
        /// </summary>
        private const string DOWNLOAD_MANIFEST_URL = "http://localhost/update3.php?{0}&ver=PK2&description={1}&serial={2}&hwid={3}&email={4}";

        private const string CHECK_UPDATES = "silent";

        private const string CHECK_INT_UPDATES = "silentInt";

        private const string TEST_EMAIL_CHECK = "{0}";
    }
}
