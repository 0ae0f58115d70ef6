/*
 * Checks each data-access class against a freshly created database. Every test calls Db.Create
 * first, then seeds rows through the DAO's Add or through raw SQL via Db.Exec. It then calls the
 * DAO and checks the rows or entities that come back. Rows reads tables through DBHelperOleDb
 * directly, so a test can see what a delete left in related tables. Several tests pin behaviour
 * across tables: a total that merges formal and pending records, deletes that clear sibling
 * pending tables, and transactions that roll back as a whole when one statement fails.
 */
using System;
using System.Data;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;
using Xunit;
using Db = OrgCertificate.Tests.TestDatabase;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// 数据层：各 DAO 的调用（数据入库 → 调用 → 取回的行或实体）
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Reads tables the DAO under test does not expose, such as business_track or the sibling
        /// pending tables, so a test can count what a delete left behind. Only the first table of
        /// the returned DataSet is used.
        /// </summary>
        private static DataTable Rows(string sql)
        {
            return DBHelperOleDb.Query(sql).Tables[0];
        }

        [Fact]
        public void BMLDZS_BD_RoundTripAndTotalNumber()
        {
            // The exact row counts asserted later assume that Create leaves the tables empty.
            Db.Create();
            var dao = new BMLDZS_BDDAO();
            dao.Add(new BMLDZS_BD { BD_ID = "b1", JGSY_CODE = "C", ZSZJ = 5, LDZS = 3 });
            // b2 leaves LDZS and FLDZS unset, so they are stored as NULL, which the totals below
            // depend on.
            dao.Add(new BMLDZS_BD { BD_ID = "b2", JGSY_CODE = "C", ZSZJ = 7 });
            Assert.True(dao.Exists("b1"));

            BMLDZS_BD model = dao.GetModel("b1");
            Assert.Equal(5, model.ZSZJ);
            Assert.Equal(3, model.LDZS);
            Assert.Null(model.FLDZS);                        // NULL 列读回为 null
            model.FLDZS = 2;
            // Setting a nullable column back to null must survive Update, as the reread below
            // shows.
            model.LDZS = null;
            Assert.True(dao.Update(model));
            model = dao.GetModel("b1");
            Assert.Equal(2, model.FLDZS);
            Assert.Null(model.LDZS);
            // This DAO's GetList appends its argument after an existing condition, hence the
            // leading and. An empty string returns every row, as at the end of the test.
            Assert.Equal(2, dao.GetList(" and JGSY_CODE='C'").Tables[0].Rows.Count);

            // 现有数 = 未被业务 B 变动的正式记录 + 业务 B 的变动记录（撤销的除外）
            Db.Exec("insert into BMLDZS_BD_DSH (DSH_ID,BNS_ID,BD_ID,JGSY_CODE,ZSZJ,CHANGE_TYPE) values ('d1','B','b2','C',10,'2')");
            // d1 replaces b2's formal ZSZJ of 7 with 10 under change type 2. d2 is a type 3 record
            // for a code with no formal row, and it must not count, or ZSZJ would grow by 100.
            Db.Exec("insert into BMLDZS_BD_DSH (DSH_ID,BNS_ID,BD_ID,JGSY_CODE,ZSZJ,CHANGE_TYPE) values ('d2','B','b3','C',100,'3')");
            foreach (string type in new[] { "12", "10", "04" })
            {
                // Worked total for code C and business B: b1 gives 5, and b2's formal 7 is
                // replaced by d1's 10, so ZSZJ is 5 + 10 = 15. FLDZS is b1's 2 alone. LDZS stays
                // null because no counted record has a value, so nulls are not summed into zero.
                // The same figures are expected for all three type codes passed.
                BMLDZS_BD total = dao.GetTotalNumber("C", type, "B");
                Assert.Equal(15, total.ZSZJ);
                Assert.Equal(2, total.FLDZS);
                Assert.Null(total.LDZS);
            }

            Assert.True(dao.Delete("b1"));
            Assert.False(dao.Exists("b1"));
            // DeleteList takes an already quoted, comma-separated key list, not a bare key.
            Assert.True(dao.DeleteList("'b2'"));
            Assert.Equal(0, dao.GetList("").Tables[0].Rows.Count);
        }

        [Fact]
        public void BUSINESS_BZHZ_Calls()
        {
            Db.Create();
            var dao = new BUSINESS_BZHZDAO();
            var start = new DateTime(2024, 3, 5, 9, 30, 0);
            // y1 sets a start time but no end time, so BNS_ENDTIME must read back as null. y2
            // supplies only the code D and the state 2 used by the ExistsByJgCode checks.
            Assert.True(dao.Add(new BUSINESS_BZHZ { BNS_ID = "y1", JGSY_CODE = "C", BNS_STATE = "0", BNS_STARTTIME = start, JGSY_NAME = "某局", TZDH = "T1" }));
            Assert.True(dao.Add(new BUSINESS_BZHZ { BNS_ID = "y2", JGSY_CODE = "D", BNS_STATE = "2" }));
            Assert.True(dao.Exists("y1"));

            BUSINESS_BZHZ model = dao.GetModel("y1");      // 开始时间以当前区域格式的文本写入，按日期存取
            Assert.Equal(start, model.BNS_STARTTIME);
            Assert.Equal("某局", model.JGSY_NAME);
            Assert.Equal("T1", model.TZDH);
            Assert.Null(model.BNS_ENDTIME);

            model.USERNAME = "张三";
            model.BNS_ENDTIME = start.AddDays(1);
            Assert.True(dao.Update(model));
            model = dao.GetModel("y1");
            Assert.Equal("张三", model.USERNAME);
            Assert.Equal(start.AddDays(1), model.BNS_ENDTIME);
            // The code is reread to show that Update kept it while rewriting the other fields.
            Assert.Equal("C", model.JGSY_CODE);

            string state;
            Assert.False(dao.ExistsByJgCode("C", "0", out state));   // 有已建业务时返回 false
            Assert.Equal("0", state);
            // Outcomes pinned for D, whose only business is in state 2: asking with 0 returns true
            // with an empty state, while asking with 1 returns false and reports 2.
            Assert.True(dao.ExistsByJgCode("D", "0", out state));
            Assert.Equal("", state);
            Assert.False(dao.ExistsByJgCode("D", "1", out state));
            Assert.Equal("2", state);

            // The second argument is a track id, not a state. The two reads show it stored as
            // CURRENT_TRACKID while BNS_STATE moves to 1.
            Assert.True(dao.UpdateState("y1", "k9"));
            Assert.Equal("1", dao.GetModel("y1").BNS_STATE);
            Assert.Equal("k9", dao.GetModel("y1").CURRENT_TRACKID);
            // Here GetList takes a bare condition, unlike the and-prefixed form of the BMLDZS_BD
            // DAO.
            Assert.Single(dao.GetList("JGSY_CODE='D'").Tables[0].Rows);

            Db.Exec("insert into business_track (bnst_id,BUSINESSID,BNS_STATE) values ('k9','y1','2')");
            // DeleteBusTrack is keyed by business id. The track row of y1 must go, while the
            // business row stays for DeleteList below.
            Assert.True(dao.DeleteBusTrack("y1"));
            Assert.Equal(0, Rows("select * from business_track").Rows.Count);
            Assert.True(dao.Deletebusiness("y2"));
            // Deletebusiness has already removed y2, so Delete finds no row and returns false. Its
            // result therefore reports whether a row was affected.
            Assert.False(dao.Delete("y2"));
            dao.Add(new BUSINESS_BZHZ { BNS_ID = "y3" });
            Assert.True(dao.DeleteList("'y1','y3'"));
            Assert.Equal(0, dao.GetList("").Tables[0].Rows.Count);
        }

        [Fact]
        public void BUSINESS_BZHZ_DataResetRollsBackOnItsMySqlStyleUpdate()
        {
            // 第三条语句是 MySQL 式多表 UPDATE（Jet 同样不接受），整个事务回滚，结果被忽略
            Db.Create();
            Db.Exec("insert into BUSINESS_BZHZ (BNS_ID,BNS_STATE) values ('y1','2')");
            Db.Exec("insert into business_track (bnst_id,BUSINESSID,BNS_STATE) values ('k1','y1','2')");
            new BUSINESS_BZHZDAO().DataReset("y1");
            // Both the state and the track row are unchanged, so the statements before the
            // rejected one were rolled back too.
            Assert.Equal("2", new BUSINESS_BZHZDAO().GetModel("y1").BNS_STATE);
            Assert.Single(Rows("select * from business_track").Rows);
        }

        [Fact]
        public void LO_NEXT_DSH_Calls()
        {
            Db.Create();
            var dao = new LO_NEXT_DSHDAO();
            // d1 fills the fields read back below, including the change type and content that must
            // survive Update. d2 is a bare row that brings the list count to two.
            Assert.True(dao.Add(new LO_NEXT_DSH { DSH_ID = "d1", BNS_ID = "B", JGSY_CODE = "C-10001", N_NAME = "办公室", N_NAME2 = "0012", N_A_OG2 = 3, CHANGE_TYPE = "2", CHANGE_CONTENT = "名称" }));
            Assert.True(dao.Add(new LO_NEXT_DSH { DSH_ID = "d2", BNS_ID = "B", JGSY_CODE = "C-10002" }));
            // A business row tying B to parent code C is inserted before the Exists checks, which
            // take the parent code as their second argument. X matches no business.
            Db.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE) values ('B','C','1')");
            Assert.True(dao.Exists("C-10001", "C"));
            Assert.False(dao.Exists("C-10001", "X"));

            LO_NEXT_DSH model = dao.GetModel("C-10001", "B");
            Assert.Equal("办公室", model.N_NAME);
            Assert.Equal("0012", model.N_NAME2);                  // MEMO 列的数字样文本原样读回
            Assert.Equal(3, model.N_A_OG2);
            Assert.Null(model.N_R_OG2);
            model.N_NAME = "综合科";
            model.N_R_OG2 = 1;
            Assert.True(dao.Update(model));
            // GetModelbyDSHID is called with the same code and business as GetModel and must
            // return the updated row.
            model = dao.GetModelbyDSHID("C-10001", "B");
            Assert.Equal("综合科", model.N_NAME);
            Assert.Equal(1, model.N_R_OG2);
            Assert.Equal("2", model.CHANGE_TYPE);                 // 变更类型、内容经 GetModel → Update 保留
            Assert.Equal("名称", model.CHANGE_CONTENT);
            DataTable list = dao.GetList("BNS_ID='B'").Tables[0];
            Assert.Equal(2, list.Rows.Count);
            Assert.Equal(typeof(long), list.Columns["N_A_OG2"].DataType);  // LONG 列读回为数
            Assert.Equal(typeof(string), list.Columns["N_NAME2"].DataType);

            Db.Exec("insert into jgsy_common_dsh (JGSY_CODE,BNS_ID) values ('C-10001','B')");
            Db.Exec("insert into LXFS_DSH (JGSY_CODE,BNS_ID) values ('C-10001','B')");
            // DeleteZtqk removes the pending row together with the jgsy_common_dsh and LXFS_DSH
            // rows for the same code and business, all checked below.
            Assert.True(dao.DeleteZtqk("C-10001", "B"));
            Assert.Null(dao.GetModel("C-10001", "B"));
            Assert.Equal(0, Rows("select * from jgsy_common_dsh").Rows.Count + Rows("select * from LXFS_DSH").Rows.Count);

            dao.Add(new LO_NEXT_DSH { DSH_ID = "d3", BNS_ID = "B", JGSY_CODE = "C-10003" });
            Db.Exec("insert into JGZN_DSH (JGSY_CODE,BNS_ID) values ('C-10003','B')");
            Db.Exec("insert into BMLDZS_DSH (JGSY_CODE,BNS_ID) values ('C-10003','B')");
            // DeleteNsjg clears the JGZN_DSH and BMLDZS_DSH rows of C-10003. The next test shows
            // that it also touches LXFS_DSH.
            Assert.True(dao.DeleteNsjg("C-10003", "B"));
            Assert.Equal(0, Rows("select * from JGZN_DSH").Rows.Count + Rows("select * from BMLDZS_DSH").Rows.Count);
            Assert.True(dao.Delete("C-10002"));
            dao.Add(new LO_NEXT_DSH { DSH_ID = "d4", BNS_ID = "B", JGSY_CODE = "C-10004" });
            Assert.True(dao.DeleteList("'C-10004'"));
            // This DAO's GetList needs a full condition, so 1=1 selects every row.
            Assert.Equal(0, dao.GetList("1=1").Tables[0].Rows.Count);
        }

        [Fact]
        public void HashtableTransactionRollsBackWhenOneStatementFails()
        {
            Db.Create();
            var dao = new LO_NEXT_DSHDAO();
            dao.Add(new LO_NEXT_DSH { DSH_ID = "d1", BNS_ID = "B", JGSY_CODE = "C-10001" });
            Db.Exec("insert into jgsy_common_dsh (JGSY_CODE,BNS_ID) values ('C-10001','B')");
            // Dropping LXFS_DSH makes one statement of DeleteNsjg fail, and that must turn the
            // whole call into false.
            Db.Exec("drop table LXFS_DSH");
            Assert.False(dao.DeleteNsjg("C-10001", "B"));
            // The pending row and the jgsy_common_dsh row both survive. The statements therefore
            // run in one transaction that is rolled back on the failure rather than applied one by
            // one.
            Assert.NotNull(dao.GetModel("C-10001", "B"));
            Assert.Single(Rows("select * from jgsy_common_dsh").Rows);
        }

        [Fact]
        public void SY_DSH_Calls()
        {
            Db.Create();
            var dao = new SY_DSHDAO();
            var clsj = new DateTime(2001, 7, 1);
            // CLSJ is a date column, and a date-only value must read back equal. SYRY is left
            // unset so its null can be checked.
            Assert.True(dao.Add(new SY_DSH { JGSY_CODE = "C", BNS_ID = "B", DSH_ID = "d1", MC = "某中心", BZRS = 20, CLSJ = clsj, CHANGE_TYPE = "2" }));
            Assert.True(dao.Exists("C"));
            SY_DSH model = dao.GetModel("C", "B");
            Assert.Equal("某中心", model.MC);
            Assert.Equal(20, model.BZRS);
            Assert.Equal(clsj, model.CLSJ);
            Assert.Null(model.SYRY);

            // A second row for the same code C under business B2 shows whether Update is scoped by
            // business as well as code.
            dao.Add(new SY_DSH { JGSY_CODE = "C", BNS_ID = "B2", DSH_ID = "d2", MC = "另一业务" });
            model.SYRY = 18;
            // Clearing CLSJ checks that Update writes a null date instead of keeping the old one.
            model.CLSJ = null;
            Assert.True(dao.Update(model));
            Assert.Equal("另一业务", dao.GetModel("C", "B2").MC);       // 同一机构在其他业务下的行不被改写
            Assert.Equal("d2", dao.GetModel("C", "B2").DSH_ID);
            model = dao.GetModel("C", "B");
            Assert.Equal(18, model.SYRY);
            Assert.Null(model.CLSJ);
            Assert.Equal(2, dao.GetList("JGSY_CODE='C'").Tables[0].Rows.Count);

            Db.Exec("insert into jgsy_common_dsh (JGSY_CODE,BNS_ID) values ('C','B')");
            Db.Exec("insert into LXFS_DSH (JGSY_CODE,BNS_ID) values ('C','B')");
            Assert.True(dao.DeleteZtqk("C", "B"));
            Assert.Null(dao.GetModel("C", "B"));
            Assert.Equal(0, Rows("select * from jgsy_common_dsh").Rows.Count + Rows("select * from LXFS_DSH").Rows.Count);

            dao.Add(new SY_DSH { JGSY_CODE = "E", BNS_ID = "B" });
            dao.Add(new SY_DSH { JGSY_CODE = "F'1", BNS_ID = "B" });
            // The argument is SQL list text, so the quote inside F'1 is written doubled.
            Assert.True(dao.DeleteList("'C','E','F''1'"));
            dao.Add(new SY_DSH { JGSY_CODE = "G", BNS_ID = "B" });
            // Delete takes only the code, while GetModel also needs the business.
            Assert.True(dao.Delete("G"));
            Assert.Equal(0, dao.GetList("1=1").Tables[0].Rows.Count);
        }

        [Fact]
        public void SY_NSJG_DSH_Calls()
        {
            Db.Create();
            var dao = new SY_NSJG_DSHDAO();
            Assert.True(dao.Add(new SY_NSJG_DSH { JGSY_CODE = "C-60001", BNS_ID = "B", DSH_ID = "d1", SLN_NAME = "检验科", SLN_BZRS = 6, CHANGE_TYPE = "2", CHANGE_CONTENT = "名称" }));
            // The business row ties B to parent code C, which Exists is asked with below.
            Db.Exec("insert into business (BNS_ID,JGSY_CODE,BNS_STATE) values ('B','C','1')");
            Assert.True(dao.Exists("C-60001", "C"));
            // GetModel takes only the internal unit's code, while GetModelbyDshId below also takes
            // the business.
            SY_NSJG_DSH model = dao.GetModel("C-60001");
            Assert.Equal("检验科", model.SLN_NAME);
            Assert.Equal(6, model.SLN_BZRS);
            Assert.Null(model.SLN_SYRY);

            model.SLN_SYRY = 4;
            model.SLN_NAME = "检验中心";
            Assert.True(dao.Update(model));
            model = dao.GetModelbyDshId("C-60001", "B");
            Assert.Equal(4, model.SLN_SYRY);
            Assert.Equal("检验中心", model.SLN_NAME);
            Assert.Equal("2", model.CHANGE_TYPE);
            Assert.Equal("名称", model.CHANGE_CONTENT);
            Assert.Single(dao.GetList("BNS_ID='B'").Tables[0].Rows);

            Db.Exec("insert into JGZN_DSH (JGSY_CODE,BNS_ID) values ('C-60001','B')");
            // DeleteNsjg removes the pending row and its JGZN_DSH row for the same code and
            // business.
            Assert.True(dao.DeleteNsjg("C-60001", "B"));
            Assert.Null(dao.GetModel("C-60001"));
            Assert.Equal(0, Rows("select * from JGZN_DSH").Rows.Count);
            dao.Add(new SY_NSJG_DSH { JGSY_CODE = "C-60002", BNS_ID = "B" });
            dao.Add(new SY_NSJG_DSH { JGSY_CODE = "C-60003", BNS_ID = "B" });
            Assert.True(dao.Delete("C-60002"));
            Assert.True(dao.DeleteList("'C-60003'"));
            Assert.Equal(0, dao.GetList("1=1").Tables[0].Rows.Count);
        }

        [Fact]
        public void Sys_DataVersion_Calls()
        {
            Db.Create();
            var dao = new Sys_DataVersionDAO();
            dao.Add(new Sys_DataVersion { jgsy_code = "C", Up_Values = 1 });
            Sys_DataVersion model = dao.GetModel("C");
            Assert.Equal(1, model.Up_Values);
            Assert.Null(model.Down_Values);

            // Update gets a new entity keyed only by jgsy_code, and it overwrites both counters of
            // row C.
            Assert.True(dao.Update(new Sys_DataVersion { jgsy_code = "C", Up_Values = 2, Down_Values = 3 }));
            model = dao.GetModel("C");
            Assert.Equal(2, model.Up_Values);
            Assert.Equal(3, model.Down_Values);
            Assert.Single(dao.GetList(" and jgsy_code='C'").Tables[0].Rows);
            // An unknown code gives null rather than an exception. D is then added so that
            // deleting C can be shown to leave D in place.
            Assert.Null(dao.GetModel("D"));
            dao.Add(new Sys_DataVersion { jgsy_code = "D", Up_Values = 1 });
            Assert.True(dao.Delete("C"));
            Assert.Null(dao.GetModel("C"));
            Assert.NotNull(dao.GetModel("D"));
        }

        [Fact]
        public void ZJ_WJYS_Calls()
        {
            Db.Create();
            var dao = new ZJ_WJYSDAO();
            // CJSJ is held as text, so the timestamp must come back as the same string. ISENCRYPT
            // is left unset so its null can be checked.
            Assert.True(dao.Add(new ZJ_WJYS { YSBH_PK = "y1", WJMC = "a.jpg", CCLJ = "photo", CJSJ = "2024-01-02 10:00:00", ISZIP = 0, XM_FK = "x" }));
            // BZ contains a single quote, which Add and GetModel must carry through intact.
            Assert.True(dao.Add(new ZJ_WJYS { YSBH_PK = "y2", WJMC = "b.doc", BZ = "O'Neil" }));
            Assert.True(dao.Exists("y1"));

            ZJ_WJYS model = dao.GetModel("y1");
            Assert.Equal("a.jpg", model.WJMC);
            Assert.Equal("2024-01-02 10:00:00", model.CJSJ);
            Assert.Equal(0, model.ISZIP);
            Assert.Null(model.ISENCRYPT);
            Assert.Equal("O'Neil", dao.GetModel("y2").BZ);

            model.ISENCRYPT = 1;
            Assert.True(dao.Update(model));
            Assert.Equal(1, dao.GetModel("y1").ISENCRYPT);
            Assert.True(dao.UpdateWJLJ("X:\\OPDATA\\PIC"));                  // 无 WHERE：每一行
            // Both y1 and y2 now carry the new path, so the count is two.
            Assert.Equal(2, dao.GetList("CCLJ='X:\\OPDATA\\PIC'").Tables[0].Rows.Count);

            // This row links business B to y1 through YSBH_PKS, so GetPicName("B") yields y1's
            // file name only.
            Db.Exec("insert into t_ry_jbxx_dsh (ID,BNS_ID,YSBH_PKS) values ('p1','B','y1')");
            Assert.Equal(new[] { "a.jpg" }, dao.GetPicName("B").ToArray());

            // DeletebyFjmc deletes by file name, here removing y2.
            Assert.True(dao.DeletebyFjmc("b.doc"));
            dao.Add(new ZJ_WJYS { YSBH_PK = "y3", WJMC = "c" });
            Assert.True(dao.DeleteList("'y3'"));
            Assert.True(dao.Delete("y1"));
            Assert.Equal(0, dao.GetList("").Tables[0].Rows.Count);
        }
    }
}
