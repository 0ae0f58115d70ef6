/*
 * Holds one row of a personnel list as a serializable property bag with no behaviour of its own.
 * Coded fields stay as strings, while the five dates are non-nullable DateTime, unlike the
 * all-string ExcelGongwy shape.
 */
using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// GONGWYTEMP:人员列表中一行的内容
    /// </summary>
    [Serializable]
    public class GONGWYTEMP
    {
        public string GONGWY_ID { get; set; }
        public string GONGWY_NAME { get; set; }
        public string GONGWY_XB { get; set; }
        public string GONGWY_SFZH { get; set; }
        /// <summary>
        /// Non-nullable, so a row with no birth date carries DateTime.MinValue rather than null,
        /// and a reader must check for that value to tell it apart.
        /// </summary>
        public DateTime GONGWY_CSNY { get; set; }
        public string GONGWY_SZJG { get; set; }
        public string GONGWY_RYFL { get; set; }
        public string GONGWY_ZSJB { get; set; }
        public string GONGWY_ZSJB2 { get; set; }
        public string GONGWY_ZJYY { get; set; }
        public string GONGWY_RBWH { get; set; }
        /// <summary>
        /// 是否高配（"0"/"1"）
        /// </summary>
        public string GONGWY_ISGP { get; set; }
        /// <summary>
        /// 是否公务员登记（"0"/"1"）
        /// </summary>
        public string GONGWY_ISGWY { get; set; }
        /// <summary>
        /// Same rule as the other DateTime members: an unset time reads as DateTime.MinValue and is
        /// never null.
        /// </summary>
        public DateTime GONGWY_RENXIANZHISJ { get; set; }
        public string GONGWY_BZLB { get; set; }
        public DateTime GONGWY_CJGZSJ { get; set; }
        public string GONGWY_MZ { get; set; }
        public string GONGWY_JIGUAN { get; set; }
        public string GONGWY_BYXX { get; set; }
        public DateTime GONGWY_BYSJ { get; set; }
        public string GONGWY_ZHZMM { get; set; }
        public string GONGWY_XL { get; set; }
        public string GONGWY_XW { get; set; }
        public string GONGWY_ZHUANYE { get; set; }
        public DateTime GONGWY_RDSJ { get; set; }
        public string GONGWY_GZZE { get; set; }
        public string GONGWY_BZ { get; set; }
        public string GONGWY_BZJFXS { get; set; }
    }
}
