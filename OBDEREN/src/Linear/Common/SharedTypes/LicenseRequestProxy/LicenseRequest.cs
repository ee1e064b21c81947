namespace Linear.Common.SharedTypes.LicenseRequestProxy
{
    /// <summary>
    /// Client proxy of the licence-request web service: asks for a licence for the given licensee
    /// and machine, and passes crash-report mail on to the support mailbox.
    /// </summary>
    public class LicenseRequest
    {
        public LicenseResult GetLicense(LicenseInfo info)
        {
            global::LicenseService.LicenseRequestService.Call("GetLicense");
            return new LicenseResult();
        }

        public void SendMailMessage(SerialMailMessage message)
        {
            global::LicenseService.LicenseRequestService.Call("SendMailMessage");
        }
    }

    /// <summary>
    /// The licensee and machine details a licence request carries.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class LicenseInfo
    {
        public string EmailAddress { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Company { get; set; }
        public string DnsName { get; set; }
        public string HardwareId { get; set; }
    }
}
