using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// BUSINESS_BZHZ:证书认证业务（编制核准）办理信息
    /// </summary>
    [Serializable]
    public class BUSINESS_BZHZ
    {
        /// <summary>
        /// 业务ID（本年编制调整变更次号）
        /// </summary>
        private string _bns_id;

        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 业务状态（0已建，1办理中，2已提交）
        /// </summary>
        private string _bns_state;

        /// <summary>
        /// 业务开始时间
        /// </summary>
        private DateTime? _bns_starttime;

        /// <summary>
        /// 区划代码
        /// </summary>
        private string _dep_code;

        /// <summary>
        /// 用户名
        /// </summary>
        private string _username;

        /// <summary>
        /// 业务结束时间
        /// </summary>
        private DateTime? _bns_endtime;

        /// <summary>
        /// 当前跟踪ID
        /// </summary>
        private string _current_trackid;

        /// <summary>
        /// 机构事业名称
        /// </summary>
        private string _jgsy_name;

        /// <summary>
        /// 区划名称
        /// </summary>
        private string _dep_name;

        /// <summary>
        /// 机构事业类型
        /// </summary>
        private string _jgsy_type;

        /// <summary>
        /// 用户ID
        /// </summary>
        private string _userid;

        /// <summary>
        /// 通知单号
        /// </summary>
        private string _tzdh;

        /// <summary>
        /// 审核部门
        /// </summary>
        private string _check_dep;

        /// <summary>
        /// 业务ID（本年编制调整变更次号）
        /// </summary>
        public string BNS_ID
        {
            set { _bns_id = value; }
            get { return _bns_id; }
        }
        /// <summary>
        /// 机构事业代码
        /// </summary>
        public string JGSY_CODE
        {
            set { _jgsy_code = value; }
            get { return _jgsy_code; }
        }
        /// <summary>
        /// 业务状态（0已建，1办理中，2已提交）
        /// </summary>
        public string BNS_STATE
        {
            set { _bns_state = value; }
            get { return _bns_state; }
        }
        /// <summary>
        /// 业务开始时间
        /// </summary>
        public DateTime? BNS_STARTTIME
        {
            set { _bns_starttime = value; }
            get { return _bns_starttime; }
        }
        /// <summary>
        /// 区划代码
        /// </summary>
        public string DEP_CODE
        {
            set { _dep_code = value; }
            get { return _dep_code; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        public string USERNAME
        {
            set { _username = value; }
            get { return _username; }
        }
        /// <summary>
        /// 业务结束时间
        /// </summary>
        public DateTime? BNS_ENDTIME
        {
            set { _bns_endtime = value; }
            get { return _bns_endtime; }
        }
        /// <summary>
        /// 当前跟踪ID
        /// </summary>
        public string CURRENT_TRACKID
        {
            set { _current_trackid = value; }
            get { return _current_trackid; }
        }
        /// <summary>
        /// 机构事业名称
        /// </summary>
        public string JGSY_NAME
        {
            set { _jgsy_name = value; }
            get { return _jgsy_name; }
        }
        /// <summary>
        /// 区划名称
        /// </summary>
        public string DEP_NAME
        {
            set { _dep_name = value; }
            get { return _dep_name; }
        }
        /// <summary>
        /// 机构事业类型
        /// </summary>
        public string JGSY_TYPE
        {
            set { _jgsy_type = value; }
            get { return _jgsy_type; }
        }
        /// <summary>
        /// 用户ID
        /// </summary>
        public string USERID
        {
            set { _userid = value; }
            get { return _userid; }
        }
        /// <summary>
        /// 通知单号
        /// </summary>
        public string TZDH
        {
            set { _tzdh = value; }
            get { return _tzdh; }
        }
        /// <summary>
        /// 审核部门
        /// </summary>
        public string CHECK_DEP
        {
            set { _check_dep = value; }
            get { return _check_dep; }
        }
    }
}
