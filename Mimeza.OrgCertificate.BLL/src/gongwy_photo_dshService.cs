namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 公务员照片（待审核）
    /// </summary>
    public class gongwy_photo_dshService
    {
    }
}
