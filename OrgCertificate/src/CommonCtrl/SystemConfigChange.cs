/*
 * Looks up the name for a region code in the GB2260 dictionary, returning an empty string when
 * nothing matches.
 */
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.CommonCtrl
{
    /// <summary>
    /// 系统配置转换
    /// </summary>
    public class SystemConfigChange
    {
        /// <summary>
        /// 区划编码对应的区划名称（行政区划字典 GB2260），没有时为空字符串
        /// </summary>
        public string GetGeoName(string depCode)
        {
            DICT_CODE_LIB dict = Global.GetDictByTypeAndValue("GB2260", depCode);
            // A missing dictionary entry gives "", not null, so callers can display the result
            // directly.
            return dict == null ? "" : dict.CODE_CHIN_NAME;
        }
    }
}
