namespace Linear.Common.SharedTypes.LicenseRequestProxy
{
    /// <summary>
    /// The licence service's answer to a request.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class LicenseResult
    {
        public bool Granted { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough]
    public class AddCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal AddCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public int Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCode("wsdl", "2.0.50727.42")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Diagnostics.DebuggerStepThrough]
    public class HelloWorldCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal HelloWorldCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public string Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
