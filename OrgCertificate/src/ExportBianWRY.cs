/*
 * Turns person records of two types, BIANWRY and BIANWAIUSE, into ExcelGongwy rows of display
 * text, then writes those rows into an Excel template with one sheet row per person.
 * GetExcelFilePath picks the template. One of four conversions resolves each record's codes
 * through lookup data in Global and gets its previous-year rating through GWY_TAAService. One of
 * two exports then copies the rows into fixed columns through ExcelEdit and reports progress to
 * the calling control. Department conversions fill what the 44-column export writes, and
 * institution conversions add BZJFXS, ISPY and GW for the 46-column export. Global's lookup data
 * must be loaded first.
 */
using System;
using System.Collections.Generic;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
using Mimeza.OrgCertificate.BLL;
using Model = Mimeza.OrgCertificate.Model;

namespace OrgCertificate
{
    /// <summary>
    /// Holds no fields, so nothing is kept between calls and one instance can run a conversion and
    /// then an export. The two steps meet only through the List&lt;ExcelGongwy&gt;. Conversions
    /// never touch the workbook and exports never read Global, so the row list can be checked or
    /// filtered between them. Any exception from a lookup, the appraisal service or ExcelEdit is
    /// not caught here and goes to the caller.
    /// </summary>
    public class ExportBianWRY
    {
        /// <summary>
        /// 获取编外人员Excel模板路径
        /// </summary>
        /// <returns></returns>
        public string GetExcelFilePath(bool isSydw)
        {
            // ApplicationBase is the application's install folder, not the working directory, so
            // the path holds however the program is started.
            string excelFilePath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            // isSydw picks the institution template. Otherwise the department template is used.
            // Both are read from the Template folder under the application base directory.
            if (isSydw)
            {
                // The file name is appended to the base directory as a plain string with literal
                // backslash separators. Nothing here checks that the file exists, so the returned
                // string is the same whether or not the template is present.
                excelFilePath += "\\Template\\事业单位非在编人员模板.xls";
            }
            else
            {
                // The flag must agree with the export that fills the template. ExportZGBMBWRYExcel
                // and ExportSYDWBWRYExcel write different fields in column 18 and from column 44
                // onward. Pairing this department template with the institution export, or the
                // reverse, would put the other layout's values in those columns.
                excelFilePath += "\\Template\\主管部门非在编人员模板.xls";
            }
            return excelFilePath;
        }

        /// <summary>
        /// 编外人员转化为ExcelGongwy类型,用于主管部门
        /// </summary>
        /// <param name="listBianWRY"></param>
        /// <returns></returns>
        public List<Mimeza.OrgCertificate.Model.ExcelGongwy> GetExcelZGBMBWRYList(List<BIANWRY> listBianWRY)
        {
            // Rows are built in input order, one per record. Text fields are copied when
            // non-empty, code fields become display names through Global, dates become short date
            // text, and the ISGWY and ISGP flags always get a value. A record whose every lookup
            // misses still gives a row holding GONGWY_ID and the two flags. An exception from any
            // lookup or from GWY_TAAService ends the whole call, and no partial list is returned.
            List<Model.ExcelGongwy> listExcelGongwy = new List<Model.ExcelGongwy>();
            // Reassigned on every iteration before it is read, so a rating found for one person
            // can never be written to the next person's row.
            Model.GWY_TAA tempGWY_TAA;
            string szjgJGSYTYPE = string.Empty;
            // An empty input list yields an empty result. A null list throws here, because Count
            // is read before any check.
            int len = listBianWRY.Count;
            // One scratch variable serves both tree lookups in the loop: the unit from jgsy_code
            // and the organisation from bianwry_szjg. Each read sits in the same block as its
            // assignment, so the reuse carries nothing from one field or record to another.
            Model.JGSYTree jgsyTree;
            // The guard only skips the loop. With len equal to 0 the loop would not run anyway,
            // and both paths return the same empty list.
            if (len > 0)
            {
                // Indexing with i lets the Find predicates below read listBianWRY[i]. Each Find
                // runs to completion inside the iteration, so the captured i always points at the
                // current record when a predicate runs.
                for (int i = 0; i < len; ++i)
                {
                    // A fresh row per record. Fields not assigned below keep the model's defaults,
                    // and nothing is inherited from the previous row.
                    Model.ExcelGongwy excelGongwy = new Model.ExcelGongwy();
                    // Reset on every iteration so that a folded type from the previous record
                    // never reaches this record's mapping lookups. That matters when this record
                    // has no SZJG, or its SZJG resolves to no named node.
                    szjgJGSYTYPE = string.Empty;
                    // The result ID is the source record's own ID, so each row can be traced back
                    // to its record.
                    excelGongwy.GONGWY_ID = listBianWRY[i].bianwry_id;
                    // Null and empty codes are treated alike and skip the tree search. The same
                    // two-part test guards every string field in the loop, so a blank value always
                    // leaves its field unset rather than set to empty text.
                    if (listBianWRY[i].jgsy_code != null && listBianWRY[i].jgsy_code != string.Empty)
                    {
                        // The unit name is filled only when the code resolves to a tree node with
                        // a name. Otherwise JGSY_NAME stays null and the export skips that cell.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].jgsy_code);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.JGSY_NAME = jgsyTree.JGSY_NAME;
                        }
                    }
                    // The name is copied exactly as stored, with no trimming or other cleanup, so
                    // surrounding spaces in the record stay in the row.
                    if (listBianWRY[i].bianwry_name != null && listBianWRY[i].bianwry_name != string.Empty)
                    {
                        excelGongwy.GONGWY_NAME = listBianWRY[i].bianwry_name;
                    }
                    if (listBianWRY[i].bianwry_former != null && listBianWRY[i].bianwry_former != string.Empty)
                    {
                        excelGongwy.GONGWY_FORMER = listBianWRY[i].bianwry_former;
                    }
                    if (listBianWRY[i].bianwry_xb != null && listBianWRY[i].bianwry_xb != string.Empty)
                    {
                        // The department conversions search the cached Global lists (listXB,
                        // listMZ, listZZMM, listZJYY, listXL, listXW). The institution conversions
                        // look codes up by type number instead.
                        Model.DICT_CODE_LIB xbDict = Global.listXB.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_xb);
                        if (xbDict != null)
                        {
                            // Dictionary fields are left null when the code is not in the list.
                            // The export then writes nothing for them, so the raw code never
                            // reaches the sheet.
                            excelGongwy.GONGWY_XB = xbDict.CODE_CHIN_NAME;
                        }
                    }
                    // List.Find returns the first entry whose CODE_VALUE equals the stored code
                    // under ordinal, case-sensitive string equality. A stored code must therefore
                    // match the dictionary value character for character, including case and
                    // padding.
                    if (listBianWRY[i].bianwry_mz != null && listBianWRY[i].bianwry_mz != string.Empty)
                    {
                        Model.DICT_CODE_LIB mzDict = Global.listMZ.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_mz);
                        if (mzDict != null)
                        {
                            excelGongwy.GONGWY_MZ = mzDict.CODE_CHIN_NAME;
                        }
                    }
                    // JIGUAN is stored as text and copied unchanged. Unlike XB and MZ it passes
                    // through no dictionary, so the sheet shows whatever text the record holds.
                    if (listBianWRY[i].bianwry_jiguan != null && listBianWRY[i].bianwry_jiguan != string.Empty)
                    {
                        excelGongwy.GONGWY_JIGUAN = listBianWRY[i].bianwry_jiguan;
                    }
                    // Only the date part survives. ToShortDateString drops the time of day, so two
                    // stored values on the same day with different times give identical text.
                    if (listBianWRY[i].bianwry_csny.HasValue && listBianWRY[i].bianwry_csny.ToString() != string.Empty)
                    {
                        // ToShortDateString follows the current thread culture, so the same date
                        // can appear in the sheet in a different format on machines with other
                        // regional settings.
                        excelGongwy.GONGWY_CSNY = listBianWRY[i].bianwry_csny.Value.ToShortDateString();
                    }
                    // The identity number stays a string in the row. This code does no numeric
                    // conversion, so leading zeros and long digit runs are kept as stored.
                    if (listBianWRY[i].bianwry_sfzh != null && listBianWRY[i].bianwry_sfzh != string.Empty)
                    {
                        excelGongwy.GONGWY_SFZH = listBianWRY[i].bianwry_sfzh;
                    }
                    if (listBianWRY[i].bianwry_zhzmm != null && listBianWRY[i].bianwry_zhzmm != string.Empty)
                    {
                        // The field is bianwry_zhzmm but the list is Global.listZZMM. Both
                        // department conversions use this list for the same field, while the
                        // institution ones use type "16".
                        Model.DICT_CODE_LIB zhzmmDict = Global.listZZMM.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_zhzmm);
                        if (zhzmmDict != null)
                        {
                            excelGongwy.GONGWY_ZHZMM = zhzmmDict.CODE_CHIN_NAME;
                        }
                    }
                    // RDSJ, CJGZSJ and ZJSJ follow the CSNY rule. A null date leaves its field
                    // null, and the export then skips that cell, keeping whatever the template has
                    // there.
                    if (listBianWRY[i].bianwry_rdsj.HasValue && listBianWRY[i].bianwry_rdsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RDSJ = listBianWRY[i].bianwry_rdsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_cjgzsj.HasValue && listBianWRY[i].bianwry_cjgzsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_CJGZSJ = listBianWRY[i].bianwry_cjgzsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjsj.HasValue && listBianWRY[i].bianwry_zjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJSJ = listBianWRY[i].bianwry_zjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjyy != null && listBianWRY[i].bianwry_zjyy != string.Empty)
                    {
                        Model.DICT_CODE_LIB zjyyDict = Global.listZJYY.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_zjyy);
                        if (zjyyDict != null)
                        {
                            excelGongwy.GONGWY_ZJYY = zjyyDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_rybh != null && listBianWRY[i].bianwry_rybh != string.Empty)
                    {
                        // The stored value is copied as text unchanged.
                        excelGongwy.GONGWY_RYBH = listBianWRY[i].bianwry_rybh;
                    }
                    // RBWH, like RYBH above, is free text taken straight from the record and
                    // written to column 15.
                    if (listBianWRY[i].bianwry_rbwh != null && listBianWRY[i].bianwry_rbwh != string.Empty)
                    {
                        excelGongwy.GONGWY_RBWH = listBianWRY[i].bianwry_rbwh;
                    }
                    if (listBianWRY[i].bianwry_szjg != null && listBianWRY[i].bianwry_szjg != string.Empty)
                    {
                        // jgsyTree is reused here for the organisation the person belongs to. The
                        // node's JGSY_TYPE, not its name, drives the mapping code below.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].bianwry_szjg);
                        // The name and the type come from the same node, and only when that node
                        // has a name. A node found without a name leaves GONGWY_SZJG unset and the
                        // mapping type at its reset value. The later BZLB, RYFL, ZSJB and ZSJB2
                        // lookups then run without an organisation type from this record.
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.GONGWY_SZJG = jgsyTree.JGSY_NAME;
                            szjgJGSYTYPE = jgsyTree.JGSY_TYPE;
                            // Several organisation types are folded into one mapping code, and
                            // DBZ_JGTYPE in listDictBzzsmapping is matched against that code.
                            // Types outside the four groups keep the raw JGSY_TYPE. If that raw
                            // value has no mapping rows, the lookups below find nothing and the
                            // cells stay blank. The code is set here, so this block must run
                            // before every listDictBzzsmapping lookup in the loop.
                            if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBM) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZH))
                            {
                                // Example: a node whose JGSY_TYPE equals Constant.JGLX_XSJG folds
                                // to "01". The BZLB lookup below then searches for the first row
                                // with DBZ_JGTYPE "01", DBZ_DICTTYPE 1 and DBZ_DICTVALUE equal to
                                // the stored bianwry_bzlb.
                                szjgJGSYTYPE = "01";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBMNSJG) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJGNSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZHNSJG))
                            {
                                // The tests run top to bottom and stop at the first match. If one
                                // constant appeared in two groups, the earlier group would decide
                                // the code.
                                szjgJGSYTYPE = "02";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_SYDW))
                            {
                                // Constant.JGLX_SYDW on its own folds to "05". No other type in
                                // this chain gives that code.
                                szjgJGSYTYPE = "05";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.DBZ_JGTYPE_SYDWNSJG))
                            {
                                // This last test uses Constant.DBZ_JGTYPE_SYDWNSJG rather than a
                                // JGLX_ constant. A type equal to it folds to "06".
                                szjgJGSYTYPE = "06";
                            }
                        }
                    }
                    if (listBianWRY[i].bianwry_rysf != null && listBianWRY[i].bianwry_rysf != string.Empty)
                    {
                        // The RYSF dictionary type differs between the templates: "19951" is used
                        // in the department conversions and "19952" in the institution ones.
                        // Swapping them would name codes from the wrong table.
                        Model.DICT_CODE_LIB rysfDict = Global.GetDictByTypeAndValue("19951", listBianWRY[i].bianwry_rysf);
                        if (rysfDict != null)
                        {
                            excelGongwy.GONGWY_RYSF = rysfDict.CODE_CHIN_NAME;
                        }
                    }

                    // Unlike RYFL, ZSJB and ZSJB2 below, BZLB is looked up without a jgsy_type
                    // check. It can therefore be named even for a record whose jgsy_type is null.
                    if (listBianWRY[i].bianwry_bzlb != null && listBianWRY[i].bianwry_bzlb != string.Empty
                        && listBianWRY[i].bianwry_bzlb != null)
                    {
                        // DBZ_DICTTYPE selects which kind of mapping is read: 1 for BZLB, 2 for
                        // RYFL, 3 for both ZSJB and ZSJB2. Find returns the first row in list
                        // order that matches the type code, the kind and the stored value.
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 1 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_bzlb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_BZLB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_isgwy != null && listBianWRY[i].bianwry_isgwy != string.Empty)
                    {
                        // Only the exact string "1" gives "是". Every other non-empty value, and an
                        // empty or null one, gives "否", so this cell is never left blank.
                        if (listBianWRY[i].bianwry_isgwy == "1")
                        {
                            excelGongwy.GONGWY_ISGWY = "是";
                        }
                        else
                        {
                            // The comparison is exact and case-sensitive: a stored "0", a "2", or
                            // " 1" with a leading space all give "否".
                            excelGongwy.GONGWY_ISGWY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGWY = "否";
                    }

                    // The RYFL, ZSJB and ZSJB2 lookups run only when jgsy_type is non-null.
                    // Without it these cells stay blank even if the code has a mapping.
                    if (listBianWRY[i].bianwry_ryfl != null && listBianWRY[i].bianwry_ryfl != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        // Worked case: with the type folded to "02" and a stored RYFL code, the
                        // first mapping row with DBZ_JGTYPE "02", DBZ_DICTTYPE 2 and that
                        // DBZ_DICTVALUE supplies DBZ_DICTNAME for column 20. Rows for "01" with
                        // the same value are never considered.
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 2 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_ryfl);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_RYFL = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    // jgsy_type is only tested for null here. Its value is not part of the match,
                    // which keys on the type folded from the SZJG node.
                    if (listBianWRY[i].bianwry_zsjb != null && listBianWRY[i].bianwry_zsjb != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_zsjb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwry_zsjb2 != null && listBianWRY[i].bianwry_zsjb2 != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        // ZSJB2 is looked up in the same kind 3 mapping as ZSJB, so both levels
                        // share one code set.
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_zsjb2);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB2 = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    // XZZW is copied as stored text into column 23. ZW below is resolved through
                    // the dictionary tree into column 26, and the two fields are filled
                    // independently.
                    if (listBianWRY[i].bianwry_xzzw != null && listBianWRY[i].bianwry_xzzw != string.Empty)
                    {
                        excelGongwy.GONGWY_XZZW = listBianWRY[i].bianwry_xzzw;
                    }
                    if (listBianWRY[i].bianwry_isgp != null && listBianWRY[i].bianwry_isgp != string.Empty)
                    {
                        // Only "1" gives "是". Any other value or a missing one writes "否", so the
                        // cell always has text.
                        if (listBianWRY[i].bianwry_isgp == "1")
                        {
                            excelGongwy.GONGWY_ISGP = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISGP = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGP = "否";
                    }
                    // RENXIANZHISJ is one more date rendered with ToShortDateString. When it is
                    // null, column 25 keeps the template's content.
                    if (listBianWRY[i].bianwry_renxianzhisj.HasValue && listBianWRY[i].bianwry_renxianzhisj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RENXIANZHISJ = listBianWRY[i].bianwry_renxianzhisj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zw != null && listBianWRY[i].bianwry_zw != string.Empty)
                    {
                        // ZW is resolved by value through the dictionary tree, and the node's
                        // DICTT_DISPLAYNAME, not a CODE_CHIN_NAME, becomes the text. Only the
                        // value is passed, so neither a type number nor the organisation type
                        // narrows this search.
                        Model.DICTTREE_LIB dictTreeLib = Global.GetDicttree_LibByDICTT_VALUE(listBianWRY[i].bianwry_zw);
                        if (dictTreeLib != null)
                        {
                            excelGongwy.GONGWY_ZW = dictTreeLib.DICTT_DISPLAYNAME;
                        }
                    }
                    // YLBX, YILBX, SHENGYBX, SYBX and GSBX are copied as stored text with no
                    // dictionary lookup. The export puts them in columns 27 to 31 in this same
                    // order.
                    if (listBianWRY[i].bianwry_ylbx != null && listBianWRY[i].bianwry_ylbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YLBX = listBianWRY[i].bianwry_ylbx;
                    }
                    if (listBianWRY[i].bianwry_yilbx != null && listBianWRY[i].bianwry_yilbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YILBX = listBianWRY[i].bianwry_yilbx;
                    }
                    if (listBianWRY[i].bianwry_shengybx != null && listBianWRY[i].bianwry_shengybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SHENGYBX = listBianWRY[i].bianwry_shengybx;
                    }
                    if (listBianWRY[i].bianwry_sybx != null && listBianWRY[i].bianwry_sybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SYBX = listBianWRY[i].bianwry_sybx;
                    }
                    if (listBianWRY[i].bianwry_gsbx != null && listBianWRY[i].bianwry_gsbx != string.Empty)
                    {
                        excelGongwy.GONGWY_GSBX = listBianWRY[i].bianwry_gsbx;
                    }
                    if (listBianWRY[i].bianwry_xl != null && listBianWRY[i].bianwry_xl != string.Empty)
                    {
                        // XL and XL2 both resolve through listXL, and XW and XW2 through listXW,
                        // so the first and second education entries each share one code set.
                        Model.DICT_CODE_LIB xlDict = Global.listXL.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_xl);
                        if (xlDict != null)
                        {
                            excelGongwy.GONGWY_XL = xlDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_zhuanye != null && listBianWRY[i].bianwry_zhuanye != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE = listBianWRY[i].bianwry_zhuanye;
                    }
                    // BYSJ becomes text in column 34. Its second counterpart, BYSJ2, is filled
                    // further down and lands in column 39.
                    if (listBianWRY[i].bianwry_bysj.HasValue && listBianWRY[i].bianwry_bysj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ = listBianWRY[i].bianwry_bysj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_xw != null && listBianWRY[i].bianwry_xw != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.listXW.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_xw);
                        if (xwDict != null)
                        {
                            excelGongwy.GONGWY_XW = xwDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_xl2 != null && listBianWRY[i].bianwry_xl2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.listXL.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_xl2);
                        if (xlDict != null)
                        {
                            excelGongwy.GONGWY_XL2 = xlDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_zhuanye2 != null && listBianWRY[i].bianwry_zhuanye2 != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE2 = listBianWRY[i].bianwry_zhuanye2;
                    }
                    if (listBianWRY[i].bianwry_bysj2.HasValue && listBianWRY[i].bianwry_bysj2.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ2 = listBianWRY[i].bianwry_bysj2.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_xw2 != null && listBianWRY[i].bianwry_xw2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.listXW.Find(o => o.CODE_VALUE == listBianWRY[i].bianwry_xw2);
                        if (xwDict != null)
                        {
                            excelGongwy.GONGWY_XW2 = xwDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_sfzg != null && listBianWRY[i].bianwry_sfzg != string.Empty)
                    {
                        // SFZG resolves through GetDictByTypeAndValue with type "25704" in all
                        // four conversions, even here where most other code fields search Global
                        // lists directly.
                        Model.DICT_CODE_LIB sfzgDict = Global.GetDictByTypeAndValue("25704", listBianWRY[i].bianwry_sfzg);
                        if (sfzgDict != null)
                        {
                            excelGongwy.GONGWY_SFZG = sfzgDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_post != null && listBianWRY[i].bianwry_post != string.Empty)
                    {
                        // A post code is searched across three code types ("2201", "2202", "2203")
                        // at once. If the same value exists in more than one of them, the first in
                        // listDictCodeLib order wins.
                        Model.DICT_CODE_LIB postDict = Global.listDictCodeLib.Find(match =>
                            (match.CODE_TYPE_NO == "2201" || match.CODE_TYPE_NO == "2202" || match.CODE_TYPE_NO == "2203") && match.CODE_VALUE == listBianWRY[i].bianwry_post);
                        if (postDict != null)
                        {
                            excelGongwy.GONGWY_POST = postDict.CODE_CHIN_NAME;
                        }
                    }
                    // RUBIANDJSJ is formatted like the other dates and lands in column 42. ZJLY,
                    // just below, is copied as text into column 43.
                    if (listBianWRY[i].bianwry_rubiandjsj.HasValue && listBianWRY[i].bianwry_rubiandjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RUBIANDJSJ = listBianWRY[i].bianwry_rubiandjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjly != null && listBianWRY[i].bianwry_zjly != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJLY = listBianWRY[i].bianwry_zjly;
                    }
                    //新加年度考核情况
                    GWY_TAAService taaBLL = new GWY_TAAService();
                    // The appraisal is read for the year before the current clock year, passed as
                    // a string. For example, an export run in 2024 asks for the "2023" rating. The
                    // result therefore changes when the export is run across a new year.
                    tempGWY_TAA = taaBLL.GetModel(listBianWRY[i].bianwry_id, (DateTime.Now.Year - 1).ToString());
                    // The ?. on Find's result sets GONGWY_QNQK to null instead of throwing when
                    // the rating has no entry in listNDKH. When no appraisal exists, or its
                    // GT_RATING is empty, QNQK is not touched at all.
                    if (tempGWY_TAA != null && !string.IsNullOrEmpty(tempGWY_TAA.GT_RATING))
                    {
                        // The department exports always name the rating from listNDKH, whatever
                        // the ISGWY flag is. The institution conversions choose between two lists
                        // instead.
                        excelGongwy.GONGWY_QNQK = Global.listNDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                    }
                    // BZ is the last field filled. The department export writes it to column 44
                    // and the institution export to column 46.
                    if (listBianWRY[i].bianwry_bz != null && listBianWRY[i].bianwry_bz != string.Empty)
                    {
                        excelGongwy.GONGWY_BZ = listBianWRY[i].bianwry_bz;
                    }
                    // Every record produces one row, even when all its optional fields are
                    // missing, so row numbers in the export follow input positions.
                    listExcelGongwy.Add(excelGongwy);
                }
            }
            // Returns the new list. The input list and its records are only read, never changed.
            return listExcelGongwy;
        }

        /// <summary>
        /// 获取编外人员Excel,用于事业单位
        /// </summary>
        /// <param name="listBianWRY"></param>
        /// <returns></returns>
        public List<Mimeza.OrgCertificate.Model.ExcelGongwy> GetExcelSYDWBWRYList(List<BIANWRY> listBianWRY)
        {
            // Builds rows like the department conversion but with the institution choices. Codes
            // resolve by fixed type number, RYSF uses "19952", and the kind 1 mapping fills BZJFXS
            // instead of BZLB. ISPY and GW are added, and the rating list depends on ISGWY.
            List<Model.ExcelGongwy> listExcelGongwy = new List<Model.ExcelGongwy>();
            Model.GWY_TAA tempGWY_TAA;
            string szjgJGSYTYPE = string.Empty;
            // An empty input gives an empty result. The list itself must not be null.
            int len = listBianWRY.Count;
            Model.JGSYTree jgsyTree;
            if (len > 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    Model.ExcelGongwy excelGongwy = new Model.ExcelGongwy();
                    szjgJGSYTYPE = string.Empty;
                    // GONGWY_ID carries bianwry_id, the same key passed to GWY_TAAService.GetModel
                    // further down, so a row and its appraisal refer to one record.
                    excelGongwy.GONGWY_ID = listBianWRY[i].bianwry_id;
                    if (listBianWRY[i].jgsy_code != null && listBianWRY[i].jgsy_code != string.Empty)
                    {
                        // The unit name is filled only when the code resolves to a named tree
                        // node. If not, the first column is left blank.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].jgsy_code);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                            excelGongwy.JGSY_NAME = jgsyTree.JGSY_NAME;
                    }
                    if (listBianWRY[i].bianwry_name != null && listBianWRY[i].bianwry_name != string.Empty)
                    {
                        excelGongwy.GONGWY_NAME = listBianWRY[i].bianwry_name;
                    }
                    if (listBianWRY[i].bianwry_former != null && listBianWRY[i].bianwry_former != string.Empty)
                    {
                        excelGongwy.GONGWY_FORMER = listBianWRY[i].bianwry_former;
                    }
                    if (listBianWRY[i].bianwry_xb != null && listBianWRY[i].bianwry_xb != string.Empty)
                    {
                        // The institution conversions resolve codes through GetDictByTypeAndValue
                        // with fixed type numbers ("32", "13", "16", "28079", "24", "25"). The
                        // department conversions search the cached lists in Global for the same
                        // fields. A change to one path does not reach the other.
                        Model.DICT_CODE_LIB xbDict = Global.GetDictByTypeAndValue("32", listBianWRY[i].bianwry_xb);
                        if (xbDict != null)
                            excelGongwy.GONGWY_XB = xbDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_mz != null && listBianWRY[i].bianwry_mz != string.Empty)
                    {
                        // Each GetDictByTypeAndValue call takes the type number first and the
                        // stored code second. Here type "13" names MZ.
                        Model.DICT_CODE_LIB mzDict = Global.GetDictByTypeAndValue("13", listBianWRY[i].bianwry_mz);
                        if (mzDict != null)
                            excelGongwy.GONGWY_MZ = mzDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_jiguan != null && listBianWRY[i].bianwry_jiguan != string.Empty)
                    {
                        excelGongwy.GONGWY_JIGUAN = listBianWRY[i].bianwry_jiguan;
                    }
                    if (listBianWRY[i].bianwry_csny.HasValue && listBianWRY[i].bianwry_csny.ToString() != string.Empty)
                    {
                        // Dates are written as text in the current culture's short date format.
                        excelGongwy.GONGWY_CSNY = listBianWRY[i].bianwry_csny.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_sfzh != null && listBianWRY[i].bianwry_sfzh != string.Empty)
                    {
                        excelGongwy.GONGWY_SFZH = listBianWRY[i].bianwry_sfzh;
                    }
                    if (listBianWRY[i].bianwry_zhzmm != null && listBianWRY[i].bianwry_zhzmm != string.Empty)
                    {
                        // Type "16" names ZHZMM in both institution conversions.
                        Model.DICT_CODE_LIB zhzmmDict = Global.GetDictByTypeAndValue("16", listBianWRY[i].bianwry_zhzmm);
                        if (zhzmmDict != null)
                            excelGongwy.GONGWY_ZHZMM = zhzmmDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_rdsj.HasValue && listBianWRY[i].bianwry_rdsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RDSJ = listBianWRY[i].bianwry_rdsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_cjgzsj.HasValue && listBianWRY[i].bianwry_cjgzsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_CJGZSJ = listBianWRY[i].bianwry_cjgzsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjsj.HasValue && listBianWRY[i].bianwry_zjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJSJ = listBianWRY[i].bianwry_zjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjyy != null && listBianWRY[i].bianwry_zjyy != string.Empty)
                    {
                        // For ZJYY the type is "28079". The department path looks up the same
                        // field in listZJYY, which is a separate source.
                        Model.DICT_CODE_LIB zjyyDict = Global.GetDictByTypeAndValue("28079", listBianWRY[i].bianwry_zjyy);
                        if (zjyyDict != null)
                            excelGongwy.GONGWY_ZJYY = zjyyDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_rybh != null && listBianWRY[i].bianwry_rybh != string.Empty)
                    {
                        excelGongwy.GONGWY_RYBH = listBianWRY[i].bianwry_rybh;
                    }
                    if (listBianWRY[i].bianwry_rbwh != null && listBianWRY[i].bianwry_rbwh != string.Empty)
                    {
                        excelGongwy.GONGWY_RBWH = listBianWRY[i].bianwry_rbwh;
                    }
                    if (listBianWRY[i].bianwry_szjg != null && listBianWRY[i].bianwry_szjg != string.Empty)
                    {
                        // This lookup both names column 16 and supplies the organisation type for
                        // the mapping lookups that follow. The unit in column 1 comes from
                        // jgsy_code instead, so the two columns can name different nodes.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].bianwry_szjg);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.GONGWY_SZJG = jgsyTree.JGSY_NAME;
                            szjgJGSYTYPE = jgsyTree.JGSY_TYPE;
                            // Same folding of organisation types into mapping codes as in the
                            // department conversion. The later mapping lookups for BZJFXS, RYFL,
                            // ZSJB, ZSJB2 and GW depend on this code, so this block must stay
                            // ahead of them.
                            if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBM) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZH))
                            {
                                // Example: a node of type Constant.JGLX_ZGBM folds to "01". The
                                // BZJFXS lookup below then looks for the first kind 1 row under
                                // "01" whose value equals bianwry_bzjfxs.
                                szjgJGSYTYPE = "01";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBMNSJG) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJGNSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZHNSJG))
                            {
                                szjgJGSYTYPE = "02";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_SYDW))
                            {
                                szjgJGSYTYPE = "05";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.DBZ_JGTYPE_SYDWNSJG))
                            {
                                szjgJGSYTYPE = "06";
                            }
                        }
                    }
                    if (listBianWRY[i].bianwry_rysf != null && listBianWRY[i].bianwry_rysf != string.Empty)
                    {
                        // The institution conversions use RYSF type "19952". The department ones
                        // use "19951".
                        Model.DICT_CODE_LIB rysfDict = Global.GetDictByTypeAndValue("19952", listBianWRY[i].bianwry_rysf);
                        if (rysfDict != null)
                        {
                            excelGongwy.GONGWY_RYSF = rysfDict.CODE_CHIN_NAME;
                        }
                    }

                    // The guard tests bianwry_bzjfxs and jgsy_type. This conversion never reads
                    // bianwry_bzlb, so a BZLB value on the record is not exported by this path.
                    if (listBianWRY[i].bianwry_bzjfxs != null && listBianWRY[i].bianwry_bzjfxs != string.Empty
                        && listBianWRY[i].jgsy_type != null)
                    {
                        // Kind 1 of the mapping is read here for BZJFXS, in the column the
                        // department sheet uses for BZLB. This branch also requires jgsy_type to
                        // be non-null.
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 1 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_bzjfxs);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_BZJFXS = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_isgwy != null && listBianWRY[i].bianwry_isgwy != string.Empty)
                    {
                        if (listBianWRY[i].bianwry_isgwy == "1")
                        {
                            excelGongwy.GONGWY_ISGWY = "是";
                        }
                        else
                        {
                            // Example: a stored "0" gives "否", and that row's rating is later
                            // named from listFCG_NDKH rather than listNDKH.
                            excelGongwy.GONGWY_ISGWY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGWY = "否";
                    }

                    // RYFL, ZSJB and ZSJB2 use the same jgsy_type guard as BZJFXS above. In this
                    // conversion, every mapping lookup except GW needs a non-null jgsy_type.
                    if (listBianWRY[i].bianwry_ryfl != null && listBianWRY[i].bianwry_ryfl != string.Empty
                        && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 2 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_ryfl);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_RYFL = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwry_zsjb != null && listBianWRY[i].bianwry_zsjb != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_zsjb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    // ZSJB2 goes to column 22, next to ZSJB in column 21. Both are named from kind
                    // 3 rows under the same folded type, so one stored code gives the same text in
                    // either column.
                    if (listBianWRY[i].bianwry_zsjb2 != null && listBianWRY[i].bianwry_zsjb2 != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_zsjb2);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB2 = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_xzzw != null && listBianWRY[i].bianwry_xzzw != string.Empty)
                    {
                        excelGongwy.GONGWY_XZZW = listBianWRY[i].bianwry_xzzw;
                    }
                    // ISGP fills column 24 only. Unlike ISGWY, nothing later in the loop reads it.
                    if (listBianWRY[i].bianwry_isgp != null && listBianWRY[i].bianwry_isgp != string.Empty)
                    {
                        if (listBianWRY[i].bianwry_isgp == "1")
                        {
                            excelGongwy.GONGWY_ISGP = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISGP = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGP = "否";
                    }
                    if (listBianWRY[i].bianwry_renxianzhisj.HasValue && listBianWRY[i].bianwry_renxianzhisj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RENXIANZHISJ = listBianWRY[i].bianwry_renxianzhisj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zw != null && listBianWRY[i].bianwry_zw != string.Empty)
                    {
                        Model.DICTTREE_LIB dictTreeLib = Global.GetDicttree_LibByDICTT_VALUE(listBianWRY[i].bianwry_zw);
                        if (dictTreeLib != null)
                            excelGongwy.GONGWY_ZW = dictTreeLib.DICTT_DISPLAYNAME;
                    }
                    if (listBianWRY[i].bianwry_ylbx != null && listBianWRY[i].bianwry_ylbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YLBX = listBianWRY[i].bianwry_ylbx;
                    }
                    if (listBianWRY[i].bianwry_yilbx != null && listBianWRY[i].bianwry_yilbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YILBX = listBianWRY[i].bianwry_yilbx;
                    }
                    if (listBianWRY[i].bianwry_shengybx != null && listBianWRY[i].bianwry_shengybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SHENGYBX = listBianWRY[i].bianwry_shengybx;
                    }
                    if (listBianWRY[i].bianwry_sybx != null && listBianWRY[i].bianwry_sybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SYBX = listBianWRY[i].bianwry_sybx;
                    }
                    if (listBianWRY[i].bianwry_gsbx != null && listBianWRY[i].bianwry_gsbx != string.Empty)
                    {
                        excelGongwy.GONGWY_GSBX = listBianWRY[i].bianwry_gsbx;
                    }
                    if (listBianWRY[i].bianwry_xl != null && listBianWRY[i].bianwry_xl != string.Empty)
                    {
                        // XL and XL2 both use type "24", and XW and XW2 use type "25", so the
                        // first and second education entries resolve against the same tables.
                        Model.DICT_CODE_LIB xlDict = Global.GetDictByTypeAndValue("24", listBianWRY[i].bianwry_xl);
                        if (xlDict != null)
                            excelGongwy.GONGWY_XL = xlDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_zhuanye != null && listBianWRY[i].bianwry_zhuanye != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE = listBianWRY[i].bianwry_zhuanye;
                    }
                    if (listBianWRY[i].bianwry_bysj.HasValue && listBianWRY[i].bianwry_bysj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ = listBianWRY[i].bianwry_bysj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_xw != null && listBianWRY[i].bianwry_xw != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.GetDictByTypeAndValue("25", listBianWRY[i].bianwry_xw);
                        if (xwDict != null)
                            excelGongwy.GONGWY_XW = xwDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_xl2 != null && listBianWRY[i].bianwry_xl2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.GetDictByTypeAndValue("24", listBianWRY[i].bianwry_xl2);
                        if (xlDict != null)
                            excelGongwy.GONGWY_XL2 = xlDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_zhuanye2 != null && listBianWRY[i].bianwry_zhuanye2 != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE2 = listBianWRY[i].bianwry_zhuanye2;
                    }
                    if (listBianWRY[i].bianwry_bysj2.HasValue && listBianWRY[i].bianwry_bysj2.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ2 = listBianWRY[i].bianwry_bysj2.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_xw2 != null && listBianWRY[i].bianwry_xw2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.GetDictByTypeAndValue("25", listBianWRY[i].bianwry_xw2);
                        if (xwDict != null)
                            excelGongwy.GONGWY_XW2 = xwDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_sfzg != null && listBianWRY[i].bianwry_sfzg != string.Empty)
                    {
                        Model.DICT_CODE_LIB sfzgDict = Global.GetDictByTypeAndValue("25704", listBianWRY[i].bianwry_sfzg);
                        if (sfzgDict != null)
                            excelGongwy.GONGWY_SFZG = sfzgDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwry_post != null && listBianWRY[i].bianwry_post != string.Empty)
                    {
                        // This reads Global.listDictCodeLib directly, which lets one search accept
                        // three type numbers at once. Every other plain code field in this method
                        // goes through GetDictByTypeAndValue with a single type.
                        Model.DICT_CODE_LIB postDict = Global.listDictCodeLib.Find(match =>
                            (match.CODE_TYPE_NO == "2201" || match.CODE_TYPE_NO == "2202" || match.CODE_TYPE_NO == "2203") && match.CODE_VALUE == listBianWRY[i].bianwry_post);
                        if (postDict != null)
                        {
                            excelGongwy.GONGWY_POST = postDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_rubiandjsj.HasValue && listBianWRY[i].bianwry_rubiandjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RUBIANDJSJ = listBianWRY[i].bianwry_rubiandjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwry_zjly != null && listBianWRY[i].bianwry_zjly != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJLY = listBianWRY[i].bianwry_zjly;
                    }

                    // Only "1" gives "是". A null, empty or any other value gives "否".
                    if (!string.IsNullOrEmpty(listBianWRY[i].bianwry_ispy))
                    {
                        // Examples: "1" gives "是", while "01", "Y" or "true" all give "否".
                        if (listBianWRY[i].bianwry_ispy == "1")
                        {
                            excelGongwy.GONGWY_ISPY = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISPY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISPY = "否";
                    }

                    // string.IsNullOrEmpty treats null and empty alike, the same as the two-part
                    // tests used for the other fields.
                    if (!string.IsNullOrEmpty(listBianWRY[i].bianwry_gw))
                    {
                        // Kind 10 of the mapping names the GW value. Unlike the other mapping
                        // lookups, there is no jgsy_type check here.
                        Model.DICT_BZZSMAPPING dictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 10 && match.DBZ_DICTVALUE == listBianWRY[i].bianwry_gw);
                        // If no kind 10 row exists for the folded type and the stored value,
                        // GONGWY_GW stays null and column 45 keeps the template's content.
                        if (dictMapping != null)
                        {
                            excelGongwy.GONGWY_GW = dictMapping.DBZ_DICTNAME;
                        }
                    }
                    //新加年度考核情况
                    GWY_TAAService taaBLL = new GWY_TAAService();
                    // The appraisal year is the current year minus one, as text: run in 2024, it
                    // reads "2023".
                    tempGWY_TAA = taaBLL.GetModel(listBianWRY[i].bianwry_id, (DateTime.Now.Year - 1).ToString());
                    if (tempGWY_TAA != null && !string.IsNullOrEmpty(tempGWY_TAA.GT_RATING))
                    {
                        // Whether the rating is named from listNDKH or listFCG_NDKH depends on
                        // GONGWY_ISGWY. That flag is assigned earlier in this loop, so the flag
                        // step must stay above this one. Only the exact text "是" selects listNDKH.
                        // Empty or "否" selects listFCG_NDKH.
                        if (!string.IsNullOrEmpty(excelGongwy.GONGWY_ISGWY) && excelGongwy.GONGWY_ISGWY.Equals("是"))
                        {
                            // With ISGWY "是" and a GT_RATING that matches a CODE_VALUE in
                            // listNDKH, that entry's CODE_CHIN_NAME is written. A rating missing
                            // from the list gives null through ?., which leaves QNQK unset.
                            excelGongwy.GONGWY_QNQK = Global.listNDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                        }
                        else
                        {
                            // This branch also takes records whose ISGWY flag was missing, because
                            // the conversion turned a missing flag into "否". Such people are rated
                            // from listFCG_NDKH.
                            excelGongwy.GONGWY_QNQK = Global.listFCG_NDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwry_bz != null && listBianWRY[i].bianwry_bz != string.Empty)
                    {
                        excelGongwy.GONGWY_BZ = listBianWRY[i].bianwry_bz;
                    }
                    // One row is added per input record, keeping the output index equal to the
                    // input index.
                    listExcelGongwy.Add(excelGongwy);
                }
            }
            // Returns rows in input order. No row is dropped, even when all its lookups fail.
            return listExcelGongwy;
        }

        /// <summary>
        /// 编外聘用人员转化为ExcelGongwy类型,用于事业单位
        /// </summary>
        /// <param name="listBianWRY"></param>
        /// <returns></returns>
        public List<Mimeza.OrgCertificate.Model.ExcelGongwy> GetExcelSYDWBWPYList(List<BIANWAIUSE> listBianWRY)
        {
            // Same institution logic as GetExcelSYDWBWRYList, applied to BIANWAIUSE records. Each
            // bianwry_ field read there has a bianwaiuse_ counterpart here, and the type numbers,
            // mapping kinds, guards and rating list choice all match. The two methods are separate
            // copies, so a change in one is not picked up by the other.
            List<Model.ExcelGongwy> listExcelGongwy = new List<Model.ExcelGongwy>();
            Model.GWY_TAA tempGWY_TAA;
            string szjgJGSYTYPE = string.Empty;
            // An empty input gives an empty result. The list itself must not be null.
            int len = listBianWRY.Count;
            Model.JGSYTree jgsyTree;
            if (len > 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    Model.ExcelGongwy excelGongwy = new Model.ExcelGongwy();
                    szjgJGSYTYPE = string.Empty;
                    // This takes the ID of the BIANWAIUSE record, and the appraisal lookup below
                    // uses the same ID.
                    excelGongwy.GONGWY_ID = listBianWRY[i].bianwaiuse_id;
                    if (listBianWRY[i].jgsy_code != null && listBianWRY[i].jgsy_code != string.Empty)
                    {
                        // BIANWAIUSE carries jgsy_code under the same name as BIANWRY, so the unit
                        // column is filled the same way for both record types.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].jgsy_code);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                            excelGongwy.JGSY_NAME = jgsyTree.JGSY_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_name != null && listBianWRY[i].bianwaiuse_name != string.Empty)
                    {
                        excelGongwy.GONGWY_NAME = listBianWRY[i].bianwaiuse_name;
                    }
                    if (listBianWRY[i].bianwaiuse_former != null && listBianWRY[i].bianwaiuse_former != string.Empty)
                    {
                        excelGongwy.GONGWY_FORMER = listBianWRY[i].bianwaiuse_former;
                    }
                    if (listBianWRY[i].bianwaiuse_xb != null && listBianWRY[i].bianwaiuse_xb != string.Empty)
                    {
                        // Type "32" names XB here, as in the institution conversion of BIANWRY
                        // records. The department conversions use listXB instead.
                        Model.DICT_CODE_LIB xbDict = Global.GetDictByTypeAndValue("32", listBianWRY[i].bianwaiuse_xb);
                        if (xbDict != null)
                            excelGongwy.GONGWY_XB = xbDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_mz != null && listBianWRY[i].bianwaiuse_mz != string.Empty)
                    {
                        Model.DICT_CODE_LIB mzDict = Global.GetDictByTypeAndValue("13", listBianWRY[i].bianwaiuse_mz);
                        if (mzDict != null)
                            excelGongwy.GONGWY_MZ = mzDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_jiguan != null && listBianWRY[i].bianwaiuse_jiguan != string.Empty)
                    {
                        excelGongwy.GONGWY_JIGUAN = listBianWRY[i].bianwaiuse_jiguan;
                    }
                    if (listBianWRY[i].bianwaiuse_csny.HasValue && listBianWRY[i].bianwaiuse_csny.ToString() != string.Empty)
                    {
                        // Dates are written as text in the current culture's short date format.
                        excelGongwy.GONGWY_CSNY = listBianWRY[i].bianwaiuse_csny.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_sfzh != null && listBianWRY[i].bianwaiuse_sfzh != string.Empty)
                    {
                        excelGongwy.GONGWY_SFZH = listBianWRY[i].bianwaiuse_sfzh;
                    }
                    if (listBianWRY[i].bianwaiuse_zhzmm != null && listBianWRY[i].bianwaiuse_zhzmm != string.Empty)
                    {
                        Model.DICT_CODE_LIB zhzmmDict = Global.GetDictByTypeAndValue("16", listBianWRY[i].bianwaiuse_zhzmm);
                        if (zhzmmDict != null)
                            excelGongwy.GONGWY_ZHZMM = zhzmmDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_rdsj.HasValue && listBianWRY[i].bianwaiuse_rdsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RDSJ = listBianWRY[i].bianwaiuse_rdsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_cjgzsj.HasValue && listBianWRY[i].bianwaiuse_cjgzsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_CJGZSJ = listBianWRY[i].bianwaiuse_cjgzsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjsj.HasValue && listBianWRY[i].bianwaiuse_zjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJSJ = listBianWRY[i].bianwaiuse_zjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjyy != null && listBianWRY[i].bianwaiuse_zjyy != string.Empty)
                    {
                        Model.DICT_CODE_LIB zjyyDict = Global.GetDictByTypeAndValue("28079", listBianWRY[i].bianwaiuse_zjyy);
                        if (zjyyDict != null)
                            excelGongwy.GONGWY_ZJYY = zjyyDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_rybh != null && listBianWRY[i].bianwaiuse_rybh != string.Empty)
                    {
                        excelGongwy.GONGWY_RYBH = listBianWRY[i].bianwaiuse_rybh;
                    }
                    if (listBianWRY[i].bianwaiuse_rbwh != null && listBianWRY[i].bianwaiuse_rbwh != string.Empty)
                    {
                        excelGongwy.GONGWY_RBWH = listBianWRY[i].bianwaiuse_rbwh;
                    }
                    if (listBianWRY[i].bianwaiuse_szjg != null && listBianWRY[i].bianwaiuse_szjg != string.Empty)
                    {
                        // The organisation here comes from bianwaiuse_szjg. If it is blank or
                        // unresolved, column 16 stays untouched, and the mapping lookups for
                        // BZJFXS, RYFL, ZSJB, ZSJB2 and GW run with the reset type.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].bianwaiuse_szjg);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.GONGWY_SZJG = jgsyTree.JGSY_NAME;
                            szjgJGSYTYPE = jgsyTree.JGSY_TYPE;
                            // Same folding of organisation types into mapping codes. It must run
                            // before the mapping lookups for BZJFXS, RYFL, ZSJB, ZSJB2 and GW.
                            if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBM) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZH))
                            {
                                // Example: Constant.JGLX_JXZH also folds to "01", so records under
                                // three different raw types share the same mapping rows.
                                szjgJGSYTYPE = "01";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBMNSJG) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJGNSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZHNSJG))
                            {
                                szjgJGSYTYPE = "02";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_SYDW))
                            {
                                szjgJGSYTYPE = "05";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.DBZ_JGTYPE_SYDWNSJG))
                            {
                                szjgJGSYTYPE = "06";
                            }
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rysf != null && listBianWRY[i].bianwaiuse_rysf != string.Empty)
                    {
                        // RYSF type "19952", the same as in the other institution conversion.
                        Model.DICT_CODE_LIB rysfDict = Global.GetDictByTypeAndValue("19952", listBianWRY[i].bianwaiuse_rysf);
                        if (rysfDict != null)
                        {
                            excelGongwy.GONGWY_RYSF = rysfDict.CODE_CHIN_NAME;
                        }
                    }

                    // BZJFXS again needs a non-null jgsy_type, and bianwaiuse_bzlb is not read
                    // anywhere in this conversion.
                    if (listBianWRY[i].bianwaiuse_bzjfxs != null && listBianWRY[i].bianwaiuse_bzjfxs != string.Empty
                        && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 1 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_bzjfxs);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_BZJFXS = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_isgwy != null && listBianWRY[i].bianwaiuse_isgwy != string.Empty)
                    {
                        if (listBianWRY[i].bianwaiuse_isgwy == "1")
                        {
                            excelGongwy.GONGWY_ISGWY = "是";
                        }
                        else
                        {
                            // Any stored value other than "1", for example "2", gives "否" and
                            // later sends the rating lookup to listFCG_NDKH.
                            excelGongwy.GONGWY_ISGWY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGWY = "否";
                    }

                    if (listBianWRY[i].bianwaiuse_ryfl != null && listBianWRY[i].bianwaiuse_ryfl != string.Empty
                        && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 2 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_ryfl);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_RYFL = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwaiuse_zsjb != null && listBianWRY[i].bianwaiuse_zsjb != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_zsjb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwaiuse_zsjb2 != null && listBianWRY[i].bianwaiuse_zsjb2 != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_zsjb2);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB2 = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_xzzw != null && listBianWRY[i].bianwaiuse_xzzw != string.Empty)
                    {
                        excelGongwy.GONGWY_XZZW = listBianWRY[i].bianwaiuse_xzzw;
                    }
                    if (listBianWRY[i].bianwaiuse_isgp != null && listBianWRY[i].bianwaiuse_isgp != string.Empty)
                    {
                        if (listBianWRY[i].bianwaiuse_isgp == "1")
                        {
                            excelGongwy.GONGWY_ISGP = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISGP = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGP = "否";
                    }
                    if (listBianWRY[i].bianwaiuse_renxianzhisj.HasValue && listBianWRY[i].bianwaiuse_renxianzhisj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RENXIANZHISJ = listBianWRY[i].bianwaiuse_renxianzhisj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zw != null && listBianWRY[i].bianwaiuse_zw != string.Empty)
                    {
                        // The ZW tree lookup takes the bare value, and the display name of the
                        // node it returns fills column 26.
                        Model.DICTTREE_LIB dictTreeLib = Global.GetDicttree_LibByDICTT_VALUE(listBianWRY[i].bianwaiuse_zw);
                        if (dictTreeLib != null)
                            excelGongwy.GONGWY_ZW = dictTreeLib.DICTT_DISPLAYNAME;
                    }
                    if (listBianWRY[i].bianwaiuse_ylbx != null && listBianWRY[i].bianwaiuse_ylbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YLBX = listBianWRY[i].bianwaiuse_ylbx;
                    }
                    if (listBianWRY[i].bianwaiuse_yilbx != null && listBianWRY[i].bianwaiuse_yilbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YILBX = listBianWRY[i].bianwaiuse_yilbx;
                    }
                    if (listBianWRY[i].bianwaiuse_shengybx != null && listBianWRY[i].bianwaiuse_shengybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SHENGYBX = listBianWRY[i].bianwaiuse_shengybx;
                    }
                    if (listBianWRY[i].bianwaiuse_sybx != null && listBianWRY[i].bianwaiuse_sybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SYBX = listBianWRY[i].bianwaiuse_sybx;
                    }
                    if (listBianWRY[i].bianwaiuse_gsbx != null && listBianWRY[i].bianwaiuse_gsbx != string.Empty)
                    {
                        excelGongwy.GONGWY_GSBX = listBianWRY[i].bianwaiuse_gsbx;
                    }
                    if (listBianWRY[i].bianwaiuse_xl != null && listBianWRY[i].bianwaiuse_xl != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.GetDictByTypeAndValue("24", listBianWRY[i].bianwaiuse_xl);
                        if (xlDict != null)
                            excelGongwy.GONGWY_XL = xlDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_zhuanye != null && listBianWRY[i].bianwaiuse_zhuanye != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE = listBianWRY[i].bianwaiuse_zhuanye;
                    }
                    if (listBianWRY[i].bianwaiuse_bysj.HasValue && listBianWRY[i].bianwaiuse_bysj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ = listBianWRY[i].bianwaiuse_bysj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_xw != null && listBianWRY[i].bianwaiuse_xw != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.GetDictByTypeAndValue("25", listBianWRY[i].bianwaiuse_xw);
                        if (xwDict != null)
                            excelGongwy.GONGWY_XW = xwDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_xl2 != null && listBianWRY[i].bianwaiuse_xl2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.GetDictByTypeAndValue("24", listBianWRY[i].bianwaiuse_xl2);
                        if (xlDict != null)
                            excelGongwy.GONGWY_XL2 = xlDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_zhuanye2 != null && listBianWRY[i].bianwaiuse_zhuanye2 != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE2 = listBianWRY[i].bianwaiuse_zhuanye2;
                    }
                    if (listBianWRY[i].bianwaiuse_bysj2.HasValue && listBianWRY[i].bianwaiuse_bysj2.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ2 = listBianWRY[i].bianwaiuse_bysj2.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_xw2 != null && listBianWRY[i].bianwaiuse_xw2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.GetDictByTypeAndValue("25", listBianWRY[i].bianwaiuse_xw2);
                        if (xwDict != null)
                            excelGongwy.GONGWY_XW2 = xwDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_sfzg != null && listBianWRY[i].bianwaiuse_sfzg != string.Empty)
                    {
                        Model.DICT_CODE_LIB sfzgDict = Global.GetDictByTypeAndValue("25704", listBianWRY[i].bianwaiuse_sfzg);
                        if (sfzgDict != null)
                            excelGongwy.GONGWY_SFZG = sfzgDict.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_post != null && listBianWRY[i].bianwaiuse_post != string.Empty)
                    {
                        Model.DICT_CODE_LIB postDict = Global.listDictCodeLib.Find(match =>
                            (match.CODE_TYPE_NO == "2201" || match.CODE_TYPE_NO == "2202" || match.CODE_TYPE_NO == "2203") && match.CODE_VALUE == listBianWRY[i].bianwaiuse_post);
                        if (postDict != null)
                        {
                            excelGongwy.GONGWY_POST = postDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rubiandjsj.HasValue && listBianWRY[i].bianwaiuse_rubiandjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RUBIANDJSJ = listBianWRY[i].bianwaiuse_rubiandjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjly != null && listBianWRY[i].bianwaiuse_zjly != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJLY = listBianWRY[i].bianwaiuse_zjly;
                    }

                    // Only "1" gives "是". A null, empty or any other value gives "否".
                    if (!string.IsNullOrEmpty(listBianWRY[i].bianwaiuse_ispy))
                    {
                        if (listBianWRY[i].bianwaiuse_ispy == "1")
                        {
                            excelGongwy.GONGWY_ISPY = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISPY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISPY = "否";
                    }

                    if (!string.IsNullOrEmpty(listBianWRY[i].bianwaiuse_gw))
                    {
                        // Kind 10 of the mapping names the GW value. There is no jgsy_type check
                        // on this lookup.
                        Model.DICT_BZZSMAPPING dictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 10 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_gw);
                        if (dictMapping != null)
                        {
                            excelGongwy.GONGWY_GW = dictMapping.DBZ_DICTNAME;
                        }
                    }
                    //新加年度考核情况
                    GWY_TAAService taaBLL = new GWY_TAAService();
                    // DateTime.Now is read afresh for every record. An export running across the
                    // turn of the year can therefore ask some records for one year and later
                    // records for the next.
                    tempGWY_TAA = taaBLL.GetModel(listBianWRY[i].bianwaiuse_id, (DateTime.Now.Year - 1).ToString());
                    if (tempGWY_TAA != null && !string.IsNullOrEmpty(tempGWY_TAA.GT_RATING))
                    {
                        // The rating list depends on the ISGWY flag assigned earlier in the loop:
                        // "是" uses listNDKH, anything else uses listFCG_NDKH. Keep the flag step
                        // above this block.
                        if (!string.IsNullOrEmpty(excelGongwy.GONGWY_ISGWY) && excelGongwy.GONGWY_ISGWY.Equals("是"))
                        {
                            excelGongwy.GONGWY_QNQK = Global.listNDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                        }
                        else
                        {
                            excelGongwy.GONGWY_QNQK = Global.listFCG_NDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_bz != null && listBianWRY[i].bianwaiuse_bz != string.Empty)
                    {
                        excelGongwy.GONGWY_BZ = listBianWRY[i].bianwaiuse_bz;
                    }
                    // One row is added per input record, keeping the output index equal to the
                    // input index.
                    listExcelGongwy.Add(excelGongwy);
                }
            }
            // Returns one row per BIANWAIUSE record, in input order, with the BZJFXS, ISPY and GW
            // fields that ExportSYDWBWRYExcel writes.
            return listExcelGongwy;
        }

        /// <summary>
        /// 编外聘用人员转化为ExcelGongwy类型,用于主管部门
        /// </summary>
        /// <param name="listBianWRY"></param>
        /// <returns></returns>
        public List<Mimeza.OrgCertificate.Model.ExcelGongwy> GetExcelZGBMBWPYList(List<BIANWAIUSE> listBianWRY)
        {
            // Department logic for BIANWAIUSE records. It uses cached Global lists for XB, MZ,
            // ZZMM, ZJYY, XL and XW, and RYSF type "19951". BZLB comes from the kind 1 mapping
            // with no jgsy_type check, and the rating always comes from listNDKH. It mirrors
            // GetExcelZGBMBWRYList field for field as a separate copy.
            List<Model.ExcelGongwy> listExcelGongwy = new List<Model.ExcelGongwy>();
            Model.GWY_TAA tempGWY_TAA;
            string szjgJGSYTYPE = string.Empty;
            // An empty input gives an empty result. The list itself must not be null.
            int len = listBianWRY.Count;
            Model.JGSYTree jgsyTree;
            if (len > 0)
            {
                for (int i = 0; i < len; ++i)
                {
                    Model.ExcelGongwy excelGongwy = new Model.ExcelGongwy();
                    szjgJGSYTYPE = string.Empty;
                    // bianwaiuse_id serves as both the row ID and the key of the appraisal lookup
                    // at the end of the loop.
                    excelGongwy.GONGWY_ID = listBianWRY[i].bianwaiuse_id;
                    if (listBianWRY[i].jgsy_code != null && listBianWRY[i].jgsy_code != string.Empty)
                    {
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].jgsy_code);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.JGSY_NAME = jgsyTree.JGSY_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_name != null && listBianWRY[i].bianwaiuse_name != string.Empty)
                    {
                        excelGongwy.GONGWY_NAME = listBianWRY[i].bianwaiuse_name;
                    }
                    if (listBianWRY[i].bianwaiuse_former != null && listBianWRY[i].bianwaiuse_former != string.Empty)
                    {
                        excelGongwy.GONGWY_FORMER = listBianWRY[i].bianwaiuse_former;
                    }
                    if (listBianWRY[i].bianwaiuse_xb != null && listBianWRY[i].bianwaiuse_xb != string.Empty)
                    {
                        // Only CODE_VALUE is compared, so the entries Global placed in listXB
                        // decide the match, and the first equal value wins.
                        Model.DICT_CODE_LIB xbDict = Global.listXB.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_xb);
                        if (xbDict != null)
                        {
                            excelGongwy.GONGWY_XB = xbDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_mz != null && listBianWRY[i].bianwaiuse_mz != string.Empty)
                    {
                        Model.DICT_CODE_LIB mzDict = Global.listMZ.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_mz);
                        if (mzDict != null)
                        {
                            excelGongwy.GONGWY_MZ = mzDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_jiguan != null && listBianWRY[i].bianwaiuse_jiguan != string.Empty)
                    {
                        excelGongwy.GONGWY_JIGUAN = listBianWRY[i].bianwaiuse_jiguan;
                    }
                    if (listBianWRY[i].bianwaiuse_csny.HasValue && listBianWRY[i].bianwaiuse_csny.ToString() != string.Empty)
                    {
                        // Dates are written as text in the current culture's short date format.
                        excelGongwy.GONGWY_CSNY = listBianWRY[i].bianwaiuse_csny.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_sfzh != null && listBianWRY[i].bianwaiuse_sfzh != string.Empty)
                    {
                        excelGongwy.GONGWY_SFZH = listBianWRY[i].bianwaiuse_sfzh;
                    }
                    if (listBianWRY[i].bianwaiuse_zhzmm != null && listBianWRY[i].bianwaiuse_zhzmm != string.Empty)
                    {
                        // listZZMM names ZHZMM, as in the BIANWRY department conversion.
                        Model.DICT_CODE_LIB zhzmmDict = Global.listZZMM.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_zhzmm);
                        if (zhzmmDict != null)
                        {
                            excelGongwy.GONGWY_ZHZMM = zhzmmDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rdsj.HasValue && listBianWRY[i].bianwaiuse_rdsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RDSJ = listBianWRY[i].bianwaiuse_rdsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_cjgzsj.HasValue && listBianWRY[i].bianwaiuse_cjgzsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_CJGZSJ = listBianWRY[i].bianwaiuse_cjgzsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjsj.HasValue && listBianWRY[i].bianwaiuse_zjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJSJ = listBianWRY[i].bianwaiuse_zjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjyy != null && listBianWRY[i].bianwaiuse_zjyy != string.Empty)
                    {
                        Model.DICT_CODE_LIB zjyyDict = Global.listZJYY.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_zjyy);
                        if (zjyyDict != null)
                        {
                            excelGongwy.GONGWY_ZJYY = zjyyDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rybh != null && listBianWRY[i].bianwaiuse_rybh != string.Empty)
                    {
                        excelGongwy.GONGWY_RYBH = listBianWRY[i].bianwaiuse_rybh;
                    }
                    if (listBianWRY[i].bianwaiuse_rbwh != null && listBianWRY[i].bianwaiuse_rbwh != string.Empty)
                    {
                        excelGongwy.GONGWY_RBWH = listBianWRY[i].bianwaiuse_rbwh;
                    }
                    if (listBianWRY[i].bianwaiuse_szjg != null && listBianWRY[i].bianwaiuse_szjg != string.Empty)
                    {
                        // Both tree lookups in this loop use GetJGSYTreeByJgsyCode, with jgsy_code
                        // for the unit and bianwaiuse_szjg for the organisation. Only the second
                        // one sets the mapping type.
                        jgsyTree = Global.GetJGSYTreeByJgsyCode(listBianWRY[i].bianwaiuse_szjg);
                        if (jgsyTree != null && jgsyTree.JGSY_NAME != null)
                        {
                            excelGongwy.GONGWY_SZJG = jgsyTree.JGSY_NAME;
                            szjgJGSYTYPE = jgsyTree.JGSY_TYPE;
                            // Same folding of organisation types into mapping codes. It must run
                            // before the mapping lookups for BZLB, RYFL, ZSJB and ZSJB2.
                            if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBM) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZH))
                            {
                                // Example: type Constant.JGLX_ZGBM gives "01", and the BZLB, RYFL,
                                // ZSJB and ZSJB2 lookups then all search mapping rows under "01".
                                szjgJGSYTYPE = "01";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_ZGBMNSJG) || szjgJGSYTYPE.Equals(Constant.JGLX_XSJGNSJG)
                                || szjgJGSYTYPE.Equals(Constant.JGLX_JXZHNSJG))
                            {
                                szjgJGSYTYPE = "02";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.JGLX_SYDW))
                            {
                                szjgJGSYTYPE = "05";
                            }
                            else if (szjgJGSYTYPE.Equals(Constant.DBZ_JGTYPE_SYDWNSJG))
                            {
                                szjgJGSYTYPE = "06";
                            }
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rysf != null && listBianWRY[i].bianwaiuse_rysf != string.Empty)
                    {
                        // RYSF uses type "19951" here, as in the other department conversion.
                        Model.DICT_CODE_LIB rysfDict = Global.GetDictByTypeAndValue("19951", listBianWRY[i].bianwaiuse_rysf);
                        if (rysfDict != null)
                        {
                            excelGongwy.GONGWY_RYSF = rysfDict.CODE_CHIN_NAME;
                        }
                    }

                    // BZLB belongs to the department template. The institution conversions fill
                    // BZJFXS in the same column instead.
                    if (listBianWRY[i].bianwaiuse_bzlb != null && listBianWRY[i].bianwaiuse_bzlb != string.Empty
                        && listBianWRY[i].bianwaiuse_bzlb != null)
                    {
                        // The first kind 1 row under the folded type with the stored BZLB value
                        // supplies the name. Later rows with the same keys are never consulted.
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 1 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_bzlb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_BZLB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_isgwy != null && listBianWRY[i].bianwaiuse_isgwy != string.Empty)
                    {
                        if (listBianWRY[i].bianwaiuse_isgwy == "1")
                        {
                            excelGongwy.GONGWY_ISGWY = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISGWY = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGWY = "否";
                    }

                    // RYFL, ZSJB and ZSJB2 need a non-null jgsy_type here, while BZLB above did
                    // not.
                    if (listBianWRY[i].bianwaiuse_ryfl != null && listBianWRY[i].bianwaiuse_ryfl != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 2 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_ryfl);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_RYFL = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwaiuse_zsjb != null && listBianWRY[i].bianwaiuse_zsjb != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_zsjb);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }

                    if (listBianWRY[i].bianwaiuse_zsjb2 != null && listBianWRY[i].bianwaiuse_zsjb2 != string.Empty && listBianWRY[i].jgsy_type != null)
                    {
                        Model.DICT_BZZSMAPPING dbzDictMapping = Global.listDictBzzsmapping.Find(match =>
                            match.DBZ_JGTYPE == szjgJGSYTYPE && match.DBZ_DICTTYPE == 3 && match.DBZ_DICTVALUE == listBianWRY[i].bianwaiuse_zsjb2);
                        if (dbzDictMapping != null)
                        {
                            excelGongwy.GONGWY_ZSJB2 = dbzDictMapping.DBZ_DICTNAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_xzzw != null && listBianWRY[i].bianwaiuse_xzzw != string.Empty)
                    {
                        excelGongwy.GONGWY_XZZW = listBianWRY[i].bianwaiuse_xzzw;
                    }
                    if (listBianWRY[i].bianwaiuse_isgp != null && listBianWRY[i].bianwaiuse_isgp != string.Empty)
                    {
                        if (listBianWRY[i].bianwaiuse_isgp == "1")
                        {
                            excelGongwy.GONGWY_ISGP = "是";
                        }
                        else
                        {
                            excelGongwy.GONGWY_ISGP = "否";
                        }
                    }
                    else
                    {
                        excelGongwy.GONGWY_ISGP = "否";
                    }
                    if (listBianWRY[i].bianwaiuse_renxianzhisj.HasValue && listBianWRY[i].bianwaiuse_renxianzhisj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RENXIANZHISJ = listBianWRY[i].bianwaiuse_renxianzhisj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zw != null && listBianWRY[i].bianwaiuse_zw != string.Empty)
                    {
                        // The display name comes from the tree node, as in every conversion. An
                        // unknown ZW value leaves column 26 untouched.
                        Model.DICTTREE_LIB dictTreeLib = Global.GetDicttree_LibByDICTT_VALUE(listBianWRY[i].bianwaiuse_zw);
                        if (dictTreeLib != null)
                        {
                            excelGongwy.GONGWY_ZW = dictTreeLib.DICTT_DISPLAYNAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_ylbx != null && listBianWRY[i].bianwaiuse_ylbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YLBX = listBianWRY[i].bianwaiuse_ylbx;
                    }
                    if (listBianWRY[i].bianwaiuse_yilbx != null && listBianWRY[i].bianwaiuse_yilbx != string.Empty)
                    {
                        excelGongwy.GONGWY_YILBX = listBianWRY[i].bianwaiuse_yilbx;
                    }
                    if (listBianWRY[i].bianwaiuse_shengybx != null && listBianWRY[i].bianwaiuse_shengybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SHENGYBX = listBianWRY[i].bianwaiuse_shengybx;
                    }
                    if (listBianWRY[i].bianwaiuse_sybx != null && listBianWRY[i].bianwaiuse_sybx != string.Empty)
                    {
                        excelGongwy.GONGWY_SYBX = listBianWRY[i].bianwaiuse_sybx;
                    }
                    if (listBianWRY[i].bianwaiuse_gsbx != null && listBianWRY[i].bianwaiuse_gsbx != string.Empty)
                    {
                        excelGongwy.GONGWY_GSBX = listBianWRY[i].bianwaiuse_gsbx;
                    }
                    if (listBianWRY[i].bianwaiuse_xl != null && listBianWRY[i].bianwaiuse_xl != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.listXL.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_xl);
                        if (xlDict != null)
                        {
                            excelGongwy.GONGWY_XL = xlDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_zhuanye != null && listBianWRY[i].bianwaiuse_zhuanye != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE = listBianWRY[i].bianwaiuse_zhuanye;
                    }
                    if (listBianWRY[i].bianwaiuse_bysj.HasValue && listBianWRY[i].bianwaiuse_bysj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ = listBianWRY[i].bianwaiuse_bysj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_xw != null && listBianWRY[i].bianwaiuse_xw != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.listXW.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_xw);
                        if (xwDict != null)
                        {
                            excelGongwy.GONGWY_XW = xwDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_xl2 != null && listBianWRY[i].bianwaiuse_xl2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xlDict = Global.listXL.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_xl2);
                        if (xlDict != null)
                        {
                            excelGongwy.GONGWY_XL2 = xlDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_zhuanye2 != null && listBianWRY[i].bianwaiuse_zhuanye2 != string.Empty)
                    {
                        excelGongwy.GONGWY_ZHUANYE2 = listBianWRY[i].bianwaiuse_zhuanye2;
                    }
                    if (listBianWRY[i].bianwaiuse_bysj2.HasValue && listBianWRY[i].bianwaiuse_bysj2.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_BYSJ2 = listBianWRY[i].bianwaiuse_bysj2.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_xw2 != null && listBianWRY[i].bianwaiuse_xw2 != string.Empty)
                    {
                        Model.DICT_CODE_LIB xwDict = Global.listXW.Find(o => o.CODE_VALUE == listBianWRY[i].bianwaiuse_xw2);
                        if (xwDict != null)
                        {
                            excelGongwy.GONGWY_XW2 = xwDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_sfzg != null && listBianWRY[i].bianwaiuse_sfzg != string.Empty)
                    {
                        Model.DICT_CODE_LIB sfzgDict = Global.GetDictByTypeAndValue("25704", listBianWRY[i].bianwaiuse_sfzg);
                        if (sfzgDict != null)
                        {
                            excelGongwy.GONGWY_SFZG = sfzgDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_post != null && listBianWRY[i].bianwaiuse_post != string.Empty)
                    {
                        // The post lookup spans three code types; on a duplicate value, the first
                        // row in list order wins.
                        Model.DICT_CODE_LIB postDict = Global.listDictCodeLib.Find(match =>
                            (match.CODE_TYPE_NO == "2201" || match.CODE_TYPE_NO == "2202" || match.CODE_TYPE_NO == "2203") && match.CODE_VALUE == listBianWRY[i].bianwaiuse_post);
                        if (postDict != null)
                        {
                            excelGongwy.GONGWY_POST = postDict.CODE_CHIN_NAME;
                        }
                    }
                    if (listBianWRY[i].bianwaiuse_rubiandjsj.HasValue && listBianWRY[i].bianwaiuse_rubiandjsj.ToString() != string.Empty)
                    {
                        excelGongwy.GONGWY_RUBIANDJSJ = listBianWRY[i].bianwaiuse_rubiandjsj.Value.ToShortDateString();
                    }
                    if (listBianWRY[i].bianwaiuse_zjly != null && listBianWRY[i].bianwaiuse_zjly != string.Empty)
                    {
                        excelGongwy.GONGWY_ZJLY = listBianWRY[i].bianwaiuse_zjly;
                    }
                    //新加年度考核情况
                    GWY_TAAService taaBLL = new GWY_TAAService();
                    // A new GWY_TAAService is created and GetModel is called once per record, so
                    // the number of appraisal reads equals the number of people exported.
                    tempGWY_TAA = taaBLL.GetModel(listBianWRY[i].bianwaiuse_id, (DateTime.Now.Year - 1).ToString());
                    if (tempGWY_TAA != null && !string.IsNullOrEmpty(tempGWY_TAA.GT_RATING))
                    {
                        // In this department conversion the rating is always named from listNDKH,
                        // without regard to the ISGWY flag.
                        excelGongwy.GONGWY_QNQK = Global.listNDKH.Find(o => o.CODE_VALUE == tempGWY_TAA.GT_RATING)?.CODE_CHIN_NAME;
                    }
                    if (listBianWRY[i].bianwaiuse_bz != null && listBianWRY[i].bianwaiuse_bz != string.Empty)
                    {
                        excelGongwy.GONGWY_BZ = listBianWRY[i].bianwaiuse_bz;
                    }
                    // One row is added per input record, keeping the output index equal to the
                    // input index.
                    listExcelGongwy.Add(excelGongwy);
                }
            }
            // Returns department rows in input order, carrying BZLB in place of BZJFXS.
            return listExcelGongwy;
        }

        /// <summary>
        /// 将ExcelGongwyList导入到Excel,用于主管部门编外人员
        /// </summary>
        /// <param name="listExcelZGBMGongwy"></param>
        /// <param name="excelEdit"></param>
        public void ExportZGBMBWRYExcel(List<Model.ExcelGongwy> listExcelZGBMGongwy, ExcelEdit excelEdit, object obj)
        {
            // Each record goes to row i + 3: the first person lands on row 3, the second on row 4.
            // Rows 1 and 2 are left as they are in the template. Columns 1 to 44 follow the
            // department template's order.
            int len = listExcelZGBMGongwy.Count;
            // Each non-null field costs one SetCellValue call, so a person needs up to 44 calls.
            // The progress callback fires once per person, after that person's cells. An exception
            // from SetCellValue stops the loop, and the last progress report then names the last
            // person completed. The cast of obj runs after the first person's cells, so a wrong
            // obj type throws only once that row is in the sheet. A null list throws at Count.
            if (len > 0)
            {
                // Rows follow list order: i = 0 is row 3, and with 10 people the last row written
                // is 12. The first progress report carries 1.
                for (int i = 0; i < len; ++i)
                {
                    // A null field leaves the template cell untouched. A field holding an empty
                    // string is written.
                    if (listExcelZGBMGongwy[i].JGSY_NAME != null)
                    {
                        // The first argument is the same for every cell in both exports, so all
                        // rows go to one place in the workbook.
                        excelEdit.SetCellValue(1, i + 3, 1, listExcelZGBMGongwy[i].JGSY_NAME);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_NAME != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 2, listExcelZGBMGongwy[i].GONGWY_NAME);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_FORMER != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 3, listExcelZGBMGongwy[i].GONGWY_FORMER);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XB != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 4, listExcelZGBMGongwy[i].GONGWY_XB);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_MZ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 5, listExcelZGBMGongwy[i].GONGWY_MZ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_JIGUAN != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 6, listExcelZGBMGongwy[i].GONGWY_JIGUAN);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_CSNY != null)
                    {
                        // Dates arrive already formatted as text by the conversion. This export
                        // writes the string as it is, without parsing.
                        excelEdit.SetCellValue(1, i + 3, 7, listExcelZGBMGongwy[i].GONGWY_CSNY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SFZH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 8, listExcelZGBMGongwy[i].GONGWY_SFZH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHZMM != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 9, listExcelZGBMGongwy[i].GONGWY_ZHZMM);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RDSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 10, listExcelZGBMGongwy[i].GONGWY_RDSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_CJGZSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 11, listExcelZGBMGongwy[i].GONGWY_CJGZSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 12, listExcelZGBMGongwy[i].GONGWY_ZJSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJYY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 13, listExcelZGBMGongwy[i].GONGWY_ZJYY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYBH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 14, listExcelZGBMGongwy[i].GONGWY_RYBH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RBWH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 15, listExcelZGBMGongwy[i].GONGWY_RBWH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SZJG != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 16, listExcelZGBMGongwy[i].GONGWY_SZJG);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYSF != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 17, listExcelZGBMGongwy[i].GONGWY_RYSF);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BZLB != null)
                    {
                        // Column 18 takes BZLB here. Rows from an institution conversion never set
                        // BZLB, so passing them to this export leaves column 18 untouched for
                        // every person.
                        excelEdit.SetCellValue(1, i + 3, 18, listExcelZGBMGongwy[i].GONGWY_BZLB);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ISGWY != null)
                    {
                        // ISGWY (column 19) and ISGP (column 24) are never null in rows from the
                        // conversions, so these two cells are written for every person.
                        excelEdit.SetCellValue(1, i + 3, 19, listExcelZGBMGongwy[i].GONGWY_ISGWY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYFL != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 20, listExcelZGBMGongwy[i].GONGWY_RYFL);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZSJB != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 21, listExcelZGBMGongwy[i].GONGWY_ZSJB);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZSJB2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 22, listExcelZGBMGongwy[i].GONGWY_ZSJB2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XZZW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 23, listExcelZGBMGongwy[i].GONGWY_XZZW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ISGP != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 24, listExcelZGBMGongwy[i].GONGWY_ISGP);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RENXIANZHISJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 25, listExcelZGBMGongwy[i].GONGWY_RENXIANZHISJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 26, listExcelZGBMGongwy[i].GONGWY_ZW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_YLBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 27, listExcelZGBMGongwy[i].GONGWY_YLBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_YILBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 28, listExcelZGBMGongwy[i].GONGWY_YILBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SHENGYBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 29, listExcelZGBMGongwy[i].GONGWY_SHENGYBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SYBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 30, listExcelZGBMGongwy[i].GONGWY_SYBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_GSBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 31, listExcelZGBMGongwy[i].GONGWY_GSBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XL != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 32, listExcelZGBMGongwy[i].GONGWY_XL);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHUANYE != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 33, listExcelZGBMGongwy[i].GONGWY_ZHUANYE);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BYSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 34, listExcelZGBMGongwy[i].GONGWY_BYSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 35, listExcelZGBMGongwy[i].GONGWY_XW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XL2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 36, listExcelZGBMGongwy[i].GONGWY_XL2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHUANYE2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 37, listExcelZGBMGongwy[i].GONGWY_ZHUANYE2);
                    }
                    // Columns 38 and 39 take XW2 before BYSJ2, the reverse of the order in which
                    // the conversion fills them. The template sets the column order, not the
                    // model.
                    if (listExcelZGBMGongwy[i].GONGWY_XW2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 38, listExcelZGBMGongwy[i].GONGWY_XW2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BYSJ2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 39, listExcelZGBMGongwy[i].GONGWY_BYSJ2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SFZG != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 40, listExcelZGBMGongwy[i].GONGWY_SFZG);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_POST != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 41, listExcelZGBMGongwy[i].GONGWY_POST);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RUBIANDJSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 42, listExcelZGBMGongwy[i].GONGWY_RUBIANDJSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJLY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 43, listExcelZGBMGongwy[i].GONGWY_ZJLY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BZ != null)
                    {
                        // BZ closes the department row in column 44, the column the institution
                        // export uses for ISPY.
                        excelEdit.SetCellValue(1, i + 3, 44, listExcelZGBMGongwy[i].GONGWY_BZ);
                    }

                    // obj is the ctrlBIANWAIBase that runs the export; it shows the progress.
                    ((OrgCertificate.DataManage.ctrlBIANWAIBase)obj).BackSetProgress("第" + (i + 1) + "个人员导出成功", i + 1);
                }
            }
        }

        /// <summary>
        /// 将SYDWExcelGongwyList导入到Excel,用于事业单位编外人员
        /// </summary>
        /// <param name="listExcelZGBMGongwy"></param>
        /// <param name="excelEdit"></param>
        public void ExportSYDWBWRYExcel(List<Model.ExcelGongwy> listExcelZGBMGongwy, ExcelEdit excelEdit, object obj)
        {
            // Rows start at 3, like the department export. This template has 46 columns: column 18
            // is BZJFXS, 44 ISPY, 45 GW and 46 BZ. The department sheet puts BZ in column 44.
            int len = listExcelZGBMGongwy.Count;
            // Same row and progress scheme as the department export. With an empty list, neither
            // SetCellValue nor the progress callback is called. Up to 46 SetCellValue calls are
            // made per person.
            if (len > 0)
            {
                // Example: for i = 4 the person lands on row 7 and the progress report carries 5.
                for (int i = 0; i < len; ++i)
                {
                    if (listExcelZGBMGongwy[i].JGSY_NAME != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 1, listExcelZGBMGongwy[i].JGSY_NAME);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_NAME != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 2, listExcelZGBMGongwy[i].GONGWY_NAME);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_FORMER != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 3, listExcelZGBMGongwy[i].GONGWY_FORMER);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XB != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 4, listExcelZGBMGongwy[i].GONGWY_XB);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_MZ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 5, listExcelZGBMGongwy[i].GONGWY_MZ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_JIGUAN != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 6, listExcelZGBMGongwy[i].GONGWY_JIGUAN);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_CSNY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 7, listExcelZGBMGongwy[i].GONGWY_CSNY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SFZH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 8, listExcelZGBMGongwy[i].GONGWY_SFZH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHZMM != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 9, listExcelZGBMGongwy[i].GONGWY_ZHZMM);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RDSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 10, listExcelZGBMGongwy[i].GONGWY_RDSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_CJGZSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 11, listExcelZGBMGongwy[i].GONGWY_CJGZSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 12, listExcelZGBMGongwy[i].GONGWY_ZJSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJYY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 13, listExcelZGBMGongwy[i].GONGWY_ZJYY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYBH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 14, listExcelZGBMGongwy[i].GONGWY_RYBH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RBWH != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 15, listExcelZGBMGongwy[i].GONGWY_RBWH);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SZJG != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 16, listExcelZGBMGongwy[i].GONGWY_SZJG);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYSF != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 17, listExcelZGBMGongwy[i].GONGWY_RYSF);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BZJFXS != null)
                    {
                        // BZJFXS is set only by the institution conversions. Department rows leave
                        // this cell untouched.
                        excelEdit.SetCellValue(1, i + 3, 18, listExcelZGBMGongwy[i].GONGWY_BZJFXS);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ISGWY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 19, listExcelZGBMGongwy[i].GONGWY_ISGWY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RYFL != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 20, listExcelZGBMGongwy[i].GONGWY_RYFL);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZSJB != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 21, listExcelZGBMGongwy[i].GONGWY_ZSJB);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZSJB2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 22, listExcelZGBMGongwy[i].GONGWY_ZSJB2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XZZW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 23, listExcelZGBMGongwy[i].GONGWY_XZZW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ISGP != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 24, listExcelZGBMGongwy[i].GONGWY_ISGP);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RENXIANZHISJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 25, listExcelZGBMGongwy[i].GONGWY_RENXIANZHISJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 26, listExcelZGBMGongwy[i].GONGWY_ZW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_YLBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 27, listExcelZGBMGongwy[i].GONGWY_YLBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_YILBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 28, listExcelZGBMGongwy[i].GONGWY_YILBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SHENGYBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 29, listExcelZGBMGongwy[i].GONGWY_SHENGYBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SYBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 30, listExcelZGBMGongwy[i].GONGWY_SYBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_GSBX != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 31, listExcelZGBMGongwy[i].GONGWY_GSBX);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XL != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 32, listExcelZGBMGongwy[i].GONGWY_XL);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHUANYE != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 33, listExcelZGBMGongwy[i].GONGWY_ZHUANYE);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BYSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 34, listExcelZGBMGongwy[i].GONGWY_BYSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XW != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 35, listExcelZGBMGongwy[i].GONGWY_XW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_XL2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 36, listExcelZGBMGongwy[i].GONGWY_XL2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZHUANYE2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 37, listExcelZGBMGongwy[i].GONGWY_ZHUANYE2);
                    }
                    // XW2 comes before BYSJ2 here too, to match the template column order.
                    if (listExcelZGBMGongwy[i].GONGWY_XW2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 38, listExcelZGBMGongwy[i].GONGWY_XW2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BYSJ2 != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 39, listExcelZGBMGongwy[i].GONGWY_BYSJ2);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_SFZG != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 40, listExcelZGBMGongwy[i].GONGWY_SFZG);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_POST != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 41, listExcelZGBMGongwy[i].GONGWY_POST);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_RUBIANDJSJ != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 42, listExcelZGBMGongwy[i].GONGWY_RUBIANDJSJ);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ZJLY != null)
                    {
                        excelEdit.SetCellValue(1, i + 3, 43, listExcelZGBMGongwy[i].GONGWY_ZJLY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_ISPY != null)
                    {
                        // ISPY is always "是" or "否" in rows from the institution conversions, so
                        // column 44 is written for every such person. Department rows never set
                        // it.
                        excelEdit.SetCellValue(1, i + 3, 44, listExcelZGBMGongwy[i].GONGWY_ISPY);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_GW != null)
                    {
                        // GW is written only when a kind 10 mapping was found during conversion.
                        // Otherwise column 45 keeps the template's content.
                        excelEdit.SetCellValue(1, i + 3, 45, listExcelZGBMGongwy[i].GONGWY_GW);
                    }
                    if (listExcelZGBMGongwy[i].GONGWY_BZ != null)
                    {
                        // BZ moves to column 46 in this layout, two columns to the right of its
                        // department position.
                        excelEdit.SetCellValue(1, i + 3, 46, listExcelZGBMGongwy[i].GONGWY_BZ);
                    }

                    // The progress goes to obj as in the department export. Reported counts are
                    // 1-based, so the third person reports 3.
                    ((OrgCertificate.DataManage.ctrlBIANWAIBase)obj).BackSetProgress("第" + (i + 1) + "个人员导出成功", i + 1);
                }
            }
        }
    }
}
