/*
 * Writes to the sys_log table. GetMaxSysLogOrder works out the next ordinal for LOG_ORDER, and Add
 * inserts one entry with all five columns taken from the model.
 */
using System.Data;
using System.Data.OleDb;
using Mimeza.OrgCertificate.Model;
using Mimeza.OrgCertificate.Tools;

namespace Mimeza.OrgCertificate.DAL
{
    /// <summary>
    /// 数据访问类:sys_log（操作日志）
    /// </summary>
    public class sys_logDAO
    {
        /// <summary>
        /// 下一条日志的序号（现有最大序号加一，无日志时为 1）
        /// </summary>
        public int GetMaxSysLogOrder()
        {
            object max = DBHelperOleDb.Query("select max(LOG_ORDER) from sys_log").Tables[0].Rows[0][0];
            // max over an empty table returns DBNull, so the first entry gets 1. If the current
            // maximum is 41, the result is 42.
            return max == System.DBNull.Value ? 1 : System.Convert.ToInt32(max) + 1;
        }

        /// <summary>
        /// 增加一条日志
        /// </summary>
        public bool Add(sys_log model)
        {
            // The parameters follow the order of the placeholders in the insert, because OleDb
            // binds parameters in SQL text by position, not by name.
            OleDbParameter[] parameters = {
                new OleDbParameter("@LOG_ID", OleDbType.VarChar, 36),
                new OleDbParameter("@LOG_TIME", OleDbType.Date),
                new OleDbParameter("@LOG_USER", OleDbType.VarChar, 32),
                new OleDbParameter("@LOG_CONTENT", OleDbType.VarChar, 255),
                new OleDbParameter("@LOG_ORDER", OleDbType.Integer) };
            parameters[0].Value = model.LOG_ID;
            parameters[1].Value = model.LOG_TIME;
            parameters[2].Value = model.LOG_USER;
            parameters[3].Value = model.LOG_CONTENT;
            parameters[4].Value = model.LOG_ORDER;
            // Returns true when the insert reports at least one affected row.
            return DBHelperOleDb.ExecuteSql("insert into sys_log (LOG_ID,LOG_TIME,LOG_USER,LOG_CONTENT,LOG_ORDER) values (@LOG_ID,@LOG_TIME,@LOG_USER,@LOG_CONTENT,@LOG_ORDER)", parameters) > 0;
        }
    }
}
