/*
 * Loads one person's assessment for one year from GWY_TAA. The result table is turned into GWY_TAA
 * objects through BIANWRYDAO.ToList, and the first one is returned, or null when no row matches.
 */
using System.Collections.Generic;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:GWY_TAA（年度考核）
    /// </summary>
    public class GWY_TAADAO
    {
        /// <summary>
        /// 人员某年度的考核，没有时为 null
        /// </summary>
        public GWY_TAA GetModel(string gongwyId, string year)
        {
            OleDbParameter[] parameters = {
                new OleDbParameter("@GONGWY_ID", OleDbType.VarChar, 36),
                new OleDbParameter("@GT_YEAR", OleDbType.VarChar, 4) };
            parameters[0].Value = gongwyId;
            parameters[1].Value = year;
            List<GWY_TAA> list = BIANWRYDAO.ToList<GWY_TAA>(DBHelperOleDb.Query("select GONGWY_ID,GT_YEAR,GT_RATING from GWY_TAA where GONGWY_ID=@GONGWY_ID and GT_YEAR=@GT_YEAR", parameters).Tables[0]);
            // If several rows share the person and year, only the first row the query returns is
            // used.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
