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
