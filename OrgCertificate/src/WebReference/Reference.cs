namespace OrgCertificate.WebReference
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void acceptBzhzDataCompletedEventHandler(object sender, acceptBzhzDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void acceptDataCompletedEventHandler(object sender, acceptDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void checkBeforeAcceptCompletedEventHandler(object sender, checkBeforeAcceptCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void getServerDateCompletedEventHandler(object sender, getServerDateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void sendBzhzDataCompletedEventHandler(object sender, sendBzhzDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void sendDataCompletedEventHandler(object sender, sendDataCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void setFkStateCompletedEventHandler(object sender, setFkStateCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void setFkState_bzsyhzCompletedEventHandler(object sender, setFkState_bzsyhzCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void testCompletedEventHandler(object sender, testCompletedEventArgs e);
}
namespace OrgCertificate.WebReference
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// 省级服务器数据交换服务（地址取自程序配置 DataServiceUrl）
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "DataServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class DataService : SoapHttpClientProtocol
    {
        public DataService()
        {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["DataServiceUrl"];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/test", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string test()
        {
            object[] results = this.Invoke("test", new object[0]);
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/sendData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string sendData(string jgsyCode)
        {
            object[] results = this.Invoke("sendData", new object[] { jgsyCode });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/sendBzhzData", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string sendBzhzData(string jgsyCode)
        {
            object[] results = this.Invoke("sendBzhzData", new object[] { jgsyCode });
            return ((string)(results[0]));
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/setFkState", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string setFkState(string jgsyCode)
        {
            object[] results = this.Invoke("setFkState", new object[] { jgsyCode });
            return ((string)(results[0]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public partial class testCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        internal testCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public partial class sendDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        internal sendDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public partial class sendBzhzDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        internal sendBzhzDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public partial class setFkStateCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        internal setFkStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <remarks/>
        public string Result { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
    }

    /// <remarks/>
    public partial class acceptBzhzDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal acceptBzhzDataCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class acceptDataCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal acceptDataCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class checkBeforeAcceptCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal checkBeforeAcceptCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class getServerDateCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal getServerDateCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }

    /// <remarks/>
    public partial class setFkState_bzsyhzCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal setFkState_bzsyhzCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
