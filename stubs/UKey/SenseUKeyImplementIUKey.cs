// Stand-in for the USB key's licence and expiry query (SenseUKeyImplementIUKey): a device that cannot be had here.
// With no key there is no licence to read, so it always answers "expired"; nothing passes this check.
namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// Key 有效期查询（替身）：无Key，始终视为失效
    /// </summary>
    public class SenseUKeyImplementIUKey
    {
        /// <summary>
        /// 查询Key是否过期
        /// </summary>
        public bool QueryIsExpire(string today, ref string strTip, ref string strExpireTime)
        {
            strTip = "请插入Key！";
            strExpireTime = "";
            return true;
        }
    }
}
