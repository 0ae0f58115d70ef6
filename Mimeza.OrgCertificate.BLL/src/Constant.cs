namespace Mimeza.OrgCertificate.BLL
{
    /// <summary>
    /// 常量
    /// </summary>
    public static class Constant
    {
        /// <summary>
        /// appSettings 键：记住的用户名
        /// </summary>
        public const string REMEMBERED_USER_NAME = "RememberedUserName";
        /// <summary>
        /// appSettings 键：是否记住用户名
        /// </summary>
        public const string IS_REMEMBER_USER_NAME = "IsRememberUserName";
        public const string TRUE = "true";
        public const string FALSE = "false";

        #region 导入初始化数据包
        /// <summary>
        /// appSettings 键：当前数据库文件名
        /// </summary>
        public const string CURRENT_DB_NAME = "CurrentDBName";
        /// <summary>
        /// appSettings 键：备份数据库文件名
        /// </summary>
        public const string BACKUP_DB_NAME = "BackupDBName";
        public const string DATA_INIT_SUCCESS_MSG = "数据初始化成功!";
        public const string DATA_INIT_FAILED_MSG = "数据初始化失败!";
        public const string DATA_INIT_FAIL_MSG = "数据初始化失败:";
        public const string CURRENT_OLD_DATA_BACKUP_MSG = "正在备份原有数据...";
        public const string CURRENT_READ_IMPORT_DATA_MSG = "正在读取导入数据...";
        public const string INIT_DATA_AND_CANOT_CLOSE_FRM_MSG = "正在初始化数据,不能关闭窗口!";
        /// <summary>
        /// 系统配置类型：系统类型（SCONF_FLAG 为 "0" 时隐藏导航项）
        /// </summary>
        public const string SYSTYPE = "SysType";
        /// <summary>
        /// Navigation.xml 中导航项是否显示的属性名
        /// </summary>
        public const string VISIBLE = "visible";
        public const string ZERO_STRING = "0";
        #endregion

        #region 机构类型
        /// <summary>
        /// 主管部门
        /// </summary>
        public const string JGLX_ZGBM = "04";
        /// <summary>
        /// 主管部门内设机构
        /// </summary>
        public const string JGLX_ZGBMNSJG = "05";
        /// <summary>
        /// 下设机构
        /// </summary>
        public const string JGLX_XSJG = "06";
        /// <summary>
        /// 下设机构内设机构
        /// </summary>
        public const string JGLX_XSJGNSJG = "07";
        /// <summary>
        /// 街乡镇
        /// </summary>
        public const string JGLX_JXZH = "10";
        /// <summary>
        /// 街乡镇内设机构
        /// </summary>
        public const string JGLX_JXZHNSJG = "11";
        /// <summary>
        /// 事业单位
        /// </summary>
        public const string JGLX_SYDW = "12";
        /// <summary>
        /// 事业单位内设机构
        /// </summary>
        public const string JGLX_SYDWNSJG = "13";
        /// <summary>
        /// 事业单位内设机构（按编制职数字典对照类型 06 取名称的机构类型）
        /// </summary>
        public const string DBZ_JGTYPE_SYDWNSJG = "13";
        #endregion

        #region 操作日志、人员导出
        /// <summary>
        /// 操作类型
        /// </summary>
        public enum HandleType { EXPORTBUTTON }
        /// <summary>
        /// 操作模块
        /// </summary>
        public enum Sender { SYRYMK }
        /// <summary>
        /// 人员导出类型
        /// </summary>
        public enum ExportRyType { PATENRYEXCEL }
        #endregion
    }
}
