/*
 * Reads rows from sys_configure through sys_configureDAO, either all of them or those of one
 * configuration type.
 */
using System.Collections.Generic;
using Mimeza.OrgCertificate.DAL;
using Mimeza.OrgCertificate.Model;

namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 系统配置
    /// </summary>
    public class sys_configureService
    {
        private readonly sys_configureDAO dal = new sys_configureDAO();

        /// <summary>
        /// 全部配置（申报配置为其中 SCONF_FLAG 为 "2" 的行）
        /// </summary>
        public List<sys_configure> GetApplyConfigure()
        {
            // A null type asks the DAO for every row; callers pick the rows they need from the
            // result.
            return dal.GetList(null);
        }

        /// <summary>
        /// 按配置类型取一行，无此类型时为 null
        /// </summary>
        public sys_configure GetConfigByType(string type)
        {
            List<sys_configure> list = dal.GetList(type);
            // When several rows share a type, the first one the DAO returns is used.
            return list.Count > 0 ? list[0] : null;
        }
    }
}
