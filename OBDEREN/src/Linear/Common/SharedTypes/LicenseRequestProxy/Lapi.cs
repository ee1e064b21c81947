namespace Linear.Common.SharedTypes.LicenseRequestProxy {
  using System.Web.Services;
  using System.Web.Services.Protocols;
  using System.Xml.Serialization;

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
  public delegate void AddCompletedEventHandler(object sender, AddCompletedEventArgs e);

  /// <remarks/>
  [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
  public delegate void SendMailMessageCompletedEventHandler(object sender, SendMailMessageCompletedEventArgs e);
}
