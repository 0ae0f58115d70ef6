namespace OrgCertificate.MyWebService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    public delegate void GetDownLoadUrlCompletedEventHandler(object sender, GetDownLoadUrlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    public delegate void webTestCompletedEventHandler(object sender, webTestCompletedEventArgs e);
}
namespace OrgCertificate.MyWebService
{
    using System.ComponentModel;
    using System.Web.Services;
    using System.Web.Services.Protocols;

    /// <summary>
    /// 升级服务（地址取自程序配置 UpdateServiceUrl，调用方也可设置 Url）
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    [System.Diagnostics.DebuggerStepThrough()]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "MyWebServiceSoap", Namespace = "http://tempuri.org/")]
    public partial class MyWebService : SoapHttpClientProtocol
    {
        public MyWebService()
        {
            this.Url = System.Configuration.ConfigurationManager.AppSettings["UpdateServiceUrl"];
        }

        /// <remarks/>
        [SoapDocumentMethod("http://tempuri.org/GetDownLoadUrl", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void GetDownLoadUrl(string nowVersion, ref string downUrl, ref string newVersion)
        {
            object[] results = this.Invoke("GetDownLoadUrl", new object[] { nowVersion, downUrl, newVersion });
            downUrl = ((string)(results[0]));
            newVersion = ((string)(results[1]));
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    public partial class GetDownLoadUrlCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        internal GetDownLoadUrlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { this.results = results; }
        /// <remarks/>
        public string downUrl { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[0])); } }
        /// <remarks/>
        public string newVersion { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }

    /// <remarks/>
    public partial class webTestCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal webTestCompletedEventArgs(System.Exception exception, bool cancelled, object userState) : base(exception, cancelled, userState) { }
    }
}
