namespace OrgCertificate.MyWebService
{
    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    public delegate void GetDownLoadUrlCompletedEventHandler(object sender, GetDownLoadUrlCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.6.57.0")]
    public delegate void webTestCompletedEventHandler(object sender, webTestCompletedEventArgs e);
}
