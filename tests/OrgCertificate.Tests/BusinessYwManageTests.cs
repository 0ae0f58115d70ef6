/*
 * Tests BusinessYwManage's pending-info query GetDshInfo and its current-info queries GetXYInfo
 * and GetXYInfoOfGonwry, tab by tab and unit type by unit type. All tests use one fixture for unit
 * C: business B1, of type 1, has pending and current rows in every tab's tables, and business B2,
 * of type -1, has only pending ledger rows. Assertions check the row count, a column of the last
 * row and the extra 操作 or IsChecked column that the queries add. The ledger tabs start with a
 * totals row.
 */
using System.Data;
using Mimeza.OrgCertificate.BLL.BusinessDataMange;
using Xunit;
using Db = OrgCertificate.Tests.TestDatabase;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// BusinessYwManage：各页签、各单位类型的待审核信息与现有信息（单位 C，业务 B1 增减、B2 撤销）
    /// </summary>
    public class BusinessYwManageTests
    {
        /// <summary>
        /// Builds a fresh database each call. The dictionary rows supply the labels that the tests
        /// expect in place of codes: 撤销 for change type 1 under '70', and 机构调整 for topic word t1
        /// under '60'.
        /// </summary>
        private static void Fixture()
        {
            Db.Create();
            // Each ledger table holds two B1 rows, x1 with 2 and x2 with 3, and one B2 row, x3
            // with 4. The current ledger tables hold only x1 and x2.
            foreach (string sql in new[] {
                "insert into business (BNS_ID,JGSY_CODE,BNS_TYPE,BNS_STATE) values ('B1','C','1','1')",
                "insert into business (BNS_ID,JGSY_CODE,BNS_TYPE,BNS_STATE) values ('B2','C','-1','1')",
                "insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('hb01','1','新增')",
                "insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('70','1','撤销')",
                "insert into DICT_CODE_LIB (CODE_TYPE_NO,CODE_VALUE,CODE_CHIN_NAME) values ('60','t1','机构调整')",
                // 总体情况、主要职责、特殊情况说明、编外人员
                "insert into local_dsh (JGSY_CODE,BNS_ID,L_NAME) values ('C','B1','某局')",
                "insert into SY_DSH (JGSY_CODE,BNS_ID,MC) values ('C','B1','某中心')",
                "insert into jdxz_dsh (JGSY_CODE,BNS_ID,MC) values ('C','B1','某街道')",
                "insert into JGZN_DSH (JGSY_CODE,BNS_ID,JGZN) values ('C','B1','职责')",
                "insert into memo_dsh (JGSY_CODE,BNS_ID,TSQKSM) values ('C','B1','说明')",
                "insert into t_bwry_jbxx_dsh (ID,JGSY_CODE,BNS_ID) values ('w1','C','B1')",
                "insert into [local] (JGSY_CODE,L_NAME) values ('C','某局')",
                "insert into sy (JGSY_CODE,MC) values ('C','某中心')",
                "insert into jdxz (JGSY_CODE,MC) values ('C','某街道')",
                "insert into jgzn (JGSY_CODE,JGZN) values ('C','职责')",
                "insert into [memo] (JGSY_CODE,TSQKSM) values ('C','说明')",
                "insert into t_bwry_jbxx (ID,JGSY_CODE) values ('w1','C')",
                // 内设机构与下设机构（13、11、05、07）
                "insert into jgsy_common_dsh (JGSY_CODE,JGSY_TYPE,JGSY_NAME,BNS_ID) values ('C-60001','13','检验科','B1')",
                "insert into jgsy_common_dsh (JGSY_CODE,JGSY_TYPE,JGSY_NAME,BNS_ID) values ('C-10001','11','综合办','B1')",
                "insert into jgsy_common_dsh (JGSY_CODE,JGSY_TYPE,JGSY_NAME,BNS_ID) values ('C-10002','05','办公室','B1')",
                "insert into jgsy_common_dsh (JGSY_CODE,JGSY_TYPE,JGSY_NAME,BNS_ID) values ('C-10003','07','分局','B1')",
                "insert into SY_NSJG_DSH (JGSY_CODE,BNS_ID) values ('C-60001','B1')",
                "insert into jdxz_next_dsh (JGSY_CODE,BNS_ID) values ('C-10001','B1')",
                "insert into lo_next_dsh (JGSY_CODE,BNS_ID) values ('C-10002','B1')",
                "insert into lo_next_dsh (JGSY_CODE,BNS_ID) values ('C-10003','B1')",
                "insert into jgsy_common (JGSY_CODE,JGSY_TYPE,JGSY_NAME) values ('C-60001','13','检验科')",
                "insert into jgsy_common (JGSY_CODE,JGSY_TYPE,JGSY_NAME) values ('C-10001','11','综合办')",
                "insert into jgsy_common (JGSY_CODE,JGSY_TYPE,JGSY_NAME) values ('C-10002','05','办公室')",
                "insert into jgsy_common (JGSY_CODE,JGSY_TYPE,JGSY_NAME) values ('C-10003','07','分局')",
                "insert into sy_nsjg (JGSY_CODE) values ('C-60001')",
                "insert into jdxz_next (JGSY_CODE) values ('C-10001')",
                "insert into lo_next (JGSY_CODE) values ('C-10002')",
                "insert into lo_next (JGSY_CODE) values ('C-10003')",
                // 台账：B1 两条变动，B2 一条撤销
                "insert into LOCAL_BD_DSH (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x1','C','B1','2020-01-01',2,'t1','1')",
                "insert into LOCAL_BD_DSH (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x2','C','B1','2021-01-01',3,'t1','1')",
                "insert into LOCAL_BD_DSH (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x3','C','B2','2022-01-01',4,'t1','1')",
                "insert into sy_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,BZRS,TOPICWORDS,CHANGE_TYPE) values ('x1','C','B1','2020-01-01',2,'t1','1')",
                "insert into sy_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,BZRS,TOPICWORDS,CHANGE_TYPE) values ('x2','C','B1','2021-01-01',3,'t1','1')",
                "insert into sy_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,BZRS,TOPICWORDS,CHANGE_TYPE) values ('x3','C','B2','2022-01-01',4,'t1','1')",
                "insert into jdxz_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x1','C','B1','2020-01-01',2,'t1','1')",
                "insert into jdxz_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x2','C','B1','2021-01-01',3,'t1','1')",
                "insert into jdxz_bd_dsh (BD_ID,JGSY_CODE,BNS_ID,SHIJIAN,L_A_OG2,L_TOPICWORDS,CHANGE_TYPE) values ('x3','C','B2','2022-01-01',4,'t1','1')",
                "insert into LOCAL_BD (BD_ID,JGSY_CODE,SHIJIAN,L_A_OG2,L_TOPICWORDS) values ('x1','C','2020-01-01',2,'t1')",
                "insert into LOCAL_BD (BD_ID,JGSY_CODE,SHIJIAN,L_A_OG2,L_TOPICWORDS) values ('x2','C','2021-01-01',3,'t1')",
                "insert into sy_bd (BD_ID,JGSY_CODE,SHIJIAN,BZRS,TOPICWORDS) values ('x1','C','2020-01-01',2,'t1')",
                "insert into sy_bd (BD_ID,JGSY_CODE,SHIJIAN,BZRS,TOPICWORDS) values ('x2','C','2021-01-01',3,'t1')",
                "insert into jdxz_bd (BD_ID,JGSY_CODE,SHIJIAN,L_A_OG2,L_TOPICWORDS) values ('x1','C','2020-01-01',2,'t1')",
                "insert into jdxz_bd (BD_ID,JGSY_CODE,SHIJIAN,L_A_OG2,L_TOPICWORDS) values ('x2','C','2021-01-01',3,'t1')",
                // 人员：p1 新增（仅待审核），p2 在编，p3 减少，p4 在编
                "insert into t_ry_jbxx_dsh (ID,JGSY_CODE,BNS_ID,CHANGE_TYPE) values ('p1','C','B1','1')",
                "insert into t_ry_jbxx_dsh (ID,JGSY_CODE,BNS_ID,CHANGE_TYPE) values ('p2','C','B1','2')",
                "insert into t_ry_jbxx_dsh (ID,JGSY_CODE,BNS_ID,CHANGE_TYPE) values ('p3','C','B1','2')",
                "insert into t_ry_jbxx (ID,JGSY_CODE,STATES,XH) values ('p2','C','1',2)",
                "insert into t_ry_jbxx (ID,JGSY_CODE,STATES,XH) values ('p3','C','2',3)",
                "insert into t_ry_jbxx (ID,JGSY_CODE,STATES,XH) values ('p4','C','1',1)" })
            {
                // One statement per call. A failing insert stops the fixture before the test runs.
                Db.Exec(sql);
            }
        }

        /// <summary>
        /// rows is the expected row count. last is the value expected in column of the final row;
        /// numeric columns are given as long, e.g. 3L. For tabTZ with B1 that makes 3 rows, the
        /// totals row then x1 and x2, and x2's 3 is last. For tabTZCX with B2 it makes 2 rows, the
        /// totals row then x3.
        /// </summary>
        [Theory]
        [InlineData("tabZTQK", "04", "B1", 1, "L_NAME", "某局")]
        [InlineData("tabZTQK", "06", "B1", 1, "L_NAME", "某局")]
        [InlineData("tabZTQK", "12", "B1", 1, "MC", "某中心")]
        [InlineData("tabZTQK", "10", "B1", 1, "MC", "某街道")]
        [InlineData("tabZYZZ", "12", "B1", 1, "JGZN", "职责")]
        [InlineData("tabNSJG", "12", "B1", 1, "JGSY_NAME", "检验科")]
        [InlineData("tabNSJG", "10", "B1", 1, "JGSY_NAME", "综合办")]
        [InlineData("tabNSJG", "04", "B1", 1, "JGSY_NAME", "办公室")]
        [InlineData("tabNSJG", "06", "B1", 1, "JGSY_NAME", "分局")]
        [InlineData("tabTZ", "04", "B1", 3, "L_A_OG2", 3L)]
        [InlineData("tabTZ", "12", "B1", 3, "BZRS", 3L)]
        [InlineData("tabTZ", "10", "B1", 3, "L_TOPICWORDS", "机构调整")]
        [InlineData("tabTZCX", "04", "B2", 2, "变更类型", "撤销")]
        [InlineData("tabTZCX", "12", "B2", 2, "BZRS", 4L)]
        [InlineData("tabTZCX", "10", "B2", 2, "L_A_OG2", 4L)]
        [InlineData("tabRYGL", "12", "B1", 2, "ID", "p2")]
        [InlineData("tabRYGL", "04", "B1", 2, "ID", "p2")]
        [InlineData("tabJSRY", "13", "B1", 1, "ID", "p3")]
        [InlineData("tabBWRYGL", "12", "B1", 1, "ID", "w1")]
        [InlineData("tabTSQKSM", "12", "B1", 1, "TSQKSM", "说明")]
        public void GetDshInfo_ForTheBusinessOrTheUnitsOpenBusiness(string tab, string type, string bnsId, int rows, string column, object last)
        {
            Fixture();
            // Runs once with the business id and once with "", which must yield the same rows,
            // those of unit C's open business.
            foreach (string id in new[] { bnsId, "" })
            {
                DataTable dt = new BusinessYwManage().GetDshInfo(tab, "C", type, id);
                Assert.Equal(rows, dt.Rows.Count);
                Assert.Equal(last, dt.Rows[rows - 1][column]);
                // Every returned row carries a byte-array 操作 column added by the query.
                Assert.IsType<byte[]>(dt.Rows[rows - 1]["操作"]);
                if (tab.StartsWith("tabTZ"))
                {
                    // The totals row puts its caption in TOPICWORDS for type 12 and in
                    // L_TOPICWORDS for the other types.
                    Assert.Equal("当前总数", dt.Rows[0][type == "12" ? "TOPICWORDS" : "L_TOPICWORDS"]);
                }
            }
        }

        [Fact]
        public void GetDshInfo_TotalsRowSumsTheBusinessChanges()
        {
            Fixture();
            DataTable dt = new BusinessYwManage().GetDshInfo("tabTZ", "C", "04", "B1");
            // 5 is x1's 2 plus x2's 3. B2's x3, with 4, is left out. The totals row is row 0, so
            // x1 is row 1.
            Assert.Equal(5L, dt.Rows[0]["L_A_OG2"]);
            Assert.Equal("x1", dt.Rows[1]["BD_ID"]);
        }

        [Theory]
        [InlineData("tabZTQK", "04", 1, "L_NAME", "某局")]
        [InlineData("tabZTQK", "06", 1, "L_NAME", "某局")]
        [InlineData("tabZTQK", "12", 1, "MC", "某中心")]
        [InlineData("tabZTQK", "10", 1, "MC", "某街道")]
        [InlineData("tabZYZZ", "10", 1, "JGZN", "职责")]
        [InlineData("tabNSJG", "12", 1, "JGSY_CODE", "C-60001")]
        [InlineData("tabNSJG", "10", 1, "JGSY_CODE", "C-10001")]
        [InlineData("tabNSJG", "04", 1, "JGSY_CODE", "C-10002")]
        [InlineData("tabNSJG", "06", 1, "JGSY_CODE", "C-10003")]
        [InlineData("tabTZ", "04", 3, "L_A_OG2", 3L)]
        [InlineData("tabTZ", "12", 3, "BZRS", 3L)]
        [InlineData("tabTZ", "10", 3, "L_A_OG2", 3L)]
        [InlineData("tabRYGL", "12", 2, "ID", "p2")]
        [InlineData("tabJSRY", "07", 1, "ID", "p3")]
        [InlineData("tabBWRYGL", "12", 1, "ID", "w1")]
        [InlineData("tabTSQKSM", "05", 1, "TSQKSM", "说明")]
        public void GetXYInfo_ListsTheUnitsCurrentData(string tab, string type, int rows, string column, object last)
        {
            Fixture();
            // Takes no business id: rows come from the current tables. For tabTZ that is the
            // totals row plus x1 and x2, giving 3.
            DataTable dt = new BusinessYwManage().GetXYInfo(tab, "C", type);
            Assert.Equal(rows, dt.Rows.Count);
            Assert.Equal(last, dt.Rows[rows - 1][column]);
            // The query adds IsChecked, and its first row is false.
            Assert.Equal(false, dt.Rows[0]["IsChecked"]);
        }

        [Theory]
        [InlineData("12")]
        [InlineData("04")]
        public void GetXYInfoOfGonwry_AppliesTheCallersCondition(string type)
        {
            Fixture();
            // The caller's text is appended to the query and filters on the t alias. STATES '1'
            // leaves p4 (XH 1) and p2 (XH 2) and drops p3, and ordering by xh puts p4 first.
            DataTable dt = new BusinessYwManage().GetXYInfoOfGonwry("C", type, " and t.STATES='1' order by t.xh");
            Assert.Equal(new object[] { "p4", "p2" }, new[] { dt.Rows[0]["ID"], dt.Rows[1]["ID"] });
            Assert.True(dt.Columns.Contains("IsChecked"));
        }
    }
}
