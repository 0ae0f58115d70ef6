using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// Sys_DataVersion:单位数据版本
    /// </summary>
    [Serializable]
    public class Sys_DataVersion
    {
        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 上传数据版本
        /// </summary>
        private int? _up_values;

        /// <summary>
        /// 下载数据版本
        /// </summary>
        private int? _down_values;

        /// <summary>
        /// 机构事业代码
        /// </summary>
        public string jgsy_code
        {
            set { _jgsy_code = value; }
            get { return _jgsy_code; }
        }
        /// <summary>
        /// 上传数据版本
        /// </summary>
        public int? Up_Values
        {
            set { _up_values = value; }
            get { return _up_values; }
        }
        /// <summary>
        /// 下载数据版本
        /// </summary>
        public int? Down_Values
        {
            set { _down_values = value; }
            get { return _down_values; }
        }
    }
}
