/*
 * Builds SQL text for grid screens chosen by a tab name (czName) and an organization type
 * (jgsyType), runs it through DBHelperOleDb.Query, and returns the first result table with one
 * extra display column added. GetDshInfo reads rows linked to business records, narrowed either to
 * one bns_id or to business rows of a given bns_type whose BNS_STATE is '1'. It adds a byte[]
 * image column named "操作". GetXYInfo reads the current records for the same tabs and adds a
 * Boolean "IsChecked" column, and GetXYInfoOfGonwry reads the person grid with a tail clause
 * supplied by the caller. Each query starts from a statement fetched with SqlConfig.GetSql or from
 * inline text, then grows by appending fragments that begin with "and", "where", "union all" or
 * "order by", so the order of the appends decides whether the final text parses. jgsy_code, and in
 * GetDshInfo also bns_id, pass through EscapeSqlValue before they are pasted into quoted literals.
 */
using System;
using System.Linq;
using System.Text;
using Mimeza.OrgCertificate.Common;
using Mimeza.OrgCertificate.Tools;
using System.Data;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.DAL;


namespace Mimeza.OrgCertificate.BLL.BusinessDataMange
{
    /// <summary>
    /// Stateless query builder; each public method builds its own StringBuilder and DataTable, so
    /// instances share nothing between calls.
    /// </summary>
    public class BusinessYwManage
    {
        /// <summary>
        /// Doubles every single quote so a value can sit inside a '...' SQL literal, for example
        /// O'Neil becomes O''Neil; null is returned as null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns rows for the tab named by czName that are tied to business records, for the unit
        /// jgsy_code of type jgsyType; a non-empty bns_id limits the result to that one business,
        /// and "" means all matching business rows.
        /// </summary>
        public DataTable GetDshInfo(string czName, string jgsy_code, string jgsyType, string bns_id)
        {
            // Escaping happens before any branch because both values are later concatenated into
            // quoted literals in several places.
            jgsy_code = EscapeSqlValue(jgsy_code);
            bns_id = EscapeSqlValue(bns_id);
            StringBuilder strParams = new StringBuilder();
            // bns_type value used in the business subqueries below: every recognised tab sets "1"
            // except tabTZCX, which sets "-1"; it stays "" when czName matches no tab.
            string BNS_TYPE_Comar = "";
            // For tabZTQK the statement depends only on jgsyType; if the type is none of the four
            // constants, nothing is appended here and only the generic filter near the end is
            // added.
            if (czName == "tabZTQK")
            { 
                if(jgsyType==Constant.JGLX_ZGBM){
                strParams.Append(SqlConfig.GetSql("DataManage.GetDshZTQKXZ"));
                }else if (jgsyType==Constant.JGLX_XSJG){
                strParams.Append(SqlConfig.GetSql("DataManage.GetDshZTQKXS"));
                }
                else if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetDSHZTQKSYDW"));
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetDSHZTQKJDXZ"));
                }
                BNS_TYPE_Comar = "1";
            }
            else if (czName == "tabZYZZ")
            {
                strParams.Append(SqlConfig.GetSql("DataManage.GetDshJGZN"));              
                BNS_TYPE_Comar = "1";
            }
            else if (czName == "tabNSJG")
            {   if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetDSHZTQKSYDWNS"));
                    // Prefix match on child codes: for jgsy_code "A01" this produces LIKE
                    // 'A01-6%', so only codes under A01-6 with jgsy_type '13' are kept.
                    strParams.AppendFormat("and (t.jgsy_code LIKE  '{0}%' AND jgsy_type='13') ", (jgsy_code + "-6"));
                    BNS_TYPE_Comar = "1";
                    // A null bns_id also passes this test, and concatenating null yields an empty
                    // literal, so the filter becomes BNS_ID=''.
                    if (bns_id != "")
                    {
                        // Both aliases t and d are narrowed to the same business so the joined
                        // rows stay consistent.
                        strParams.Append("  and t.BNS_ID ='" + bns_id + "'");
                        strParams.Append("  and d.BNS_ID ='" + bns_id + "'");
                    }
                    else
                    {
                        // With no bns_id, each alias is limited to business rows of type
                        // BNS_TYPE_Comar in state '1' that belong to the same jgsy_code.
                        strParams.Append(" and t.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                        strParams.Append(" and d.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                    }
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetDSHZTQKJDXZNSJG"));

                    // Same prefix pattern as the SYDW branch, but with suffix "-1" and jgsy_type
                    // '11'.
                    strParams.AppendFormat("and (t.jgsy_code LIKE  '{0}%' AND jgsy_type='11') ", (jgsy_code + "-1"));
                    BNS_TYPE_Comar = "1";
                    if (bns_id != "")
                    {
                        strParams.Append("  and t.BNS_ID ='" + bns_id + "'");
                        strParams.Append("  and d.BNS_ID ='" + bns_id + "'");
                    }
                    else
                    {
                        strParams.Append(" and t.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                        strParams.Append(" and d.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                    }

                }
                else { 
                // Covers every type other than SYDW and JXZH; XSJG children are matched with
                // jgsy_type '07' and all other types with '05'.
                strParams.Append(SqlConfig.GetSql("DataManage.GetDshZTQKNXS"));
                if (jgsyType == Constant.JGLX_XSJG)
                    strParams.AppendFormat("and (t.jgsy_code LIKE   '{0}%'  AND jgsy_type='07') ", (jgsy_code +"-1"));
                else
                    strParams.AppendFormat("and (t.jgsy_code LIKE   '{0}%'  AND jgsy_type='05')", (jgsy_code + "-1"));
                BNS_TYPE_Comar = "1";
                if (bns_id != "")
                {
                    strParams.Append("  and t.BNS_ID ='" + bns_id + "'");
                    // This statement joins under the alias lo_next_dsh instead of d, so the second
                    // business filter names that alias.
                    strParams.Append("  and lo_next_dsh.BNS_ID ='" + bns_id + "'");
                }
                else {
                    strParams.Append(" and t.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(" and lo_next_dsh.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                }
               }
            }
            else if (czName == "tabTZ")
            {
                // tabTZ builds a UNION ALL of two parts: a single summary row labelled '当前总数'
                // holding column sums, with empty ids and a null SHIJIAN, followed by the detail
                // rows; the detail SELECT is left open and gets its WHERE clause and closing
                // parenthesis after the type branches.
                if (jgsyType == Constant.JGLX_ZGBM || jgsyType == Constant.JGLX_XSJG)
                {
                    strParams.Append("(select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,null as SHIJIAN,sum(L_A_OG2) as L_A_OG2 ,sum(QTGZJGS) as QTGZJGS ,sum(L_A_ZJ) as L_A_ZJ,sum(L_A_XZ_ST) as L_A_XZ_ST, sum(L_A_GQ) as L_A_GQ,sum(L_A_JGQT) as L_A_JGQT,sum(L_A_L1_NU) as L_A_L1_NU ,sum(L_A_L2_NU) as L_A_L2_NU,'' as 变更类型,'' as 变更内容  from [LOCAL_BD_DSH]  ");

                    // The summary sums only rows whose business has bns_type '1' for this
                    // jgsy_code; unlike the detail filter below, it does not check BNS_STATE or
                    // bns_id.
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='1'and jgsy_code='"+jgsy_code+"')");
                    strParams.Append(") union all (");
                    // Code columns are turned into display names through DICT_CODE_LIB: topic
                    // words use CODE_TYPE_NO '60' and CHANGE_TYPE uses 'hb01'; the CODE_VALUE<>''
                    // test keeps empty codes from matching a dictionary entry.
                    strParams.Append("select DSH_ID,BNS_ID, BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =LOCAL_BD_DSH.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,");
                    strParams.Append(" SHIJIAN,L_A_OG2,QTGZJGS,L_A_ZJ,L_A_XZ_ST,L_A_GQ,L_A_JGQT,L_A_L1_NU,L_A_L2_NU,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='hb01' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT  as 变更内容  FROM [LOCAL_BD_DSH] ");

                }
                else if (jgsyType == Constant.JGLX_SYDW)
                {
                    // SYDW rows come from sy_bd_dsh, which has different count columns and uses
                    // TOPICWORDS and JGBZWH (aliased PZWH) instead of L_TOPICWORDS and PZWH.
                    strParams.Append(" (select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, ''as MC,'' as PZWH,'当前总数' as TOPICWORDS,null as SHIJIAN,sum(NSJGS) as NSJGS,sum(QTGZJGS) as QTGZJGS,sum(BZRS) as BZRS,sum(CZBKBZRS) as CZBKBZRS ,sum(JFZLBZRS) as JFZLBZRS,sum(QYHGLBZRS) as QYHGLBZRS,sum(BMLDZS) as BMLDZS, sum(NSJGLDZS) as NSJGLDZS,'' as 变更类型,'' as 变更内容 from [sy_bd_dsh]  ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='1'and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(") union all (");
                    strParams.Append("select DSH_ID,BNS_ID,BD_ID,MC,JGBZWH as PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =sy_bd_dsh.TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as TOPICWORDS,");
                    strParams.Append("SHIJIAN,NSJGS,QTGZJGS,BZRS,CZBKBZRS,JFZLBZRS,QYHGLBZRS,BMLDZS,NSJGLDZS,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='hb01' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT as 变更内容  FROM [sy_bd_dsh] ");
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append("(select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,null as SHIJIAN,sum(L_A_OG2) as L_A_OG2,sum(QTGZJGS) as QTGZJGS,sum(XZ_BZ) as XZ_BZ,sum(ZG_BZ) as ZG_BZ,sum(RD_BZ) as RD_BZ,sum(ZF_BZ) as ZF_BZ,sum(ZX_BZ) as ZX_BZ,sum(RT_BZ) as RT_BZ,sum(DP_BZ) as DP_BZ,sum(GQ_BZ) as GQ_BZ,sum(ZD_BZ) as ZD_BZ,sum(JD_A_L1_NU) as JD_A_L1_NU,'' as 变更类型,'' as 变更内容 FROM jdxz_bd_dsh ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='1'and jgsy_code='" + jgsy_code + "')");
                    // Here the opening parenthesis of the second part moves into the next string,
                    // which gives the same text shape as the other branches.
                    strParams.Append(") union all ");
                    strParams.Append("(select DSH_ID,BNS_ID,BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =jdxz_bd_dsh.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,SHIJIAN,L_A_OG2,QTGZJGS,XZ_BZ,ZG_BZ,RD_BZ,ZF_BZ,ZX_BZ,RT_BZ,DP_BZ,GQ_BZ,ZD_BZ,JD_A_L1_NU,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='hb01' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT as 变更内容 FROM jdxz_bd_dsh ");
                }
                BNS_TYPE_Comar = "1";
                // Shared tail for all three tabTZ shapes: it completes the detail WHERE, closes
                // the second UNION ALL part and sorts the whole result by shijian.
                if (bns_id != "")
                {
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID ='" + bns_id + "'");
                    strParams.Append(" ) order by shijian ");
                }
                else
                {
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(" ) order by shijian ");
                }
            }
            else if (czName == "tabTZCX")
            {
                // tabTZCX mirrors tabTZ with three differences: business rows of bns_type '-1',
                // CHANGE_TYPE looked up with CODE_TYPE_NO '70', and detail rows wrapped in "select
                // * from (" so they can be ordered inside the second part.
                if (jgsyType == Constant.JGLX_ZGBM || jgsyType == Constant.JGLX_XSJG)
                {
                    strParams.Append("(select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,null as SHIJIAN,sum(L_A_OG2) as L_A_OG2 ,sum(QTGZJGS) as QTGZJGS ,sum(L_A_ZJ) as L_A_ZJ,sum(L_A_XZ_ST) as L_A_XZ_ST, sum(L_A_GQ) as L_A_GQ,sum(L_A_JGQT) as L_A_JGQT,sum(L_A_L1_NU) as L_A_L1_NU ,sum(L_A_L2_NU) as L_A_L2_NU,'' as 变更类型,'' as 变更内容  from [LOCAL_BD_DSH]  ");

                    // The '-1' literal here must match BNS_TYPE_Comar set below, so the summary
                    // and the detail rows draw on the same business type.
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='-1' and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(") union all (");
                    strParams.Append("select * from (select DSH_ID,BNS_ID,BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =LOCAL_BD_DSH.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,");
                    strParams.Append(" SHIJIAN,L_A_OG2,QTGZJGS,L_A_ZJ,L_A_XZ_ST,L_A_GQ,L_A_JGQT,L_A_L1_NU,L_A_L2_NU,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='70' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT as 变更内容  FROM [LOCAL_BD_DSH]  ");

                }
                else if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(" (select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, ''as MC,'' as PZWH,'当前总数' as TOPICWORDS,null as SHIJIAN,sum(NSJGS) as NSJGS,sum(QTGZJGS) as QTGZJGS,sum(BZRS) as BZRS,sum(CZBKBZRS) as CZBKBZRS ,sum(JFZLBZRS) as JFZLBZRS,sum(QYHGLBZRS) as QYHGLBZRS,sum(BMLDZS) as BMLDZS, sum(NSJGLDZS) as NSJGLDZS,'' as 变更类型,'' as 变更内容 from [sy_bd_dsh]  ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='-1' and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(") union all (");
                    strParams.Append("select * from (select DSH_ID,BNS_ID,BD_ID,MC,JGBZWH as PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =sy_bd_dsh.TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as TOPICWORDS,");
                    strParams.Append("SHIJIAN,NSJGS,QTGZJGS,BZRS,CZBKBZRS,JFZLBZRS,QYHGLBZRS,BMLDZS,NSJGLDZS,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='70' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT as 变更内容  FROM [sy_bd_dsh] ");
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append("(select '' as DSH_ID,'' as BNS_ID,'' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,null as SHIJIAN,sum(L_A_OG2) as L_A_OG2,sum(QTGZJGS) as QTGZJGS,sum(XZ_BZ) as XZ_BZ,sum(ZG_BZ) as ZG_BZ,sum(RD_BZ) as RD_BZ,sum(ZF_BZ) as ZF_BZ,sum(ZX_BZ) as ZX_BZ,sum(RT_BZ) as RT_BZ,sum(DP_BZ) as DP_BZ,sum(GQ_BZ) as GQ_BZ,sum(ZD_BZ) as ZD_BZ,sum(JD_A_L1_NU) as JD_A_L1_NU,'' as 变更类型,'' as 变更内容 FROM jdxz_bd_dsh ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='-1' and jgsy_code='" + jgsy_code + "')");
                    strParams.Append(") union all (");
                    strParams.Append("select * from (select DSH_ID,BNS_ID,BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =jdxz_bd_dsh.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,SHIJIAN,L_A_OG2,QTGZJGS,XZ_BZ,ZG_BZ,RD_BZ,ZF_BZ,ZX_BZ,RT_BZ,DP_BZ,GQ_BZ,ZD_BZ,JD_A_L1_NU,(select CODE_CHIN_NAME  from DICT_CODE_LIB  where  CODE_VALUE= CHANGE_TYPE and CODE_TYPE_NO='70' and CODE_VALUE<>'')as 变更类型,CHANGE_CONTENT as 变更内容 FROM jdxz_bd_dsh ");
                }
                // Used only in the no-bns_id branch below; the summary subqueries above already
                // hard-code '-1'.
                BNS_TYPE_Comar = "-1";
                if (bns_id != "")
                {
                    // With a bns_id, "order by shijian desc" sits inside the derived table and the
                    // two closing parentheses end the derived table and the second UNION part.
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID ='" + bns_id + "'");
                    strParams.Append("  order by shijian desc ))");
                }
                else
                {
                    // Without a bns_id, the two parentheses here close the IN subquery and the
                    // derived table; the next line then adds the ordering and closes the second
                    // UNION part.
                    strParams.Append(" where jgsy_code='" + jgsy_code + "' and BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "'))");
                    strParams.Append("  order by shijian desc)");
                }
            }
            else if (czName == "tabRYGL" || czName == "tabJSRY")
            {
                // SYDW units use their own person statement; every other type falls back to the
                // ZGBM statement.
                if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.SYDWGetSYRY_GRIDDSHViewList1"));
                }
                else {
                    strParams.Append(SqlConfig.GetSql("DataManage.ZGBMGetSYRY_GRIDDSHViewList1"));
                }
                if (czName == "tabRYGL")
                {
                    // tabRYGL shows people with states '1' or rows whose CHANGE_TYPE is '1';
                    // tabJSRY shows only states '2'.
                    strParams.Append(" and (t_ry_jbxx.states='1' OR t.CHANGE_TYPE ='1' )");
                }
                else
                {
                    strParams.Append(" and t_ry_jbxx.states='2'");
                }
                BNS_TYPE_Comar = "1";
            }
            else if (czName == "tabBWRYGL") {
                  strParams.Append(SqlConfig.GetSql("DataManage.GetBWRYDSHINFO"));
                  BNS_TYPE_Comar = "1";
            }
            else if (czName == "tabTSQKSM") {
                strParams.Append(SqlConfig.GetSql("DataManage.GetDshTSQKSM"));
                BNS_TYPE_Comar = "1";
            }
            // Generic unit and business filter for the tabs whose statements do not embed
            // jgsy_code themselves; it is skipped when jgsy_code is "", so those tabs then see
            // every unit's pending rows.
            if (jgsy_code != "" && czName != "tabTZ" && czName != "tabNSJG" && czName != "tabTZCX")
            {
                if (bns_id != "")
                {
                    strParams.Append(" and t.jgsy_code='" + jgsy_code + "'  and t.BNS_ID ='" + bns_id + "'");
                }
                else {
                    strParams.Append(" and t.jgsy_code='" + jgsy_code + "'  and t.BNS_ID in (select bns_id from business where bns_type='" + BNS_TYPE_Comar + "' and BNS_STATE='1' and jgsy_code='" + jgsy_code + "')");
                }
            }
            // A null DataSet makes the method return null; otherwise only the first table is used.
            DataSet ds = DBHelperOleDb.Query(strParams.ToString());
            DataTable dt = null;
            if (ds != null)
            {
                dt = ds.Tables[0];
                #region 加入一个需要显示的图片在DATATABLE里面
                // The image path is built from the application base directory, so
                // Resources\cancel.png must ship beside the executable; its bytes become the
                // default value of the new column, and rows already in the table take that value.
                string imgUrl = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\cancel.png";
                byte[] imgB = ImageHelper.getImageByte(imgUrl);
                if (czName == "tabTZCX" || czName == "tabTZ")
                {
                    // The column type is byte[] because it holds raw image data for the grid.
                    DataColumn dcolimg = new DataColumn("操作", System.Type.GetType("System.Byte[]"));
                    dcolimg.DefaultValue = imgB;
                    if (dt != null)
                    {
                        dt.Columns.Add(dcolimg);
                    }
                    // tabTZ and tabTZCX replace the image in row 0 only, the first row of the
                    // result, with nullImage.png; every other row keeps cancel.png.
                    string imgUrl1 = AppDomain.CurrentDomain.BaseDirectory + "\\Resources\\nullImage.png";
                    byte[] imgB1 = ImageHelper.getImageByte(imgUrl1);
                    dt.Rows[0]["操作"] = imgB1;

                }else
                {
                    // All other tabs keep cancel.png in every row.
                    DataColumn dcolimg = new DataColumn("操作", System.Type.GetType("System.Byte[]"));
                    dcolimg.DefaultValue = imgB;
                    if (dt != null)
                    {
                        dt.Columns.Add(dcolimg);
                    }  
                }  
                #endregion
            }
            return dt;
        }

        /*
        * 功能:根据菜单查询相应单位的信息
        * 参数:czName 当前操作菜单名称
        *      jgsy_code 当前登录用户CODE
        *      jgsyType  当前登录用户类型
        */
        public DataTable GetXYInfo(string czName, string jgsy_code, string jgsyType)
        {
            // Same tab dispatch as GetDshInfo but against the current tables, with no business
            // filtering and no bns_id.
            jgsy_code = EscapeSqlValue(jgsy_code);
            StringBuilder strParams = new StringBuilder();
            if (czName == "tabZTQK")
            {
                // Only the four known unit types get a statement; any other jgsyType leaves the
                // text empty apart from the generic filter below.
                if (jgsyType == Constant.JGLX_ZGBM)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKXZ"));
                }
                else if (jgsyType == Constant.JGLX_XSJG)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKXS"));
                }
                else if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKSYDW"));
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKJDXZ"));
                }
            }
            else if (czName == "tabZYZZ") {
                strParams.Append(SqlConfig.GetSql("DataManage.GetJGZN"));
            }

            else if (czName == "tabNSJG")
            {
                if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKSYDWNS"));
                    // Identical child-code prefix filters to GetDshInfo: "-6" with type '13' for
                    // SYDW, and "-1" with '11', '07' or '05' for the others.
                    strParams.AppendFormat("and (t.jgsy_code LIKE  '{0}%' AND jgsy_type='13') ", (jgsy_code + "-6"));
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKJDXZNSJG"));
                    strParams.AppendFormat("and (t.jgsy_code LIKE  '{0}%' AND jgsy_type='11') ", (jgsy_code + "-1"));
                }
                else
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.GetZTQKNXS"));
                     if (jgsyType == Constant.JGLX_XSJG)
                         strParams.AppendFormat("and (t.jgsy_code LIKE   '{0}%'  AND jgsy_type='07') ", (jgsy_code +"-1"));
                     else
                         strParams.AppendFormat("and (t.jgsy_code LIKE   '{0}%'  AND jgsy_type='05')", (jgsy_code + "-1"));
                }
                // tabNSJG results are sorted by unit code; this is the last fragment for that tab
                // because it is excluded from the generic filter below.
                strParams.Append(" order by t.jgsy_code");
            }
            else if (czName == "tabTZ" || czName == "tabTZCX")
            {
                // tabTZ and tabTZCX return the same query here: a '当前总数' sum row over all rows of
                // jgsy_code, then those rows themselves, ordered by shijian.
                if (jgsyType == Constant.JGLX_ZGBM || jgsyType == Constant.JGLX_XSJG)
                {
                    strParams.Append("(select '' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,   null as SHIJIAN,sum(L_A_OG2) as L_A_OG2,sum(QTGZJGS) as QTGZJGS,sum(L_A_ZJ) as L_A_ZJ,sum(L_A_XZ_ST) as L_A_XZ_ST, sum(L_A_GQ) as L_A_GQ,sum(L_A_JGQT) as L_A_JGQT,sum(L_A_L1_NU) as L_A_L1_NU,sum(L_A_L2_NU) as L_A_L2_NU from [LOCAL_BD]  ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");
                    strParams.Append(") union all (");
                    strParams.Append("select BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =LOCAL_BD.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,");
                    strParams.Append(" SHIJIAN,L_A_OG2,QTGZJGS,L_A_ZJ,L_A_XZ_ST,L_A_GQ,L_A_JGQT,L_A_L1_NU,L_A_L2_NU  FROM [LOCAL_BD]  ");

                    // The detail part repeats the jgsy_code filter so it covers the same rows as
                    // the summary above.
                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");
                    strParams.Append(" )order by shijian");

                }
                else if (jgsyType == Constant.JGLX_SYDW)
                {
                    // SYDW reads sy_bd with its own count columns, and maps JGBZWH to PZWH so the
                    // grid sees the same column name as the other types.
                    strParams.Append(" (select '' as BD_ID, ''as MC,'' as PZWH,'当前总数' as TOPICWORDS,null as SHIJIAN,sum(NSJGS) as NSJGS,sum(QTGZJGS) as QTGZJGS,sum(BZRS) as BZRS,sum(CZBKBZRS) as CZBKBZRS ,sum(JFZLBZRS) as JFZLBZRS,sum(QYHGLBZRS) as QYHGLBZRS,sum(BMLDZS) as BMLDZS, sum(NSJGLDZS) as NSJGLDZS from [sy_bd]  ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");
                    strParams.Append(") union all (");
                    strParams.Append("select BD_ID,MC,JGBZWH as PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =sy_bd.TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as TOPICWORDS,");
                    strParams.Append("SHIJIAN,NSJGS,QTGZJGS,BZRS,CZBKBZRS,JFZLBZRS,QYHGLBZRS,BMLDZS,NSJGLDZS  FROM [sy_bd] ");

                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");
                    strParams.Append(" )order by shijian");
                }
                else if (jgsyType == Constant.JGLX_JXZH)
                {
                    strParams.Append("(select '' as BD_ID, '' as MC,'' as PZWH,'当前总数' as L_TOPICWORDS,null as SHIJIAN,sum(L_A_OG2) as L_A_OG2,sum(QTGZJGS) as QTGZJGS,sum(XZ_BZ) as XZ_BZ,sum(ZG_BZ) as ZG_BZ,sum(RD_BZ) as RD_BZ,sum(ZF_BZ) as ZF_BZ,sum(ZX_BZ) as ZX_BZ,sum(RT_BZ) as RT_BZ,sum(DP_BZ) as DP_BZ,sum(GQ_BZ) as GQ_BZ,sum(ZD_BZ) as ZD_BZ,sum(JD_A_L1_NU) as JD_A_L1_NU FROM jdxz_bd ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");
                    strParams.Append(") union all ");

                    strParams.Append("(select BD_ID, MC,PZWH,(select D.CODE_CHIN_NAME  from DICT_CODE_LIB  D where D.CODE_VALUE =jdxz_bd.L_TOPICWORDS and D.CODE_TYPE_NO='60' and CODE_VALUE<>'') as L_TOPICWORDS,SHIJIAN,L_A_OG2,QTGZJGS,XZ_BZ,ZG_BZ,RD_BZ,ZF_BZ,ZX_BZ,RT_BZ,DP_BZ,GQ_BZ,ZD_BZ,JD_A_L1_NU FROM jdxz_bd ");
                    strParams.Append(" where jgsy_code='" + jgsy_code + "'");

                    // Closes the second UNION ALL part and orders the combined result.
                    strParams.Append("  )order by shijian");

                }
            }
            else if (czName == "tabRYGL" || czName == "tabJSRY")
            {
                if (jgsyType == Constant.JGLX_SYDW)
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.SYDWGetSYRY_GRIDViewList1"));
                }
                else
                {
                    strParams.Append(SqlConfig.GetSql("DataManage.ZGBMGetSYRY_GRIDViewList1"));
                }

                // tabRYGL keeps STATES '1' and tabJSRY keeps STATES '2'; other tab names never
                // reach this branch.
                if (czName == "tabRYGL")
                {
                    strParams.Append(" and t.STATES='1'");
                }
                else
                {
                    strParams.Append(" and t.STATES='2'");
                }
            }
            else if (czName == "tabBWRYGL") {
                strParams.Append(SqlConfig.GetSql("DataManage.GetBWRYINFO"));
            }
            else if (czName == "tabTSQKSM")
            {
                strParams.Append(SqlConfig.GetSql("DataManage.GetTSQKSM"));
            }


            // Appended before the ordering below, since ORDER BY has to come after all conditions.
            if (jgsy_code != "" && czName != "tabTZ" && czName != "tabNSJG" && czName != "tabTZCX")
            { 
                    strParams.Append(" and t.jgsy_code='" + jgsy_code + "'");
            }
            // Person tabs are sorted by t.xh after the jgsy_code filter has been added.
            if (czName == "tabRYGL" || czName == "tabJSRY")
            {
                strParams.Append(" order by t.xh");
            }
            DataSet ds = DBHelperOleDb.Query(strParams.ToString());
            DataTable dt = null;
            if (ds != null)
            {
                // Only the first table of the DataSet is returned.
                dt = ds.Tables[0];
                #region 添加check的列
                // Boolean selection column that starts false in every row, including rows already
                // in the table, so the grid can show checkboxes.
                DataColumn dcolCheck = new DataColumn("IsChecked", System.Type.GetType("System.Boolean"));
                dcolCheck.DefaultValue = false;
                if (dt != null)
                {
                    dt.Columns.Add(dcolCheck);
                }
                #endregion
            }
            return dt;
        }

        /*
        * 功能:根据满足条件根据菜单查询相应单位的信息
        * 参数:jgsy_code 当前登录用户CODE
        *      jgsyType  当前登录用户类型
        *      swhere 当前登录用户拉选崖的其他条件
        */
        public DataTable GetXYInfoOfGonwry(string jgsy_code, string jgsyType, string swhere)
        {
            // Reads the person grid for one unit; SYDW units use the SYDW statement and every
            // other type the ZGBM one, then jgsy_code and swhere are appended in that order.
            jgsy_code = EscapeSqlValue(jgsy_code);
            StringBuilder strParams = new StringBuilder();
            if (jgsyType == Constant.JGLX_SYDW)
            {
                strParams.Append(SqlConfig.GetSql("DataManage.SYDWGetSYRY_GRIDViewList"));
            }
            else
            {
                strParams.Append(SqlConfig.GetSql("DataManage.ZGBMGetSYRY_GRIDViewList"));
            }
            // Placed before swhere so the caller's conditions follow this one and can extend it
            // with further and clauses or an order by.
            strParams.Append(" and t.jgsy_code='" + jgsy_code + "'");
            // swhere is appended verbatim without escaping, so it must bring its own leading space
            // and connector, for example " and t.STATES='1'"; an empty string adds nothing.
            strParams.Append(swhere);

            // The query result is handled as in GetXYInfo: null when no DataSet comes back,
            // otherwise the first table.
            DataSet ds = DBHelperOleDb.Query(strParams.ToString());
            DataTable dt = null;
            if (ds != null)
            {
                dt = ds.Tables[0];
                #region 添加check的列
                // The same false-by-default IsChecked column as in GetXYInfo, so both methods give
                // the grid the same column layout.
                DataColumn dcolCheck = new DataColumn("IsChecked", System.Type.GetType("System.Boolean"));
                dcolCheck.DefaultValue = false;
                if (dt != null)
                {
                    dt.Columns.Add(dcolCheck);
                }
                #endregion
            }
            return dt;
        }
    }
}
