/*
 * Calls the internal CreatNewJgsyInfo.SetCodeValue by reflection to get the next child code under
 * parent P. Saved codes go into jgsy_common and pending codes into jgsy_common_dsh. The expected
 * code is one above the highest of either table: for example, P-10003 and P-10001 saved with
 * P-10009 and P-10002 pending give P-10010. With no codes, type 04 starts at P-10001 and type 12
 * at P-60001.
 */
using System;
using OrgCertificate.CommonCtrl;
using Xunit;

namespace OrgCertificate.Tests
{
    /// <summary>
    /// CreatNewJgsyInfo (internal): the next code for a new internal unit from the saved and the pending codes.
    /// </summary>
    public class CreatNewJgsyInfoTests
    {
        [Theory]
        [InlineData("P-10001,P-10002,P-10003", "", "04", "P-10004")]
        [InlineData("P-10003,P-10001", "P-10009,P-10002", "04", "P-10010")]
        [InlineData("P-10008", "P-10005", "04", "P-10009")]
        [InlineData("", "", "04", "P-10001")]
        [InlineData("", "", "12", "P-60001")]
        [InlineData("", "P-60005", "12", "P-60006")]
        [InlineData("P-99999", "", "04", "P-")] // six digits match no case of the padding switch: empty last segment
        public void The_next_code_follows_the_highest_saved_or_pending_code_under_the_parent(string saved, string pending, string type, string expected)
        {
            TestDatabase.Create();
            // Decoys: a grandchild under P-10001 and a child of Q. Neither may raise the result,
            // or the first case would not give P-10004.
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('P-10001-10007','P-10001','科室下级','05')");
            TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('Q-10050','Q','别处','05')");
            foreach (string code in saved.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                TestDatabase.Exec("insert into jgsy_common (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('" + code + "','P','" + code + "','05')");
            foreach (string code in pending.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                TestDatabase.Exec("insert into jgsy_common_dsh (JGSY_CODE,JGSY_PARENT_CODE,JGSY_NAME,JGSY_TYPE) values ('" + code + "','P','" + code + "','05')");

            // The type is internal, so it is found by name and built with the nonPublic flag.
            Type type_ = typeof(CheckData).Assembly.GetType("OrgCertificate.CommonCtrl.CreatNewJgsyInfo");
            object creator = Activator.CreateInstance(type_, true);
            Assert.Equal(expected, type_.GetMethod("SetCodeValue").Invoke(creator, new object[] { "P", type }));
        }
    }
}
