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
