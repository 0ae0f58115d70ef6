namespace OrgCertificate.CommonCtrl
{
    /// <summary>
    /// 系统配置转换
    /// </summary>
    public class SystemConfigChange
    {
    }
}
