namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 台账列表：按 tabTZ 取的变动记录，首行为当前总数
    /// </summary>
    public class TZ_BLDataList : BLDataList
    {
    }
}
