/*
 * Tests CheckData's validators, each of which returns "" when the input passes and a message when
 * it fails. IsExistSfzh looks for an ID number in one of four person tables chosen by the
 * person-type label. MatchJgysName looks for a unit name under a parent in the saved and pending
 * unit tables. MatchnsNumber and MatchTZNumber compare quota values read from a TreeList, which
 * Tree builds from caption/value pairs.
 */
using System.Data;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using OrgCertificate.CommonCtrl;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// CheckData: ID-card numbers, unit names and the quota totals of a TreeList.
    /// </summary>
    public class CheckDataTests
    {
        [Theory]
        [InlineData("t_ry_jbxx", "实有", "实有人员中已经存在该身份证号！")]
        [InlineData("t_ry_jbxx_dsh", "实有待审核", "实有待审核中已经存在该身份证号！")]
        [InlineData("t_bwry_jbxx", "编外", "编外人员中已经存在该身份证号！")]
        [InlineData("t_bwry_jbxx_dsh", "编外待审核", "编外人员待审核中已经存在该身份证号！")]
        public void A_duplicate_id_number_is_found_a_free_one_and_the_persons_own_are_not(string table, string ryType, string message)
        {
            TestDatabase.Create();
            TestDatabase.Exec("insert into " + table + " (ID,JGSY_CODE,SFZH) values ('p1','130100000001','130102198001011234')");
            var check = new CheckData();

            // The four calls show the rules: another person with the number gives the message, an
            // empty person id does too, an unused number gives "", and the person's own row is not
            // counted.
            Assert.Equal(message, check.IsExistSfzh("p2", "130102198001011234", ryType));
            Assert.Equal(message, check.IsExistSfzh("", "130102198001011234", ryType));
            Assert.Equal("", check.IsExistSfzh("p2", "130102198505052222", ryType));
            Assert.Equal("", check.IsExistSfzh("p1", "130102198001011234", ryType));
        }

        [Fact]
        public void A_duplicate_unit_name_under_the_same_parent_is_found_in_either_table()
        {
            TestDatabase.Create();
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('P-10001','P','办公室','05')");
            TestDatabase.Exec("insert into jgsy_common_dsh (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE,BNS_ID) values ('P-10002','P','人事科','05','b1')");
            var check = new CheckData();

            // A clash in the saved table and a clash in the pending table return different
            // messages. The excluded code P-10001, another parent Q, or a new name each return "",
            // and null behaves like "".
            Assert.Equal("机构名称重复，请重新填写", check.MatchJgysName("P", "办公室", "05", ""));
            Assert.Equal("待审核机构名称重复，请重新填写!", check.MatchJgysName("P", "人事科", "05", null));
            Assert.Equal("", check.MatchJgysName("P", "办公室", "05", "P-10001"));
            Assert.Equal("", check.MatchJgysName("Q", "办公室", "05", ""));
            Assert.Equal("", check.MatchJgysName("P", "财务科", "05", ""));
        }

        /// <summary>A tree of (caption, value) rows; node IDs follow the row order.</summary>
        static TreeList Tree(params string[] rows)
        {
            // i steps by 2, so the IDs are 0, 2, 4 and so on. PID is empty, so every node is a
            // root.
            var dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("PID");
            dt.Columns.Add("CAPTION");
            dt.Columns.Add("VALUE");
            for (int i = 0; i < rows.Length; i += 2) dt.Rows.Add(i.ToString(), "", rows[i], rows[i + 1]);
            var tree = new TreeList { KeyFieldName = "ID", ParentFieldName = "PID", DataSource = dt };
            tree.Columns.Add().FieldName = "CAPTION";
            tree.Columns.Add().FieldName = "VALUE";
            return tree;
        }

        [Fact]
        public void Quota_totals_are_compared_and_the_non_leader_total_is_not_taken_for_the_leader_total()
        {
            var check = new CheckData();
            // Passes: the two subtotals are equal at 3, and leader 3 plus non-leader 5 stays
            // within 10. The caption 非领导职数总计 ends like the leader-total caption, and its 5 must
            // not be read as the leader total.
            TreeList tree = Tree("核定领导职数总计", "3", "按领导职务层次划分小计", "3", "非领导职数总计", "5", "行政编制", "10");
            Assert.Equal("", check.MatchnsNumber(tree, tree.Columns[0], tree.Columns[1], "04"));

            // The subtotals 3 and 2 differ, giving the first line. The 6 + 1 posts give the second
            // line, joined to the first with "\r\n".
            tree = Tree("按领导职位划分小计", "3", "按领导职务层次划分小计", "2", "非领导职务", "5", "行政编制", "6", "机关其他编制", "1");
            Assert.Equal("按领导职务划分小计与按领导职务层次划分小计不相等，请核对！\r\n【核定领导职数总计+非领导职数总计】必须小于或等于【行政编制数+机关其他编制数】，请核对！",
                check.MatchnsNumber(tree, tree.Columns[0], tree.Columns[1], "04"));

            // Under type 12, 岗位分类 5 differs from 编制经费形式 4. This message joins its two parts
            // without a line break.
            tree = Tree("按领导职位划分小计", "2", "按领导职务层次划分小计", "2", "非领导职务", "3", "编制经费形式", "4", "岗位分类", "5");
            Assert.Equal("职务分配数超出编制分配数，请核对！岗位分类职数必须等于编制经费形式总数，请核对！",
                check.MatchnsNumber(tree, tree.Columns[0], tree.Columns[1], "12"));
            Assert.Equal("编制经费形式总数与岗位分类职数不相等，请核对！", check.MatchTZNumber(tree, tree.Columns[0], tree.Columns[1], "12"));
            // MatchTZNumber compares these two values only for type 12. For type 04 it returns "".
            Assert.Equal("", check.MatchTZNumber(tree, tree.Columns[0], tree.Columns[1], "04"));
        }
    }
}
