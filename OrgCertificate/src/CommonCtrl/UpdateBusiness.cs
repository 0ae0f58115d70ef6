/*
 * Turns the XML files of an unpacked business package into pairs of SQL text and OleDbParameter
 * arrays, appended to a list the caller owns; this class only queues the statements and never runs
 * them. UpdateDataHandle drives the main path. UpdateBSYW first queues deletes of earlier pending
 * rows, or, for ywstate "-1", a set of reversal updates plus a flag that stops the rest of the
 * work. UpdataFiles and UpdataYybzsyk then handle attachment rows, file copies and usage records,
 * and every top-level file is read as one table: a delete of old rows is queued, then one insert
 * per record element. Each record's child nodes carry field_name and field_type attributes, and
 * the type decides whether a value is inlined with quotes, inlined raw, wrapped in '#', written as
 * NULL or bound through a positional '?' parameter; UpdateHBDData, UpdateCXYW and UpdateDHYW
 * repeat this translation for narrower sets of files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Tools;
using System.IO;
using System.Text.RegularExpressions;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using System.Collections;

namespace OrgCertificate.CommonCtrl
{
    /// <summary>
    /// The class has no fields. Each method builds its own XmlDocument and service objects, so one
    /// instance can be reused across packages. The only state passed between steps is the
    /// listUpdateSql list and the isCXJG flag.
    /// </summary>
    public class UpdateBusiness
    {
        /// <summary>
        /// 更新申报业务包文件信息
        /// </summary>
        /// <param name="jgsyCode">机构事由编号</param>
        /// <param name="jgsyType">机构事由类型</param>
        /// <param name="localSavePath">本地包目录</param>
        /// <param name="ywdID">业务编号</param>
        /// <param name="listUpdateSql">待执行的SQL列表</param>
        /// <param name="ywstate">业务状态</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool UpdateDataHandle(string jgsyCode, string jgsyType,string localSavePath, string ywdID, ref IList<SqlParamPair> listUpdateSql, string ywstate)
        {
            // Any exception from the helpers, from directory access or from XML loading is caught
            // below, logged, and reported as false. Statements appended to listUpdateSql before
            // the failure stay in the list, so on false the caller has to decide what to do with a
            // partly filled list.
            try
            {
              
                //获取本地包目录下文件
                bool isCXJG = false;
                //更新文件
                UpdateBSYW(jgsyCode, localSavePath, ywdID, ref listUpdateSql, ywstate, ref isCXJG);

                // This runs only when the package has a "file" subfolder. It queues replacement
                // rows for zj_wjys and copies the attachment and picture files. It also runs when
                // UpdateBSYW took the ywstate "-1" branch, because the isCXJG check comes after
                // it.
                UpdataFiles(jgsyCode, localSavePath, ywdID, ref listUpdateSql);

                //更新押印保证书使用记录
                UpdataYybzsyk(localSavePath, ref listUpdateSql);

                // UpdateBSYW sets isCXJG only for ywstate "-1". In that case the caller receives
                // the reversal statements plus whatever the two calls above queued, and no package
                // file is turned into delete/insert pairs.
                if (isCXJG) return true;


                // One document is reused for every file; each Load replaces the previous contents.
                // A null XmlResolver stops Load from fetching external DTDs or entities referenced
                // by a package file.
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // Only top-level files are listed, so the "file" subfolder handled by UpdataFiles
                // is not walked here. Every listed file is loaded as XML, so a top-level file that
                // is not well-formed XML makes Load throw and ends the whole call with false.
                string[] filePaths = Directory.GetFiles(localSavePath);
                // Holds each delete text already queued during this call. A table-level delete
                // built once per file, or a row delete built once per record, is therefore queued
                // only once.
                ArrayList arrDelSQL = new ArrayList();
                string jgsytype = string.Empty;
                // Maps the incoming jgsyType to a second constant, used as the jgsy_type filter
                // for child units in the LIKE-based deletes below. Any type other than the three
                // tested falls through to JGLX_ZGBMNSJG.
                if (jgsyType == Constant.JGLX_XSJG)
                    jgsytype = Constant.JGLX_XSJGNSJG;
                else if (jgsyType == Constant.JGLX_JXZH) //民办非企业单位
                    jgsytype = Constant.JGLX_JXZHNSJG;
                else if (jgsyType == Constant.JGLX_SYDW)
                    jgsytype = Constant.JGLX_SYDWNSJG;
                else
                    jgsytype = Constant.JGLX_ZGBMNSJG;


                // Each top-level file stands for one table, named by the file name without its
                // extension.
                foreach (string filePath in filePaths)
                {
                    //xsjg文件为 lo_next表名
                    if (!System.IO.File.Exists(filePath))
                        continue;
                    // currentFileName keeps the name as it appears on disk because xsjg files are
                    // stored in lo_next tables. "xsjg" becomes "lo_next" and "xsjg_dsh" becomes
                    // "lo_next_dsh", but the XPath and the unit/child split below still need the
                    // original name.
                    string fileName = Path.GetFileNameWithoutExtension(filePath);
                    string currentFileName = fileName;
                    if (fileName.Contains("xsjg"))
                        fileName = fileName.Replace("xsjg", "lo_next");

                    //如果是中心事迹信息包 跳过
                    if (fileName == "zj_wjys")
                    {
                        // UpdataFiles has already queued the zj_wjys rows, deleting one YSBH_PK at
                        // a time rather than clearing the table, so the generic pass skips this
                        // file.
                        continue;
                    }                    
                    // The branches below decide how much of the target table is cleared before the
                    // inserts. A name that matches none of them leaves delSql empty, and its
                    // records are inserted with no delete first.
                    string delSql = string.Empty;
                    // This covers business and every name containing "dsh", including lo_next_dsh
                    // and the person and bd pending tables. Only rows of this ywdID are removed.
                    if (fileName == "business" || fileName.Contains("dsh"))
                    {
                        delSql = "DELETE FROM [" + fileName + "] WHERE BNS_ID='" + ywdID + "'";
                    }
                    else if (fileName == "business_track")
                    {
                        // business_track is keyed by BUSINESSID rather than BNS_ID, so it needs
                        // its own branch.
                        delSql = "DELETE FROM " + fileName + " WHERE BUSINESSID='" + ywdID + "'";
                    }
                    else if (fileName == "local")
                    {
                        // The local table is emptied completely before the package's rows are
                        // inserted.
                        delSql = "DELETE FROM [" + fileName + "]";
                    }
                    else if (fileName == "memo" || fileName == "sy" || fileName == "jdxz" )
                    {
                        // These three tables lose only the rows of this exact jgsyCode.
                        delSql = "DELETE FROM [" + fileName + "] where JGSY_CODE='" + jgsyCode + "'";
                    }
                    else
                    {
                        // These tables are cleared for the unit and for its child units found
                        // through jgsy_common.
                        if (fileName == "bmldzs" || fileName == "jgzn" || fileName == "lxfs" || fileName == "sy_nsjg" || fileName == "jdxz_next")
                        {
                            // jgsyCode fills both {1} and {2}. With jgsyCode "A1", rows go for
                            // "A1" itself and for any code starting with "A1" whose jgsy_type
                            // equals the mapped jgsytype, such as "A1-3".
                            delSql = string.Format("DELETE FROM {0} WHERE jgsy_code IN(SELECT jgsy_code FROM jgsy_common  AS j WHERE j.jgsy_code='{1}' or ( j.jgsy_code like '{2}%' and j.jgsy_type='{3}'))", fileName, jgsyCode, jgsyCode,jgsytype);

                        }
                        else if (fileName == "lo_next")
                        {
                            // fileName equals lo_next either for a file named xsjg or for a file
                            // already named lo_next. The xsjg file clears only the unit's own
                            // rows. A lo_next file clears only the child rows of the mapped type,
                            // so the two files do not wipe each other's data.
                            if (currentFileName == "xsjg")  //单位
                            {
                                delSql = string.Format("DELETE FROM {0} WHERE jgsy_code IN(SELECT jgsy_code FROM jgsy_common  AS j WHERE j.jgsy_code='{1}' )",
                                       fileName, jgsyCode);
                            }
                            else
                            {
                                //删除本包中下级单位的lo_next表中数据
                                delSql = string.Format("DELETE FROM {0} WHERE jgsy_code IN(SELECT jgsy_code FROM jgsy_common  AS j WHERE ( j.jgsy_code like '{1}%' and j.jgsy_type='{2}'))",
                                  fileName, jgsyCode, jgsytype);
                            }
                        }
                        else if (fileName == "jgsy_common")
                        {
                            // jgsy_common itself is cleared with the same unit-plus-children
                            // condition that the subquery above applies.
                            delSql = string.Format("delete from {0} where jgsy_code='{1}' or ( jgsy_code like  '{2}%' and jgsy_type='{3}')", fileName, jgsyCode, jgsyCode,jgsytype);

                        }
                        else if (fileName == "sy_qtxx" || fileName == "rybdqkb_bzz" ||fileName=="jgbzzsshb_bzz")
                        {
                            // These tables are cleared for the exact jgsyCode only, with no child
                            // units.
                            delSql = string.Format("delete from {0} where jgsy_code='{1}' ", fileName, jgsyCode);

                        }
                    }
                    // An empty delSql is never queued, and a delete text identical to one already
                    // queued is skipped.
                    if (!arrDelSQL.Contains(delSql) && delSql != "")
                    {
                        arrDelSQL.Add(delSql);
                        listUpdateSql.Add(new SqlParamPair(delSql, null));
                    }

                    xmldoc.Load(filePath);
                    XmlNodeList xmlList = null;
                    // Records are found by convention: the root element is the table name plus "s"
                    // and each record element is the table name. For example, file sy selects
                    // "sys//sy", where "//" matches records at any depth below the root. The two
                    // xsjg files use their on-disk names because the renamed fileName would not
                    // match their XML.
                    if (currentFileName.Equals("xsjg"))
                    {
                        xmlList = xmldoc.SelectNodes("xsjgs//" + "xsjg");
                    }
                    else if (currentFileName.Equals("xsjg_dsh"))
                    {
                        xmlList = xmldoc.SelectNodes("xsjg_dshs//" + "xsjg_dsh");
                    }
                    else
                        xmlList = xmldoc.SelectNodes(fileName + "s//" + fileName);
                    foreach (XmlNode xmlNode in xmlList)
                    {
                        // Empty record elements are skipped. This also protects the trailing-comma
                        // removal below, because Remove on an empty builder would throw.
                        if (xmlNode.ChildNodes.Count < 1) continue;
                        // These three objects are filled in step: the column list, the value list,
                        // and the parameters for every '?' in the value list. OleDb binds
                        // parameters by position, so their order must follow the order of the '?'
                        // marks.
                        StringBuilder fieldStrList = new StringBuilder();
                        StringBuilder fieldValueList = new StringBuilder();
                        List<OleDbParameter> fieldParams = new List<OleDbParameter>();


                        // A second column list, value list and parameter list build an extra
                        // insert into the base table, meaning the name without its last "_"
                        // segment. They are filled only for the eight pending tables named below
                        // and stay empty for all other files, so no extra insert is made for them.
                        StringBuilder sbFieldStrListBIND_ID = new StringBuilder();
                        StringBuilder sbFieldValueListBIND_ID = new StringBuilder();
                        List<OleDbParameter> bindParams = new List<OleDbParameter>();
                        // A change_type of "3" sets isLOCKSYC for the person tables or isLOFGBLOB
                        // for the bd tables. Either flag cancels the base-table insert.
                        // lofgbloBindID and ldzsBDID collect the record's ID and BD_ID for the
                        // base-table deletes.
                        bool isLOFGBLOB = false;
                        string lofgbloBindID = string.Empty;
                        string ldzsBDID = string.Empty;
                        bool isLOCKSYC = false;
                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            // The Attributes indexer returns null for a missing attribute, so a
                            // child node without field_name or field_type throws here and ends the
                            // call through the catch.
                            string fieldName = node.Attributes["field_name"].Value;
                            string fieldType = node.Attributes["field_type"].Value;
                            string fieldValue = node.InnerText.Trim();
                            // Every field is added to the column list whatever its type, which
                            // keeps columns and values aligned one to one.
                            fieldStrList.AppendFormat("{0},", fieldName);
                            // The five bookkeeping columns dsh_id, bns_id, change_type,
                            // change_content and edit_date are left out of the base-table column
                            // list. Every other column is copied into it.
                            if (fileName == "t_ry_jbxx_dsh" || fileName == "t_bwry_jbxx_dsh")
                            {
                                if (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date")
                                    sbFieldStrListBIND_ID.AppendFormat("{0},", fieldName);
                                // When change_type is "3", the base row is still deleted by ID
                                // further down but is not inserted again.
                                if (fieldName == "change_type" && fieldValue == "3")
                                {
                                    isLOCKSYC = true;
                                }
                            }
                            else if (fileName == "sy_bd_dsh" || fileName == "jdxz_bd_dsh" || fileName == "local_bd_dsh" ||fileName=="bmldzs_bd_dsh")
                            {
                                // The bd pending tables follow the same rule as the person tables,
                                // except that their base rows are matched by BD_ID.
                                if (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date")
                                    sbFieldStrListBIND_ID.AppendFormat("{0},", fieldName);
                                if (fieldName == "change_type" && fieldValue == "3")
                                {
                                    isLOFGBLOB = true;
                                }
                            }
                            // field_type is compared in lower case, so "VARCHAR" and "varchar"
                            // take the same branch.
                            switch (fieldType.ToLower())
                            {
                                case "clob":
                                case "blob":
                                case "varchar":
                                    // Quotes are doubled before the value is inlined, so O'Neil
                                    // becomes 'O''Neil'. An empty value is written as NULL instead
                                    // of ''.
                                    fieldValue = Regex.Replace(fieldValue, "'", "''");
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                    // The base column list is non-empty only for the eight pending
                                    // tables, and for a non-bookkeeping field its column has just
                                    // been added. So this condition holds exactly when the value
                                    // belongs to a base-table column.
                                    if (sbFieldStrListBIND_ID.Length > 0 && (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date"))
                                        sbFieldValueListBIND_ID.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                    break;
                                case "int":
                                case "float":
                                case "double":
                                case "bool":
                                case "boolean":
                                    // Numeric and boolean text is inlined as it stands, without
                                    // quotes. An empty value becomes NULL.
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    if (sbFieldStrListBIND_ID.Length > 0 && (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date"))
                                        sbFieldValueListBIND_ID.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                                case "date":
                                case "datetime":
                                    if (!fieldValue.Equals(""))
                                    {
                                        // A non-empty date is inlined between '#' marks as a date
                                        // literal, for example #2020-01-31#.
                                        fieldValueList.AppendFormat("#{0}#,", fieldValue);
                                        // This is the same base-column test as in the other cases,
                                        // written the other way round. For files that are not
                                        // pending tables it is true, so nothing is added to the
                                        // base value list.
                                        bool isEdate = sbFieldStrListBIND_ID.Length > 0 ? (fieldName == "dsh_id" || fieldName == "bns_id" || fieldName == "change_type" || fieldName == "change_content" || fieldName == "edit_date") : true;
                                        if (!isEdate)
                                            sbFieldValueListBIND_ID.AppendFormat("#{0}#,", fieldValue);
                                    }
                                    else
                                    {
                                        fieldValueList.Append("NULL,");
                                        if (sbFieldStrListBIND_ID.Length > 0 && (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date"))
                                            sbFieldValueListBIND_ID.Append("NULL,");
                                    }

                                    break;
                                case "string":
                                    // A "string" value is bound rather than inlined, so quotes
                                    // need no escaping. Unlike the other types, an empty value
                                    // stays an empty string and does not become NULL.
                                    fieldValueList.Append("?,");
                                    // Names p0, p1 and so on are only labels; the '?' placeholders
                                    // are matched by position.
                                    fieldParams.Add(new OleDbParameter("p" + fieldParams.Count, fieldValue));
                                    bool isE = sbFieldStrListBIND_ID.Length > 0 ? (fieldName == "dsh_id" || fieldName == "bns_id" || fieldName == "change_type" || fieldName == "change_content" || fieldName == "edit_date") : true;
                                    if (!isE)
                                    {
                                        sbFieldValueListBIND_ID.Append("?,");
                                        // bindParams keeps its own numbering because the base
                                        // insert leaves out the bookkeeping columns, so its '?'
                                        // count can be smaller than that of the main insert.
                                        bindParams.Add(new OleDbParameter("p" + bindParams.Count, fieldValue));
                                    }
                                    break;
                                default:
                                    // An unrecognised field_type is inlined raw like a number,
                                    // with NULL for an empty value.
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    if (sbFieldStrListBIND_ID.Length > 0 && (fieldName != "dsh_id" && fieldName != "bns_id" && fieldName != "change_type" && fieldName != "change_content" && fieldName != "edit_date"))
                                        sbFieldValueListBIND_ID.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                            }
                            // The ID and BD_ID fields are matched in any letter case. If a field
                            // name repeats, the last value wins.
                            if (fieldName.ToUpper() == "ID")
                                lofgbloBindID = fieldValue;
                            else if (fieldName.ToUpper() == "BD_ID")
                                ldzsBDID = fieldValue;
                        }
                        // This drops the trailing comma left by the loop, so "a,b," becomes "a,b".
                        // The ChildNodes check above ensures there is at least one field.
                        fieldStrList = fieldStrList.Remove(fieldStrList.Length - 1, 1);
                        fieldValueList = fieldValueList.Remove(fieldValueList.Length - 1, 1);

                        // Resetting both builders makes the base-table insert below be skipped for
                        // change_type "3" records.
                        if (isLOCKSYC || isLOFGBLOB)
                        {
                            sbFieldStrListBIND_ID = new StringBuilder();
                            sbFieldValueListBIND_ID = new StringBuilder();
                        }
                        // The trailing comma is trimmed only when something was appended, since
                        // Remove at index -1 would throw.
                        if (sbFieldStrListBIND_ID.Length > 0)
                            sbFieldStrListBIND_ID = sbFieldStrListBIND_ID.Remove(sbFieldStrListBIND_ID.Length - 1, 1);
                        if (sbFieldValueListBIND_ID.Length > 0)
                            sbFieldValueListBIND_ID = sbFieldValueListBIND_ID.Remove(sbFieldValueListBIND_ID.Length - 1, 1);


                        // For non-pending files delSql still holds the file-level delete, which
                        // the duplicate check below skips. Here it is replaced by a per-record
                        // delete on the base table.
                        if (fileName == "t_ry_jbxx_dsh" || fileName == "t_bwry_jbxx_dsh")
                        {

                            // The name is cut at its last "_", so "t_ry_jbxx_dsh" becomes
                            // "t_ry_jbxx". The base row with this record's ID is deleted before it
                            // is inserted again.
                            string realfileName = fileName.Substring(0, fileName.LastIndexOf("_"));
                            delSql = "DELETE FROM " + realfileName + "  WHERE ID='" + lofgbloBindID + "'";
                        }
                        else if (fileName == "sy_bd_dsh" || fileName == "jdxz_bd_dsh" || fileName == "local_bd_dsh" || fileName == "bmldzs_bd_dsh")
                        {

                            // The same cut turns "sy_bd_dsh" into "sy_bd", and the base row is
                            // matched by BD_ID in brackets.
                            string realfileName = fileName.Substring(0, fileName.LastIndexOf("_"));
                            delSql = "DELETE FROM [" + realfileName + "]  WHERE BD_ID='" + ldzsBDID + "'";
                        }


                        if (!arrDelSQL.Contains(delSql) && delSql != "")
                        {
                            arrDelSQL.Add(delSql);
                            listUpdateSql.Add(new SqlParamPair(delSql, null));
                        }

                        // Table names containing local or memo are bracketed in the insert, as
                        // their deletes above bracket them.
                        if ((fileName.ToLower().Contains("local") || fileName.ToLower().Contains("memo")) && !fileName.Contains("["))
                            fileName = "[" + fileName + "]";

                        // A record with name (string) and age (int 5) yields "insert into
                        // t(name,age) values(?,5)" with one parameter.
                        string WTsql = string.Format("insert into {0}({1}) values({2})", fileName, fieldStrList.ToString(), fieldValueList.ToString());
                        listUpdateSql.Add(new SqlParamPair(WTsql, fieldParams.ToArray()));

                        if (sbFieldStrListBIND_ID.Length > 0)
                        {
                            string realfileName = string.Empty;
                            // A bracketed name needs its closing bracket put back after the cut,
                            // so "[local_bd_dsh]" becomes "[local_bd]". Unbracketed names such as
                            // "sy_bd_dsh" become "sy_bd".
                            if (fileName.ToLower().Contains("local") || fileName.ToLower().Contains("memo"))
                                realfileName = fileName.Substring(0, fileName.LastIndexOf("_")) + "]";
                            else
                                realfileName = fileName.Substring(0, fileName.LastIndexOf("_"));
                            string WTBINDsql = string.Format("insert into {0}({1}) values({2})", realfileName, sbFieldStrListBIND_ID.ToString(), sbFieldValueListBIND_ID.ToString());
                            listUpdateSql.Add(new SqlParamPair(WTBINDsql, bindParams.ToArray()));
                        }
                        // The brackets are removed so the next record of the same file is compared
                        // by its plain name. Otherwise the pending-table comparisons above would
                        // fail from the second record of a local file onwards.
                        fileName = fileName.Trim('[', ']');
      
                    }


                    
                }            



                // True only means that statements were queued; none has been run.
                return true;

            }
            catch (Exception err)
            {

                // The caller sees only false, and the exception message goes to the application
                // log.
                LogAccess.LogAppException("更新业务数据包失败!" + err.Message);
                return false;
            }

        }
        /// <summary>
        /// 删除核编单业务数据文件
        /// </summary>
        /// <param name="localSavePath"></param>
        /// <param name="ywdID"></param>
        /// <param name="listUpdateSql"></param>
        /// <returns></returns>
        public bool UpdateHBDData(string localSavePath,string ywdID,  ref IList<SqlParamPair> listUpdateSql)
        {
            // Failures are caught and logged, and the method returns false, the same way as
            // UpdateDataHandle.
            try
            {

                //获取本地包目录下文件

                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                string[] filePaths = Directory.GetFiles(localSavePath);
                // The delete below is rebuilt for every record. This list makes it queued once per
                // file.
                ArrayList arrDelSQL = new ArrayList();              
                foreach (string filePath in filePaths)
                {
                    //xsjg文件为 lo_next表名
                    if (!System.IO.File.Exists(filePath))
                        continue;
                    // Every top-level file is treated as a table with a BNS_ID column, apart from
                    // business_track, so a file that is not XML makes Load throw.
                    string fileName = Path.GetFileNameWithoutExtension(filePath);

                    xmldoc.Load(filePath);

                    XmlNodeList xmlList = null;

                    //普通表
                    xmlList = xmldoc.SelectNodes(fileName + "s//" + fileName);

                    // The delete is built inside the record loop, so a file with no non-empty
                    // record gets neither a delete nor any insert.
                    foreach (XmlNode xmlNode in xmlList)
                    {
                        if (xmlNode.ChildNodes.Count < 1) continue;
                        StringBuilder fieldStrList = new StringBuilder();
                        StringBuilder fieldValueList = new StringBuilder();
                        List<OleDbParameter> fieldParams = new List<OleDbParameter>();

                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            string fieldName = node.Attributes["field_name"].Value;
                            string fieldType = node.Attributes["field_type"].Value;
                            string fieldValue = node.InnerText.Trim();

                            fieldStrList.AppendFormat("{0},", fieldName);
                            switch (fieldType.ToLower())
                            {
                                case "clob":
                                case "blob":
                                case "varchar":
                                    fieldValue = Regex.Replace(fieldValue, "'", "''");
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                    break;
                                case "int":                               
                                case "long":
                                case "float":
                                case "double":
                                case "bool":
                                case "boolean":
                                    // Unlike the other methods, an empty numeric value becomes 0
                                    // here rather than NULL. "long" is accepted as a numeric type
                                    // as well.
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "0" : fieldValue);
                                    break;
                                case "date":
                                case "datetime":
                                    if (!fieldValue.Equals(""))
                                    {
                                        fieldValueList.AppendFormat("#{0}#,", fieldValue);
                                    }
                                    else
                                    {
                                        fieldValueList.Append("NULL,");
                                    }
                                    break;
                                case "string":
                                    fieldValueList.Append("?,");
                                    fieldParams.Add(new OleDbParameter("p" + fieldParams.Count, fieldValue));
                                    break;
                                default:
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                            }
                        }
                        fieldStrList = fieldStrList.Remove(fieldStrList.Length - 1, 1);
                        fieldValueList = fieldValueList.Remove(fieldValueList.Length - 1, 1);
                        string delSql = string.Empty;
                        // business_track is keyed by BUSINESSID; every other file is cleared by
                        // BNS_ID for ywdID.
                        if (fileName == "business_track")
                        {
                            delSql = "DELETE FROM " + fileName + " WHERE BUSINESSID='" + ywdID + "'";
                        }
                        else 
                        {
                            delSql = "DELETE FROM [" + fileName + "] WHERE BNS_ID='" + ywdID + "'";

                        }                       


                        if (!arrDelSQL.Contains(delSql) && delSql != "")
                        {
                            arrDelSQL.Add(delSql);
                            listUpdateSql.Add(new SqlParamPair(delSql, null));
                        }

                        // Every table name is bracketed here, whatever its name.
                        string WTsql = string.Format("insert into [{0}]({1}) values({2})", fileName, fieldStrList.ToString(), fieldValueList.ToString());
                        listUpdateSql.Add(new SqlParamPair(WTsql, fieldParams.ToArray()));
                    }
                }

               

                return true;

            }
            catch (Exception err)
            {

                LogAccess.LogAppException("更新业务数据包失败!" + err.Message);
                return false;
            }

        }
        /// <summary>
        /// 更新撤销业务函
        /// </summary>
        /// <param name="ywdid"></param>
        /// <param name="listUpdateSql"></param>
        /// <param name="localSavePath"></param>
        /// <param name="ywdID"></param>
        public void UpdateCXYW(string ywdid, ref IList<SqlParamPair> listUpdateSql,string localSavePath,string ywdID)
        {
            //删除单独的表
            sys_configureService confSev = new sys_configureService();
            // Configuration entries with SCONF_FLAG "2" whose SCONF_TYPE contains "dsh" name the
            // tables cleared for ywdid. Entries that do not contain "dsh" are ignored. This method
            // has no try/catch, so service or file errors reach the caller.
            List<sys_configure> confModels = confSev.GetApplyConfigure().FindAll(o => o.SCONF_FLAG == "2");
            foreach (sys_configure conf in confModels)
            {
                // SCONF_TYPE is lower-cased before the "dsh" test, so mixed-case entries match as
                // well.
                string tableName = conf.SCONF_TYPE.ToLower();
                if (tableName.Contains("dsh"))
                {
                    string sql = string.Format("delete from [{0}] where BNS_ID='{1}'", tableName, ywdid);
                    listUpdateSql.Add(new SqlParamPair(sql, null));
                }
            }


            // Only business and business_track are read from the package. Here ywdID, not ywdid,
            // keys their deletes, so the two arguments may differ.
            string[] filePaths = Directory.GetFiles(localSavePath);
            foreach (string fpath in filePaths)
            {
                //xsjg文件为 lo_next表名
                string fileName = Path.GetFileNameWithoutExtension(fpath);
                //本包的表 business
                    if (fileName == "business" || fileName == "business_track")
                {
                    string delSql = string.Empty;
                    if (fileName == "business")
                    {
                        delSql = "DELETE FROM [" + fileName + "] WHERE BNS_ID='" + ywdID + "'";
                    }
                    else if (fileName == "business_track")
                    {
                        delSql = "DELETE FROM " + fileName + " WHERE BUSINESSID='" + ywdID + "'";
                    }
                    // The delete is queued once per file, before that file's inserts, even when
                    // the file has no records.
                    listUpdateSql.Add(new SqlParamPair(delSql, null));

                    // A new document is created for each of the two files, with external
                    // resolution turned off.
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(fpath);
                    XmlNodeList xmlList = null;

                    xmlList = xmldoc.SelectNodes(fileName + "s//" + fileName);

                    foreach (XmlNode xmlNode in xmlList)
                    {
                        // The record-to-insert steps below match UpdateDataHandle's generic path
                        // without the pending-table handling.
                        if (xmlNode.ChildNodes.Count < 1) continue;
                        StringBuilder fieldStrList = new StringBuilder();
                        StringBuilder fieldValueList = new StringBuilder();
                        List<OleDbParameter> fieldParams = new List<OleDbParameter>();

                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            string fieldName = node.Attributes["field_name"].Value;
                            string fieldType = node.Attributes["field_type"].Value;
                            string fieldValue = node.InnerText.Trim();

                            fieldStrList.AppendFormat("{0},", fieldName);
                            switch (fieldType.ToLower())
                            {
                                case "clob":
                                case "blob":
                                case "varchar":
                                    fieldValue = Regex.Replace(fieldValue, "'", "''");
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                    break;
                                case "int":
                                case "float":
                                case "double":
                                case "bool":
                                case "boolean":
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                                case "date":
                                case "datetime":
                                    if (!fieldValue.Equals(""))
                                    {
                                        fieldValueList.AppendFormat("#{0}#,", fieldValue);
                                    }
                                    else
                                    {
                                        fieldValueList.Append("NULL,");
                                    }
                                    break;
                                case "string":
                                    fieldValueList.Append("?,");
                                    fieldParams.Add(new OleDbParameter("p" + fieldParams.Count, fieldValue));
                                    break;
                                default:
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                            }
                        }
                        // This trims the trailing comma. The earlier skip of empty records
                        // guarantees at least one field.
                        fieldStrList = fieldStrList.Remove(fieldStrList.Length - 1, 1);
                        fieldValueList = fieldValueList.Remove(fieldValueList.Length - 1, 1);
                        if ((fileName.ToLower().Contains("local") || fileName.ToLower().Contains("memo")) && !fileName.Contains("["))
                            fileName = "[" + fileName + "]";
                        string sql = string.Format("insert into {0}({1}) values({2})", fileName, fieldStrList.ToString(), fieldValueList.ToString());
                        listUpdateSql.Add(new SqlParamPair(sql, fieldParams.ToArray()));
                    }


                }
            }


        }
        /// <summary>
        /// 更新多户业务
        /// </summary>
        /// <param name="ywdid"></param>
        /// <param name="listUpdateSql"></param>
        /// <param name="localSavePath"></param>
        public void UpdateDHYW(string ywdid,  ref IList<SqlParamPair> listUpdateSql, string localSavePath)
        {
            // This is the same business and business_track reload as in UpdateCXYW, with one id
            // for both deletes and no configuration-driven deletes. Exceptions are not caught
            // here.
            string[] filePaths = Directory.GetFiles(localSavePath);
            foreach (string fpath in filePaths)
            {
                //xsjg文件为 lo_next表名
                string fileName = Path.GetFileNameWithoutExtension(fpath);
                if (fileName == "business" || fileName == "business_track")
                {
                    string delSql = string.Empty;
                    if (fileName == "business")
                    {
                        delSql = "DELETE FROM [" + fileName + "] WHERE BNS_ID='" + ywdid + "'";
                    }
                    else if (fileName == "business_track")
                    {
                        delSql = "DELETE FROM " + fileName + " WHERE BUSINESSID='" + ywdid + "'";
                    }
                    // Each delete comes before the inserts of the same file, so the reloaded rows
                    // replace the earlier ones.
                    listUpdateSql.Add(new SqlParamPair(delSql, null));

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(fpath);
                    XmlNodeList xmlList = null;

                    xmlList = xmldoc.SelectNodes(fileName + "s//" + fileName);

                    foreach (XmlNode xmlNode in xmlList)
                    {
                        if (xmlNode.ChildNodes.Count < 1) continue;
                        StringBuilder fieldStrList = new StringBuilder();
                        StringBuilder fieldValueList = new StringBuilder();
                        List<OleDbParameter> fieldParams = new List<OleDbParameter>();

                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            string fieldName = node.Attributes["field_name"].Value;
                            string fieldType = node.Attributes["field_type"].Value;
                            string fieldValue = node.InnerText.Trim();

                            fieldStrList.AppendFormat("{0},", fieldName);
                            switch (fieldType.ToLower())
                            {
                                case "clob":
                                case "blob":
                                case "varchar":
                                    fieldValue = Regex.Replace(fieldValue, "'", "''");
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                    break;
                                case "int":
                                case "float":
                                case "double":
                                case "bool":
                                case "boolean":
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                                case "date":
                                case "datetime":
                                    if (!fieldValue.Equals(""))
                                    {
                                        fieldValueList.AppendFormat("#{0}#,", fieldValue);
                                    }
                                    else
                                    {
                                        fieldValueList.Append("NULL,");
                                    }
                                    break;
                                case "string":
                                    fieldValueList.Append("?,");
                                    fieldParams.Add(new OleDbParameter("p" + fieldParams.Count, fieldValue));
                                    break;
                                default:
                                    fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                    break;
                            }
                        }
                        fieldStrList = fieldStrList.Remove(fieldStrList.Length - 1, 1);
                        fieldValueList = fieldValueList.Remove(fieldValueList.Length - 1, 1);
                        // Table names are used as they are, without brackets.
                        string sql = string.Format("insert into {0}({1}) values({2})", fileName, fieldStrList.ToString(), fieldValueList.ToString());
                        listUpdateSql.Add(new SqlParamPair(sql, fieldParams.ToArray()));
                    }                    
                }
            }
        }

        private void UpdataFiles(string jgsyCode,string localSavePath,string ywdID, ref IList<SqlParamPair> listUpdateSql)
        {
            // Attachments are handled only when the package has a "file" subfolder. Otherwise
            // nothing is queued or copied.
            string filePath = localSavePath + "\\file";
            List<string> lstYSbh = new List<string>();
            if (Directory.Exists(filePath))
            {
                // Global.Ukeypf is put in front of ":\OPDATA\...", so it has to hold the drive
                // part of the two target folders.
                string fjPath = Global.Ukeypf + ":\\OPDATA\\FUJIAN";
                string picPath = Global.Ukeypf + ":\\OPDATA\\PIC";

                string[] filePaths = Directory.GetFiles(localSavePath);
                foreach (string fpath in filePaths)
                {
                    // The first file whose full path contains "zj_wjys" is processed; the break
                    // after it ends the search.
                    if (fpath.Contains("zj_wjys"))
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(fpath);
                        XmlNodeList xmlList = null;

                        xmlList = xmldoc.SelectNodes("zj_wjyss" + "//" + "zj_wjys");
                        foreach (XmlNode xmlNode in xmlList)
                        {
                            if (xmlNode.ChildNodes.Count < 1) continue;
                            StringBuilder fieldStrList = new StringBuilder();
                            StringBuilder fieldValueList = new StringBuilder();
                            List<OleDbParameter> fieldParams = new List<OleDbParameter>();
                            // ysbh and wjmc are reset for each record. ysbh keys the delete built
                            // after the field loop, so its position among the fields does not
                            // matter.
                            string ysbh = string.Empty;
                            string wjmc = string.Empty;
                            foreach (XmlNode node in xmlNode.ChildNodes)
                            {
                                string fieldName = node.Attributes["field_name"].Value;
                                string fieldType = node.Attributes["field_type"].Value;
                                string fieldValue = node.InnerText.Trim();

                                fieldStrList.AppendFormat("{0},", fieldName);
                                if (fieldName.ToUpper() == "WJMC")
                                {
                                    wjmc = fieldValue;
                                }
                                if (fieldName.ToUpper() == "YSBH_PK")
                                {
                                    ysbh = fieldValue;
                                }
                                // The stored path is replaced by a local folder. A value
                                // containing "photo" points to PIC; any other value points to
                                // FUJIAN, and the record's file name is recorded so that
                                // HandlePicAndFile copies it there.
                                if (fieldName.ToUpper() == "CCLJ")
                                {
                                    if (fieldValue.Contains("photo"))
                                    {
                                        fieldValue = picPath;
                                    }
                                    else
                                    {
                                        fieldValue = fjPath;
                                        // wjmc holds the WJMC value only if that field came before
                                        // CCLJ in the record. Otherwise the empty string or
                                        // nothing useful is recorded.
                                        lstYSbh.Add(wjmc);
                                    }
                                }
                               
                                switch (fieldType.ToLower())
                                {
                                    case "clob":
                                    case "blob":
                                    case "varchar":
                                        fieldValue = Regex.Replace(fieldValue, "'", "''");
                                        fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : "'" + fieldValue + "'");
                                        break;
                                    case "int":
                                    case "float":
                                    case "double":
                                    case "bool":
                                    case "boolean":
                                        fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                        break;
                                    case "date":
                                    case "datetime":
                                        if (!fieldValue.Equals(""))
                                        {
                                            fieldValueList.AppendFormat("#{0}#,", fieldValue);
                                        }
                                        else
                                        {
                                            fieldValueList.Append("NULL,");
                                        }
                                        break;
                                    case "string":
                                        fieldValueList.Append("?,");
                                        fieldParams.Add(new OleDbParameter("p" + fieldParams.Count, fieldValue));
                                        break;
                                    default:
                                        fieldValueList.AppendFormat("{0},", fieldValue.Equals("") ? "NULL" : fieldValue);
                                        break;
                                }
                            }
                            fieldStrList = fieldStrList.Remove(fieldStrList.Length - 1, 1);
                            fieldValueList = fieldValueList.Remove(fieldValueList.Length - 1, 1);

                            // Each attachment row is replaced on its own, by deleting its YSBH_PK
                            // and inserting the package's version. Other zj_wjys rows are left
                            // untouched.
                            string delSql = string.Format("delete from zj_wjys where YSBH_PK='{0}'", ysbh);
                            listUpdateSql.Add(new SqlParamPair(delSql, null));

                            string addSql = string.Format("insert into zj_wjys({0}) values({1})", fieldStrList.ToString(), fieldValueList.ToString());
                            listUpdateSql.Add(new SqlParamPair(addSql, fieldParams.ToArray()));
                            
                        }

                        break;
                    }
                }
                // This is called whether or not a zj_wjys file was found. With an empty list,
                // every file in the subfolder is treated as a picture.
                HandlePicAndFile(localSavePath,lstYSbh);
            }
        }
        /// <summary>
        /// Sorts the files of the "file" subfolder: names present in lstFileName go to FUJIAN and
        /// all others to PIC. Matching uses the exact, case-sensitive file name with extension, as
        /// recorded from WJMC.
        /// </summary>
        private void HandlePicAndFile(string localSavePath,List<string> lstFileName)
        {
            string filePath = localSavePath + "\\file";
            string fjPath = Global.Ukeypf + ":\\OPDATA\\FUJIAN";
            string picPath = Global.Ukeypf + ":\\OPDATA\\PIC";           
                string ysbh = string.Empty;
                string[] filePaths = Directory.GetFiles(filePath);
                foreach (string fpath in filePaths)
                {
                    ysbh = Path.GetFileName(fpath);
                    if (lstFileName.Contains(ysbh))
                    {
                        // An existing target file is kept and never overwritten. File.Copy throws
                        // if the target folder does not exist, and that exception reaches
                        // UpdateDataHandle's catch.
                        if (!System.IO.File.Exists(fjPath + "\\" + Path.GetFileName(fpath)))
                        System.IO.File.Copy(fpath, fjPath + "\\" + Path.GetFileName(fpath));
                    }
                    else
                    {
                        if (!System.IO.File.Exists(picPath + "\\" + Path.GetFileName(fpath)))
                            System.IO.File.Copy(fpath, picPath + "\\" + Path.GetFileName(fpath));
                    }
                }
           

          

        }

        /// <summary>
        /// Reads only the first file whose path contains "t_ry_jbxx_dsh" and queues one
        /// SY_STATE='1' update per record, keyed by its rybzsykh value.
        /// </summary>
        private void UpdataYybzsyk(string localSavePath, ref IList<SqlParamPair> listUpdateSql)
        {
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            string[] filePaths = Directory.GetFiles(localSavePath);
            foreach (string fpath in filePaths)
            {
                if (fpath.Contains("t_ry_jbxx_dsh"))
                {
                    xmldoc.Load(fpath);
                    XmlNodeList xmlList = null;

                    //普通表
                    xmlList = xmldoc.SelectNodes("t_ry_jbxx_dshs//t_ry_jbxx_dsh");
                    foreach (XmlNode xmlNode in xmlList)
                    {
                        if (xmlNode.ChildNodes.Count < 1) continue;
                       
                        string rybzsyk = string.Empty;
                        foreach (XmlNode node in xmlNode.ChildNodes)
                        {
                            string fieldName = node.Attributes["field_name"].Value;                          
                            // The search stops at the first rybzsykh field. A record without that
                            // field still yields an update, with an empty key.
                            if (fieldName.ToLower() == "rybzsykh")
                            {
                                rybzsyk = node.InnerText.Trim();
                                break;
                            }
                        }
                        string sql = string.Format("update rybzsyk set SY_STATE='1' where rybzsykh='{0}'", rybzsyk);
                        listUpdateSql.Add(new SqlParamPair(sql, null));                       
                    }

                    // The break ends the file search after one match, so at most one package file
                    // feeds these updates.
                    break;
                }
            }
        }
      
        /// <summary>
        /// 更新业务撤销标识
        /// </summary>
        /// <param name="jgsyCode"></param>
        /// <param name="localSavePath"></param>
        /// <param name="ywdid"></param>
        /// <param name="listUpdateSql"></param>
        /// <param name="ywstate"></param>
        /// <param name="isCXJG"></param>
        private void UpdateBSYW(string jgsyCode, string localSavePath, string ywdid, ref IList<SqlParamPair> listUpdateSql,string ywstate,ref bool isCXJG)
        {
            // When BUSINESSService reports ExistsBNSId for ywdid, nothing is queued and isCXJG
            // stays false, so UpdateDataHandle carries on with the normal reload.
            if (new Mimeza.OrgCertificate.BLL.BUSINESSService().ExistsBNSId(ywdid))
                return;
            // All statements below are keyed by this id, looked up from jgsyCode, not by ywdid.
            string jysywid = new Mimeza.OrgCertificate.BLL.BUSINESSService().GetBNSidByJgsyCode(jgsyCode);
            // For ywstate "-1": the configured pending tables lose this id's rows, business gets
            // BNS_STATE=6, and the unit and child rows in jgsy_common and t_ry_jbxx are updated.
            // Then isCXJG tells the caller to stop.
            if (ywstate == "-1")
            {
                //***************删除业务申请创建表里的数据
                sys_configureService confSev = new sys_configureService();
                List<sys_configure> confModels = confSev.GetApplyConfigure().FindAll(o => o.SCONF_FLAG == "2");
                foreach (sys_configure conf in confModels)
                {
                    string tableName = conf.SCONF_TYPE.ToLower();
                    // Tables containing "dsh" are cleared, and the "business" entry is updated
                    // instead of deleted. Other configured names get no statement.
                    if (tableName.Contains("dsh"))
                    {                  
                        string sql = string.Format("delete from [{0}] where BNS_ID='{1}'", tableName, jysywid);
                        listUpdateSql.Add(new SqlParamPair(sql, null));
                    }
                    else if(tableName=="business")
                    {
                        string sql = string.Format("update {0} set BNS_STATE=6 where BNS_ID='{1}'", tableName, jysywid);
                        listUpdateSql.Add(new SqlParamPair(sql, null));
                    }
                }
                string sqlYgsy = string.Empty;
                string sql2=string.Empty;
                // The unit type, read through JGSY_COMMONService, chooses the child jgsy_type code
                // and the code suffix used below.
                string jgsytype = new JGSY_COMMONService().GetThisOrganizationType(jgsyCode);
                if (jgsytype == Constant.JGLX_JXZH)
                {
                    // With jgsyCode "X", the LIKE pattern is 'X-1%', so the unit "X" and its
                    // children of type '11' are updated. For JGLX_SYDW the suffix is "-6%"
                    // instead.
                    sqlYgsy = string.Format("update jgsy_common set jgsy_states='0' where jgsy_code='{0}' or (jgsy_code like '{1}' and jgsy_type='11')", jgsyCode, jgsyCode + "-1%");
                    // DateTime.Now is inserted in its default string form inside '#' marks. The
                    // same unit-plus-children set as the line above limits the t_ry_jbxx rows.
                    sql2 = string.Format("update t_ry_jbxx set states='3',ZBZT='11',JSSJ=#{0}# where jgsy_code in (select jgsy_code from jgsy_common where jgsy_code='{1}' or (jgsy_code like '{2}' and jgsy_type='11'))", DateTime.Now, jgsyCode, jgsyCode + "-1%");
                }
                else if (jgsytype == Constant.JGLX_XSJG)
                {
                    sqlYgsy = string.Format("update jgsy_common set jgsy_states='0' where jgsy_code='{0}' or (jgsy_code like '{1}' and jgsy_type='07')", jgsyCode, jgsyCode + "-1%");
                    sql2 = string.Format("update t_ry_jbxx set states='3',ZBZT='11',JSSJ=#{0}# where jgsy_code in (select jgsy_code from jgsy_common where jgsy_code='{1}' or (jgsy_code like '{2}' and jgsy_type='07'))", DateTime.Now, jgsyCode, jgsyCode + "-1%");
                }
                else if (jgsytype == Constant.JGLX_SYDW)
                {
                    sqlYgsy = string.Format("update jgsy_common set jgsy_states='0' where jgsy_code='{0}' or (jgsy_code like '{1}' and jgsy_type='13')", jgsyCode, jgsyCode + "-6%");
                    sql2 = string.Format("update t_ry_jbxx set states='3',ZBZT='11',JSSJ=#{0}# where jgsy_code in (select jgsy_code from jgsy_common where jgsy_code='{1}' or (jgsy_code like '{2}' and jgsy_type='13'))", DateTime.Now, jgsyCode, jgsyCode + "-6%");
                }
                else
                {
                    sqlYgsy = string.Format("update jgsy_common set jgsy_states='0' where jgsy_code='{0}' or (jgsy_code like '{1}' and jgsy_type='05')", jgsyCode, jgsyCode + "-1%");
                    sql2 = string.Format("update t_ry_jbxx set states='3',ZBZT='11',JSSJ=#{0}# where jgsy_code in (select jgsy_code from jgsy_common where jgsy_code='{1}' or (jgsy_code like '{2}' and jgsy_type='05'))", DateTime.Now, jgsyCode, jgsyCode + "-1%");
                }
                // Both updates are queued after the configuration deletes, so in the list they
                // follow the business state change.
                listUpdateSql.Add(new SqlParamPair(sqlYgsy, null));
                listUpdateSql.Add(new SqlParamPair(sql2, null));
                isCXJG = true;
            }
            else
            {
                // Every top-level file is loaded as XML, but only paths containing "dsh" produce
                // statements. Each one is a delete of the earlier pending rows under jysywid.
                string[] filePaths = Directory.GetFiles(localSavePath);
                foreach (string fpath in filePaths)
                {
                    //xsjg文件为 lo_next表名
                    string fileName = Path.GetFileNameWithoutExtension(fpath);

                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(fpath);
                    XmlNodeList xmlList = null;
                    // The XPath uses the name before any xsjg rename, so an xsjg_dsh file is read
                    // under "xsjg_dshs//xsjg_dsh".
                    xmlList = xmldoc.SelectNodes(fileName + "s//" + fileName);
                    if (fpath.Contains("dsh"))
                    {
                        // Person pending rows are deleted one at a time by BNS_ID and the record's
                        // ID. Rows of the same id that are not in this package stay.
                        if (fpath.Contains("t_ry_jbxx_dsh") || fpath.Contains("t_bwry_jbxx_dsh"))
                        {
                            foreach (XmlNode xmlNode in xmlList)
                            {
                                if (xmlNode.ChildNodes.Count < 1) continue;

                                string realFieldValue = string.Empty;
                                foreach (XmlNode node in xmlNode.ChildNodes)
                                {

                                    string fieldName = node.Attributes["field_name"].Value;
                                    string fieldType = node.Attributes["field_type"].Value;
                                    string fieldValue = node.InnerText.Trim();
                                    if (fieldName.ToLower().Trim() == "id")
                                    {
                                        realFieldValue = fieldValue;
                                        break;
                                    }
                                }
                                // The placeholders are filled out of order: {2} is the table, {0}
                                // is jysywid and {1} is the record ID.
                                string delSql = string.Format("delete from {2} where BNS_ID='{0}' and ID='{1}'", jysywid, realFieldValue, fileName);
                                listUpdateSql.Add(new SqlParamPair(delSql, null));
                            }
                        }
                        else if (fpath.Contains("sy_bd_dsh") || fpath.Contains("jdxz_bd_dsh") || fpath.Contains("local_bd_dsh") || fpath.Contains("bmldzs_bd_dsh"))
                        {
                            // The bd pending tables match rows by BD_ID, in the same way.
                            foreach (XmlNode xmlNode in xmlList)
                            {
                                if (xmlNode.ChildNodes.Count < 1) continue;

                                string realFieldValue = string.Empty;
                                foreach (XmlNode node in xmlNode.ChildNodes)
                                {

                                    string fieldName = node.Attributes["field_name"].Value;
                                    string fieldType = node.Attributes["field_type"].Value;
                                    string fieldValue = node.InnerText.Trim();
                                    if (fieldName.ToLower().Trim() == "bd_id")
                                    {
                                        realFieldValue = fieldValue;
                                        break;
                                    }
                                }
                                string delSql = string.Format("delete from {0} where BNS_ID='{1}' and BD_ID='{2}'", fileName, jysywid, realFieldValue);
                                listUpdateSql.Add(new SqlParamPair(delSql, null));
                            }
                        }
                        else
                        {
                            // Any other pending file is matched by jgsy_code. An xsjg name is
                            // changed to its lo_next table name first, after the XPath lookup
                            // above has already used the original name.
                            if (fileName.Contains("xsjg"))
                                fileName = fileName.Replace("xsjg", "lo_next");
                            foreach (XmlNode xmlNode in xmlList)
                            {
                                if (xmlNode.ChildNodes.Count < 1) continue;

                                string realFieldValue = string.Empty;
                                foreach (XmlNode node in xmlNode.ChildNodes)
                                {

                                    string fieldName = node.Attributes["field_name"].Value;
                                    string fieldType = node.Attributes["field_type"].Value;
                                    string fieldValue = node.InnerText.Trim();
                                    if (fieldName.ToLower().Trim() == "jgsy_code")
                                    {
                                        realFieldValue = fieldValue;
                                        break;
                                    }
                                }
                                string delSql = string.Format("delete from [{0}] where BNS_ID='{1}' and jgsy_code='{2}'", fileName, jysywid, realFieldValue);
                                listUpdateSql.Add(new SqlParamPair(delSql, null));
                            }
                        }


                    }
                }
            }
        }

        /// <summary>
        /// Builds "update table set col=val,... where condition" from the single node at ywsbNode.
        /// It also returns some field values through the out parameters. It returns an empty string
        /// when the node is missing, when no column was collected, or on an exception, which is
        /// logged.
        /// </summary>
        private string GetYWSBSql(XmlDocument xmlDoc, string ywsbNode, out string slState, out string blState,out string ywsbId,out string blman,out string bltime)
        {
            string condition = string.Empty;
            slState = string.Empty;
            blState = string.Empty;
            ywsbId = string.Empty;
            blman = string.Empty;
            bltime = string.Empty;
            try
            {
                StringBuilder fileValueList = new StringBuilder();
                XmlNode rootNode = xmlDoc.SelectSingleNode(ywsbNode);
                if (rootNode == null) return string.Empty;
                foreach (XmlNode node in rootNode.ChildNodes)
                {
                    XmlAttribute att = node.Attributes["field_name"];
                    XmlAttribute att1 = node.Attributes["field_type"];
                    string fieldValue = node.InnerText;

                    // ywsb_id and ywsb_flow_id become the WHERE condition and are never SET.
                    // Braces are removed, so "{AB12}" gives ywsb_id='AB12'. If both are present,
                    // the one that comes later wins.
                    if (att.Value.Equals("ywsb_id"))
                    {
                        if (fieldValue.Contains("{"))
                        {
                            fieldValue = fieldValue.Replace("{", "");
                        }
                        if (fieldValue.Contains("}"))
                        {
                            fieldValue = fieldValue.Replace("}", "");
                        }
                        // The out parameter ywsbId is trimmed, but the condition uses the value
                        // untrimmed.
                        ywsbId = fieldValue.Trim();
                        condition = string.Format(" ywsb_id='{0}' ", fieldValue);
                    }
                    else if (att.Value.Equals("ywsb_flow_id"))
                    {
                        if (fieldValue.Contains("{"))
                        {
                            fieldValue = fieldValue.Replace("{", "");
                        }
                        if (fieldValue.Contains("}"))
                        {
                            fieldValue = fieldValue.Replace("}", "");
                        }
                        condition = string.Format(" ywsb_flow_id='{0}' ", fieldValue);
                    }
                    else
                    {
                        // The state, handler and time fields go into the SET list as well as into
                        // their out parameters.
                        if (att.Value.Equals("ywsb_sl_state"))
                        {
                            slState = fieldValue;
                        }
                        else if (att.Value.Equals("ywsb_bl_state"))
                        {
                            blState = fieldValue;
                        }
                        else if(att.Value.Equals("ywsb_bl_man"))
                        {
                            blman=fieldValue;
                        }
                        else if (att.Value.Equals("ywsb_bl_time"))
                        {
                            bltime = fieldValue;
                        }
                        // Values are inlined without doubling quotes. varchar and unknown types
                        // are quoted and numbers are inlined raw. An empty date is left out of the
                        // SET list entirely.
                        switch(att1.Value.ToLower())
                        {
                            case "varchar":
                            fileValueList.AppendFormat("{0}='{1}',", att.Value, fieldValue);
                            break;
                            case "int":
                            case "float":
                            case "double":
                            fileValueList.AppendFormat("{0}={1},", att.Value, fieldValue);
                                break;
                            case "date":
                            case "datetime":
                                if (!fieldValue.Equals(""))
                                    fileValueList.AppendFormat("{0}=#{1}#,", att.Value, fieldValue);
                                break;
                            default:
                                fileValueList.AppendFormat("{0}='{1}',", att.Value, fieldValue);
                                break;
                        }
                    }
                }

                if (!fileValueList.ToString().Equals(""))
                {
                    // The table name is the last path segment with "_object" removed, so
                    // ".../ywsb_object" gives "ywsb". The trailing comma of the SET list is
                    // removed here.
                    string tableName = ywsbNode.Substring(ywsbNode.LastIndexOf("/") + 1).Replace("_object", "");
                    return string.Format("update {0} set {1} where {2}", tableName, fileValueList.ToString().Remove(fileValueList.ToString().Length - 1), condition);
                }
                else
                    return string.Empty;
            }
            catch (Exception er)
            {
                // The error is logged with the node path, and control falls through to return an
                // empty string.
                LogAccess.LogAppException("访问业务申报数据流程包" + ywsbNode + "出错:" + er.Message);
            }
            return string.Empty;
        }
    }
}
