/*
 * Drives the staff list (ctrlSYRY) the way a user reaches it through frmMain's navigation tree,
 * each test on a fresh database. Unit seeds a unit with one office, the user admin, a sex entry
 * and two DICT_BZZSMAPPING rows, then one t_ry_jbxx row per staff triple, and loads the session
 * globals. Open selects a tree node and returns the single list it shows, and Names reads the 姓名
 * column of that list. WhenShown and SaveAs must be armed before the click that opens a modal
 * dialog, because that click does not return until the dialog closes. The tests then check
 * category filtering, column visibility by unit type, search, the detail form, the Excel export,
 * its sys_log entry and the message boxes.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using OrgCertificate.BusinessDataMange;
using OrgCertificate.DataManage;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 实有人员 (ctrlSYRY) opened from frmMain's navigation: categories, 查询, a name's detail, 导出 with its log.
    /// </summary>
    public class SYRYTests
    {
        /// <summary>A unit of the given type, the user "admin" in it, its staff (name, ZBZT, STATES, xh) and the dictionaries; the session loaded.</summary>
        static void Unit(string type, params string[] staff)
        {
            // Each call gets a new database, and Ukeypf points into the same temporary folder.
            string folder = TestDatabase.Create();
            Global.Ukeypf = folder + "/X";
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('130100000001','','石家庄市疾控中心','" + type + "')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('130100000001-10001','130100000001','办公室','13')");
            TestDatabase.Exec("insert into JG_SYDW_USER (JS_USER_ID,JS_USER_NAME,JS_USER_PASSWORD,JGSY_CODE) values ('1','admin','123','130100000001')");
            TestDatabase.Exec("insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('32','1','男')");
            TestDatabase.Exec("insert into DICT_BZZSMAPPING (DBZ_JGTYPE,DBZ_DICTTYPE,DBZ_DICTVALUE,DBZ_DICTNAME) values ('05',1,'1','财政补助')");
            TestDatabase.Exec("insert into DICT_BZZSMAPPING (DBZ_JGTYPE,DBZ_DICTTYPE,DBZ_DICTVALUE,DBZ_DICTNAME) values ('01',1,'1','行政编制')");
            // Staff come in triples of name, ZBZT and STATES. The person number n = i/3 + 1
            // becomes ID "pn", XH n, the last four digits of SFZH and the day of CSNY. For
            // example, the second person gets p2 and 130102198001010002. The day is written as one
            // digit, so this format holds for at most nine staff.
            for (int i = 0; i < staff.Length; i += 3)
            {
                TestDatabase.Exec(string.Format("insert into t_ry_jbxx (ID,JGSY_CODE,SZJG,XM,XB,SFZH,CSNY,ZBZT,STATES,BZLB,JFXS,XH) values ('p{0}','130100000001','130100000001-10001','{1}','1','13010219800101{0:0000}',#1980-01-0{0}#,'{2}','{3}','1','1',{0})",
                    i / 3 + 1, staff[i], staff[i + 1], staff[i + 2]));
            }
            // JgsyTree is cleared so that InitJgsyTree rebuilds the unit tree from this database.
            // Ui.Reset clears the recorded messages and starts the timer that answers message
            // boxes.
            Global.User = new JG_SYDW_USER { JS_USER_NAME = "admin" };
            Global.JgsyTree = null;
            Global.InitJgsyTree();
            Global.InitDict();
            Ui.Reset();
        }

        /// <summary>Opens a navigation entry of frmMain as a user clicks it; returns the list it shows.</summary>
        static ctrlSYRY Open(frmMain main, string entry)
        {
            TreeView tree = Ui.Find<TreeView>(main, "treeNavigation");
            // Selecting the node is what loads the list. Single then requires exactly one ctrlSYRY
            // under the main window, so opening another entry must replace the previous list.
            tree.SelectedNode = tree.Nodes["实有人员"].Nodes[entry];
            return main.Controls.Find("ctrlSYRY", true).Cast<ctrlSYRY>().Single();
        }

        static string[] Names(ctrlSYRY list)
        {
            GridView view = Ui.Field<GridView>(list, "gridView_SYRY");
            return Enumerable.Range(0, view.RowCount).Select(i => view.GetRowCellValue(i, "姓名").ToString()).ToArray();
        }

        /// <summary>Runs act on the first form that match finds, once it is on screen (also inside a modal loop).</summary>
        static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            // A WinForms timer ticks from the message loop of this thread, so it still fires while
            // a modal dialog runs its own loop. It stops before calling act, so act runs only
            // once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Types a file name into the save dialog (Mono's own) and presses its save button.</summary>
        static void SaveAs(string path)
        {
            // Mono's file dialog is a form whose private "owner" field holds the dialog object.
            // The file name and the save button are reached by reflection through that object.
            WhenShown(f => f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm", form =>
            {
                object dialog = form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Ui.Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        [Fact]
        public void Staff_are_listed_searched_opened_and_exported_with_a_log_entry()
        {
            // In a unit of type "12", ZBZT values 0101 and 0201 appear under 在编人员 and 07 does not.
            Unit("12", "张三", "0101", "1", "李四", "0201", "1", "王五", "07", "1");
            var main = new frmMain();
            main.Show();
            ctrlSYRY list = Open(main, "在编人员");
            GridView view = Ui.Field<GridView>(list, "gridView_SYRY");

            Assert.Equal(new[] { "张三", "李四" }, Names(list));
            Assert.Equal("男", view.GetRowCellValue(0, "性别"));
            // 经费形式 shows JFXS '1' as 财政补助, the name from the mapping row with DBZ_JGTYPE '05'. In
            // this unit type that column is visible and 编制类别 is hidden.
            Assert.Equal("财政补助", view.GetRowCellValue(0, "经费形式"));
            Assert.True(view.Columns["经费形式"].Visible);
            Assert.False(view.Columns["编制类别"].Visible);

            // The search dialog is modal, so it has to be filled from the timer: clicking
            // BtnSearch blocks until btnOK closes the dialog.
            WhenShown(f => f is frmAllRYSearch, form =>
            {
                Ui.Find<TextEdit>(form, "txtXM").Text = "李";
                Ui.Find<SimpleButton>(form, "btnOK").PerformClick();
            });
            Ui.Find<SimpleButton>(list, "BtnSearch").PerformClick();
            Assert.Equal(new[] { "李四" }, Names(list));

            // The name cell is clicked through the DataGridView inside the GridControl, by calling
            // its protected OnCellMouseClick. After the search, row 0 is 李四, so the detail form
            // shows SFZH …0002 and the office name taken from SZJG.
            DataGridView grid = Ui.Find<GridControl>(list, "gridControl_SYRY").Controls.OfType<DataGridView>().Single();
            int nameColumn = grid.Columns.Cast<DataGridViewColumn>().Single(c => c.DataPropertyName == "姓名").Index;
            grid.CurrentCell = grid.Rows[0].Cells[nameColumn];
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(nameColumn, 0, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
            frmGONGWY_ZGBM detail = Application.OpenForms.OfType<frmGONGWY_ZGBM>().Single();
            ListView info = Ui.Find<ListView>(detail, "lvInfo");
            Assert.Contains(info.Items.Cast<ListViewItem>(), item => item.Text == "身份证号" && item.SubItems[1].Text == "130102198001010002");
            Assert.Contains(info.Items.Cast<ListViewItem>(), item => item.Text == "所在机构" && item.SubItems[1].Text == "办公室");
            detail.Close();

            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls");
            // The save-dialog handler is armed before btnExport is clicked. The export is only
            // awaited through the "导出完成" message.
            SaveAs(file);
            Ui.Find<SimpleButton>(list, "btnExport").PerformClick();
            Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("导出完成")));
            main.Close();

            using (var stream = File.OpenRead(file))
            {
                ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
                // Row 0 holds the title (unit type, unit name and category) and row 1 the headers.
                // Row 2 is the only staff member left after the search, so the export follows the
                // filtered list and row 3 does not exist. 经费形式 ends up in column 11.
                Assert.Equal("事业单位【石家庄市疾控中心】在编人员信息", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("姓名", sheet.GetRow(1).GetCell(1).StringCellValue);
                Assert.Equal(new[] { "石家庄市疾控中心", "李四", "男" }, Enumerable.Range(0, 3).Select(c => sheet.GetRow(2).GetCell(c).StringCellValue));
                Assert.Equal("财政补助", sheet.GetRow(2).GetCell(11).StringCellValue);
                Assert.Null(sheet.GetRow(3));
            }
            DataTable log = DBHelperOleDb.Query("select LOG_USER,LOG_CONTENT,LOG_ORDER from sys_log").Tables[0];
            // LOG_ORDER is converted to int before comparing, because the provider may return it
            // as another numeric type.
            Assert.Equal(new object[] { "admin", "EXPORTBUTTONSYRYMK信息成功。", 1 }, log.Rows.Cast<DataRow>().Single().ItemArray.Select((v, i) => i == 2 ? (object)Convert.ToInt32(v) : v));
            Assert.Equal(new[] { "导出完成" }, Ui.Messages);
        }

        [Fact]
        public void Each_category_lists_its_staff_a_damaged_template_fails_and_an_empty_list_is_not_exported()
        {
            // In a type "04" unit, ZBZT 0101 and 0299 fall under 在编人员, while 08 and 11 fall under
            // 其他人员. STATES 2 means 减少人员 whatever the ZBZT is. 已撤, with STATES 3, shows in no
            // category, not even 全部人员. 借调, with ZBZT 05 and STATES 1, appears only under 全部人员.
            Unit("04", "在编甲", "0101", "1", "在编乙", "0299", "1", "其他甲", "08", "1", "其他乙", "11", "1",
                "减少甲", "0101", "2", "减少乙", "07", "2", "已撤", "0101", "3", "借调", "05", "1");
            var main = new frmMain();
            main.Show();

            Assert.Equal(new[] { "在编甲", "在编乙" }, Names(Open(main, "在编人员")));
            Assert.Equal(new[] { "其他甲", "其他乙" }, Names(Open(main, "其他人员")));
            Assert.Equal(new[] { "减少甲", "减少乙" }, Names(Open(main, "减少人员")));
            ctrlSYRY all = Open(main, "全部人员");
            Assert.Equal(new[] { "在编甲", "在编乙", "其他甲", "其他乙", "减少甲", "减少乙", "借调" }, Names(all));
            GridView view = Ui.Field<GridView>(all, "gridView_SYRY");
            // In this unit type the columns switch places: 编制类别 is visible and shows BZLB '1'
            // through the '01' mapping row, and 经费形式 is hidden.
            Assert.Equal("行政编制", view.GetRowCellValue(0, "编制类别"));
            Assert.True(view.Columns["编制类别"].Visible);
            Assert.False(view.Columns["经费形式"].Visible);

            // A damaged template: the export says it failed and logs the failure.
            string template = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonCtrl", "主管部门人员模板.xls");
            // The good template bytes are restored in finally, so later tests get a readable
            // template even if an assertion here fails.
            byte[] good = File.ReadAllBytes(template);
            File.WriteAllText(template, "damaged");
            try
            {
                SaveAs(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xls"));
                Ui.Find<SimpleButton>(all, "btnExport").PerformClick();
                Assert.True(Ui.WaitFor(() => Ui.Messages.Count > 0));
            }
            finally
            {
                File.WriteAllBytes(template, good);
            }

            // With every staff row deleted, the reopened list is empty. Export then only reports
            // that the list has no records: no save dialog opens and no log row is written, which
            // is why sys_log holds just the failure entry.
            TestDatabase.Exec("delete from t_ry_jbxx");
            ctrlSYRY empty = Open(main, "在编人员");
            Ui.Find<SimpleButton>(empty, "btnExport").PerformClick();
            main.Close();

            Assert.Equal(new[] { "导出人员过程中出现异常！", "列表中不存在人员记录" }, Ui.Messages);
            Assert.Equal("EXPORTBUTTONSYRYMK信息失败。", DBHelperOleDb.Query("select LOG_CONTENT from sys_log").Tables[0].Rows.Cast<DataRow>().Single()[0]);
        }
    }
}
