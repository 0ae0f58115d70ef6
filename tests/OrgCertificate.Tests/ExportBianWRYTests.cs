/*
 * Drives the staff export end to end. Database seeds units, users, dictionaries and three people.
 * Session logs a user in and runs the loading window, and Open selects a module in the main
 * window's navigation tree. Export clicks 导出, answers the save dialog from a timer, then reads the
 * written sheet back with NPOI. The first two tests check which people each user's module lists
 * and what text lands in given cells; the third calls the conversion methods of ExportBianWRY
 * directly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OrgCertificate.DataManage;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 实有人员 > 编外人员 / 编外使用 (ctrlBIANWAIRY / ctrlBIANWAIUSE) and their export through ExportBianWRY.
    /// </summary>
    public class ExportBianWRYTests
    {
        /// <summary>
        /// Codes of the three units, spliced into SQL text throughout Database.
        /// </summary>
        private const string ZGBM = "130100000001", SYDW = "130100000002", SYDWNS = "130100000003";
        private static readonly DateTime Csny = new DateTime(1980, 5, 6);
        /// <summary>
        /// Appraisal rows are written for the year before the current one.
        /// </summary>
        private static readonly string LastYear = (DateTime.Now.Year - 1).ToString();

        /// <summary>A 主管部门 (04) with a 事业单位 (12) and its 内设机构 (13); users admin (04) and jkzx (12); dictionaries;
        /// 编外人员 张三 (every field) and 李四 (unknown sex code, no dates) of the 主管部门; 编外使用 王五 of the 事业单位.</summary>
        private static void Database()
        {
            string folder = TestDatabase.Create();
            // Tests build file paths as Ukeypf followed by a colon, so exported files land in a
            // folder named X: inside the test folder.
            Global.Ukeypf = folder + "/X";
            // Each string closes and reopens the quotes of the VALUES list, giving code, parent
            // code, name and type. The 事业单位's parent is the 主管部门, and the 内设机构's parent is the
            // 事业单位.
            foreach (string unit in new[] { ZGBM + "','','石家庄市卫生局','04", SYDW + "','" + ZGBM + "','石家庄市疾控中心','12", SYDWNS + "','" + SYDW + "','疾控中心办公室','13" })
                TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('" + unit + "')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','" + ZGBM + "')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('2','jkzx','123','" + SYDW + "')");
            // Each entry gives code type, code value and Chinese name. No entry exists for sex
            // code 9, which 李四 uses.
            string[] codes = { "GB2261.1','1','男", "GB3304','01','汉族", "GB4762','01','中共党员", "ZJYY','1','公开招聘", "GB4658','21','大学本科", "GB6864','2','学士",
                "NDKH','1','优秀", "FCG_NDKH','1','优秀（非参公）", "32','1','男", "13','01','汉族", "16','01','中共党员", "28079','1','公开招聘", "24','21','大学本科",
                "25','2','学士", "19951','1','编外聘用", "19952','1','劳务派遣", "25704','1','在岗", "2202','001','管理岗位" };
            foreach (string code in codes)
                TestDatabase.Exec("insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('" + code + "')");
            // Each entry gives unit type, dictionary type (unquoted, as a number), value and name.
            string[] mappings = { "01',1,'1','行政编制", "01',2,'1','机关工作人员", "01',3,'1','科员", "05',1,'1','财政补助", "05',2,'1','专业技术人员", "05',10,'1','专业技术岗位", "06',2,'1','内设机构人员" };
            foreach (string mapping in mappings)
                TestDatabase.Exec("insert into DICT_BZZSMAPPING (DBZ_JGTYPE,DBZ_DICTTYPE,DBZ_DICTVALUE,DBZ_DICTNAME) values ('" + mapping + "')");
            TestDatabase.Exec("insert into DICTTREE_LIB (DICTT_VALUE,DICTT_DISPLAYNAME) values ('0101','办公室主任')");
            TestDatabase.Exec("insert into BIANWRY (bianwry_id,jgsy_code,jgsy_type,bianwry_name,bianwry_xb,bianwry_mz,bianwry_csny,bianwry_zhzmm,bianwry_zjyy,bianwry_szjg,bianwry_rysf,bianwry_bzlb,bianwry_isgwy,bianwry_ryfl,bianwry_zsjb,bianwry_zw,bianwry_xl,bianwry_xw,bianwry_post,bianwry_bz) values "
                + "('bw1','" + ZGBM + "','04','张三','1','01',#1980-05-06#,'01','1','" + ZGBM + "','1','1','1','1','1','0101','21','2','001','备注一')");
            // 李四 gets only an id, unit, name and an unlisted sex code, so every other column stays
            // NULL.
            TestDatabase.Exec("insert into BIANWRY (bianwry_id,jgsy_code,bianwry_name,bianwry_xb) values ('bw2','" + ZGBM + "','李四','9')");
            TestDatabase.Exec("insert into BIANWAIUSE (bianwaiuse_id,jgsy_code,jgsy_type,bianwaiuse_name,bianwaiuse_xb,bianwaiuse_csny,bianwaiuse_szjg,bianwaiuse_rysf,bianwaiuse_bzjfxs,bianwaiuse_isgwy,bianwaiuse_ryfl,bianwaiuse_ispy,bianwaiuse_gw,bianwaiuse_bz) values "
                + "('bs1','" + SYDW + "','12','王五','1',#1980-05-06#,'" + SYDW + "','1','1','0','1','1','1','备注三')");
            foreach (string id in new[] { "bw1", "bw2", "bs1" })
                TestDatabase.Exec("insert into GWY_TAA (GONGWY_ID,GT_YEAR,GT_RATING) values ('" + id + "','" + LastYear + "','1')");
            // bw9 and bs9 are in neither staff table, and rating 7 has no NDKH or FCG_NDKH entry.
            // The conversion test uses them to get an unnamed rating.
            foreach (string id in new[] { "bw9", "bs9" })
                TestDatabase.Exec("insert into GWY_TAA (GONGWY_ID,GT_YEAR,GT_RATING) values ('" + id + "','" + LastYear + "','7')");
        }

        /// <summary>Starts a session as the program does: the user logged in as frmLogin does, units and dictionaries loaded by frmInitLoading.</summary>
        private static void Session(string user)
        {
            Global.JgsyTree = null;
            Global.User = new JG_SYDW_USERService().Login(user, "123");
            // The loading window must close with OK before any module is opened.
            Assert.Equal(DialogResult.OK, new frmInitLoading().ShowDialog());
        }

        /// <summary>Opens 实有人员 > text in frmMain; returns the window and the module shown.</summary>
        private static T Open<T>(string text, out frmMain main) where T : ctrlBIANWAIBase
        {
            // Reset clears the recorded messages, so Messages holds only what this module shows.
            // The second session of the empty-list test relies on this.
            Ui.Reset();
            main = new frmMain();
            main.Show();
            TreeView navigation = Ui.Find<TreeView>(main, "treeNavigation");
            navigation.SelectedNode = navigation.Nodes["实有人员"].Nodes[text];
            // The module is found by its control name and must be the only one of type T, or
            // Single throws.
            return main.Controls.Find("ctrlBIANWAIBase", true).OfType<T>().Single();
        }

        /// <summary>Clicks 导出, saves as path in the file dialog, waits for the closing message; returns the sheet.</summary>
        private static ISheet Export(Control module, string path)
        {
            // The save dialog is modal, and the click below does not return until it closes. The
            // dialog is therefore answered from a timer that ticks every 50 ms inside its message
            // loop.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm");
                if (dialog == null) return;
                // The timer is stopped before the name is filled in, so the dialog is answered
                // only once.
                timer.Stop();
                object owner = Ui.Field<object>(dialog, "owner");
                Ui.Field<ComboBox>(owner, "fileNameComboBox").Text = path;
                Ui.Field<Button>(owner, "openSaveButton").PerformClick();
            };
            timer.Start();
            Ui.Find<Button>(module, "btnExport").PerformClick();
            // The export reports completion by a message, and WaitFor polls until one is recorded.
            Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0));
            timer.Dispose();
            Assert.Equal(new[] { "导出完成" }, Ui.Messages);
            using (var stream = File.OpenRead(path))
                return new HSSFWorkbook(stream).GetSheetAt(0);
        }

        /// <summary>Text of the 1-based (row, column) cell; null when the cell was never written.</summary>
        private static string Cell(ISheet sheet, int row, int col)
        {
            // The 1-based arguments are shifted to NPOI's 0-based rows and cells. A missing row or
            // cell yields null. Because StringCellValue is used, every checked cell must hold
            // text.
            ICell cell = sheet.GetRow(row - 1)?.GetCell(col - 1);
            return cell == null ? null : cell.StringCellValue;
        }

        [Fact]
        public void Department_lists_its_staff_and_exports_them_with_names_for_codes()
        {
            Database();
            Session("admin");
            var control = Open<ctrlBIANWAIRY>("编外人员", out frmMain main);
            // admin sees both 编外人员 of the 主管部门.
            Assert.Equal(2, Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gridView_BW").RowCount);

            string path = Path.Combine(Global.Ukeypf + ":", "编外人员.xls");
            ISheet sheet = Export(control, path);

            // Row 2 holds the headers and row 3 the first person. Each pair maps a column to its
            // expected text, with codes replaced by dictionary names and isgwy 1 shown as 是.
            Assert.Equal("姓名", Cell(sheet, 2, 2));
            var expected = new Dictionary<int, string> { { 1, "石家庄市卫生局" }, { 2, "张三" }, { 4, "男" }, { 5, "汉族" }, { 7, Csny.ToShortDateString() }, { 9, "中共党员" },
                { 13, "公开招聘" }, { 16, "石家庄市卫生局" }, { 17, "编外聘用" }, { 18, "行政编制" }, { 19, "是" }, { 20, "机关工作人员" }, { 21, "科员" }, { 24, "否" },
                { 26, "办公室主任" }, { 32, "大学本科" }, { 35, "学士" }, { 41, "管理岗位" }, { 44, "备注一" } };
            foreach (var pair in expected)
                Assert.Equal(pair.Value, Cell(sheet, 3, pair.Key));
            // 李四: a sex code with no dictionary entry and no birth date leave their cells empty
            Assert.Equal("李四", Cell(sheet, 4, 2));
            Assert.Null(Cell(sheet, 4, 4));
            Assert.Null(Cell(sheet, 4, 7));
            Assert.Equal("否", Cell(sheet, 4, 19));
            // Row 5 is empty, so exactly two people were written.
            Assert.Null(Cell(sheet, 5, 2));
            // The progress bar ends at the number of people exported, and the info line names the
            // last count.
            Assert.Equal(2, Ui.Field<ProgressBar>(control, "proBarExport").Value);
            Assert.Equal("第2个人员导出成功", Ui.Field<TextBox>(control, "txtInfo").Text);
            main.Close();
        }

        [Fact]
        public void Empty_list_exports_nothing_and_institution_exports_its_hired_staff()
        {
            Database();
            Session("admin");
            var control = Open<ctrlBIANWAIUSE>("编外使用", out frmMain main);
            Ui.Find<Button>(control, "btnExport").PerformClick();
            // 王五 belongs to the 事业单位, so admin's list is empty and export stops with this single
            // message.
            Assert.Equal(new[] { "列表中不存在人员记录" }, Ui.Messages);
            main.Close();

            // jkzx is the 事业单位's user, so its list holds 王五.
            Session("jkzx");
            control = Open<ctrlBIANWAIUSE>("编外使用", out main);
            Assert.Equal(1, Ui.Field<DevExpress.XtraGrid.Views.Grid.GridView>(control, "gridView_BW").RowCount);
            ISheet sheet = Export(control, Path.Combine(Global.Ukeypf + ":", "编外使用.xls"));

            // In this export, column 18 is headed 编制经费形式 and filled from the funding-form code.
            Assert.Equal("编制经费形式", Cell(sheet, 2, 18));
            var expected = new Dictionary<int, string> { { 1, "石家庄市疾控中心" }, { 2, "王五" }, { 4, "男" }, { 7, Csny.ToShortDateString() }, { 16, "石家庄市疾控中心" },
                { 17, "劳务派遣" }, { 18, "财政补助" }, { 19, "否" }, { 20, "专业技术人员" }, { 44, "是" }, { 45, "专业技术岗位" }, { 46, "备注三" } };
            foreach (var pair in expected)
                Assert.Equal(pair.Value, Cell(sheet, 3, pair.Key));
            main.Close();
        }

        [Fact]
        public void Conversions_fold_the_unit_type_per_record_and_name_last_years_appraisal()
        {
            Database();
            Session("admin");
            var export = new ExportBianWRY();

            // 事业单位 编外人员: the first works in a 13 unit (mapping type 06), the second names no unit
            var sydw = export.GetExcelSYDWBWRYList(new List<BIANWRY> {
                new BIANWRY { bianwry_id = "bw1", jgsy_type = "12", bianwry_szjg = SYDWNS, bianwry_ryfl = "1", bianwry_isgwy = "1", bianwry_xb = "1", bianwry_csny = Csny },
                new BIANWRY { bianwry_id = "bw2", jgsy_type = "12", bianwry_ryfl = "1", bianwry_xb = "9" } });
            // Worked case: bw1, with type 1, resolves to 内设机构人员 through the 06 mapping. bw2 names
            // no unit, so its type 1 stays unnamed, and its unlisted sex code and missing birth
            // date also give null.
            Assert.Equal(new[] { "内设机构人员", null }, sydw.Select(o => o.GONGWY_RYFL));
            Assert.Equal(new[] { "男", null }, sydw.Select(o => o.GONGWY_XB));
            Assert.Equal(new[] { Csny.ToShortDateString(), null }, sydw.Select(o => o.GONGWY_CSNY));
            // Both have rating 1 for last year. bw1, with isgwy 1, takes its name from NDKH; bw2,
            // without it, takes its name from FCG_NDKH.
            Assert.Equal(new[] { "优秀", "优秀（非参公）" }, sydw.Select(o => o.GONGWY_QNQK));

            // 主管部门 编外使用: cached lists, and the rating always from listNDKH; a rating code not in the list has no name
            var zgbm = export.GetExcelZGBMBWPYList(new List<BIANWAIUSE> {
                new BIANWAIUSE { bianwaiuse_id = "bs1", bianwaiuse_szjg = ZGBM, bianwaiuse_bzlb = "1", bianwaiuse_xb = "1", bianwaiuse_isgwy = "0" },
                new BIANWAIUSE { bianwaiuse_id = "bs9", bianwaiuse_szjg = ZGBM } });
            // bzlb 1 becomes 行政编制 through the mapping entry whose value 1 carries that name.
            Assert.Equal("行政编制", zgbm[0].GONGWY_BZLB);
            Assert.Equal("男", zgbm[0].GONGWY_XB);
            Assert.Equal(new[] { "优秀", null }, zgbm.Select(o => o.GONGWY_QNQK));
            // The same missing name holds for the 主管部门's 编外人员 conversion.
            Assert.Null(export.GetExcelZGBMBWRYList(new List<BIANWRY> { new BIANWRY { bianwry_id = "bw9" } })[0].GONGWY_QNQK);
        }
    }
}
