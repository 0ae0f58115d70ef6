using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// SY_NSJG_DSH:事业单位内设机构待审核信息
    /// </summary>
    [Serializable]
    public class SY_NSJG_DSH
    {
        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 内设机构全称
        /// </summary>
        private string _sln_name;

        /// <summary>
        /// 内设机构简称
        /// </summary>
        private string _sln_name2;

        /// <summary>
        /// 机构规格
        /// </summary>
        private string _sln_jggg;

        /// <summary>
        /// 机构编制文号
        /// </summary>
        private string _sln_jgbzwh;

        /// <summary>
        /// SLN_A_NSJGZS
        /// </summary>
        private int? _sln_a_nsjgzs;

        /// <summary>
        /// SLN_R_NSJGZS
        /// </summary>
        private int? _sln_r_nsjgzs;

        /// <summary>
        /// SLN_BZRS_ZJ
        /// </summary>
        private int? _sln_bzrs_zj;

        /// <summary>
        /// SLN_SYRY_ZJ
        /// </summary>
        private int? _sln_syry_zj;

        /// <summary>
        /// SLN_BZRS
        /// </summary>
        private int? _sln_bzrs;

        /// <summary>
        /// SLN_SYRY
        /// </summary>
        private int? _sln_syry;

        /// <summary>
        /// SLN_CZBKBZRS
        /// </summary>
        private int? _sln_czbkbzrs;

        /// <summary>
        /// SLN_CZBKSYRY
        /// </summary>
        private int? _sln_czbksyry;

        /// <summary>
        /// SLN_JFZLBZRS
        /// </summary>
        private int? _sln_jfzlbzrs;

        /// <summary>
        /// SLN_JFZLSYRY
        /// </summary>
        private int? _sln_jfzlsyry;

        /// <summary>
        /// SLN_QYGLBZRS
        /// </summary>
        private int? _sln_qyglbzrs;

        /// <summary>
        /// SLN_QYHSYRY
        /// </summary>
        private int? _sln_qyhsyry;

        /// <summary>
        /// SLN_QEBKBZRS
        /// </summary>
        private int? _sln_qebkbzrs;

        /// <summary>
        /// SLN_QEBKSYRY
        /// </summary>
        private int? _sln_qebksyry;

        /// <summary>
        /// SLN_CEBTBZRS
        /// </summary>
        private int? _sln_cebtbzrs;

        /// <summary>
        /// SLN_CEBTSYRY
        /// </summary>
        private int? _sln_cebtsyry;

        /// <summary>
        /// SLN_A_GWFL
        /// </summary>
        private int? _sln_a_gwfl;

        /// <summary>
        /// SLN_R_GWFL
        /// </summary>
        private int? _sln_r_gwfl;

        /// <summary>
        /// SLN_A_XZGLRY
        /// </summary>
        private int? _sln_a_xzglry;

        /// <summary>
        /// SLN_R_XZGLRY
        /// </summary>
        private int? _sln_r_xzglry;

        /// <summary>
        /// SLN_A_ZYJSRY
        /// </summary>
        private int? _sln_a_zyjsry;

        /// <summary>
        /// SLN_R_ZYJSRY
        /// </summary>
        private int? _sln_r_zyjsry;

        /// <summary>
        /// SLN_A_SCGRS
        /// </summary>
        private int? _sln_a_scgrs;

        /// <summary>
        /// SLN_R_SCGRS
        /// </summary>
        private int? _sln_r_scgrs;

        /// <summary>
        /// SLN_A_HQGZRY
        /// </summary>
        private int? _sln_a_hqgzry;

        /// <summary>
        /// SLN_R_HQGZRY
        /// </summary>
        private int? _sln_r_hqgzry;

        /// <summary>
        /// SLN_A_QTRY
        /// </summary>
        private int? _sln_a_qtry;

        /// <summary>
        /// SLN_R_QTRY
        /// </summary>
        private int? _sln_r_qtry;

        /// <summary>
        /// SLN_GWYDJS
        /// </summary>
        private int? _sln_gwydjs;

        /// <summary>
        /// 机构事业状态
        /// </summary>
        private string _jgsy_states;

        /// <summary>
        /// SLN_STANDBY1
        /// </summary>
        private string _sln_standby1;

        /// <summary>
        /// SLN_STANDBY2
        /// </summary>
        private string _sln_standby2;

        /// <summary>
        /// SLN_STANDBY3
        /// </summary>
        private string _sln_standby3;

        /// <summary>
        /// SLN_STANDBY4
        /// </summary>
        private string _sln_standby4;

        /// <summary>
        /// 机构类别
        /// </summary>
        private string _sln_class;

        /// <summary>
        /// SLN_A_TSGW
        /// </summary>
        private int? _sln_a_tsgw;

        /// <summary>
        /// SLN_R_TSGW
        /// </summary>
        private int? _sln_r_tsgw;

        /// <summary>
        /// 待审核序号
        /// </summary>
        private string _dsh_id;

        /// <summary>
        /// 业务ID（本年编制调整变更次号）
        /// </summary>
        private string _bns_id;

        /// <summary>
        /// 机构变动类型:0未改变
        /// </summary>
        private string _change_type;

        /// <summary>
        /// 机构变动原因
        /// </summary>
        private string _change_content;

        /// <summary>
        /// 机构事业代码
        /// </summary>
        public string JGSY_CODE
        {
            set { _jgsy_code = value; }
            get { return _jgsy_code; }
        }
        /// <summary>
        /// 内设机构全称
        /// </summary>
        public string SLN_NAME
        {
            set { _sln_name = value; }
            get { return _sln_name; }
        }
        /// <summary>
        /// 内设机构简称
        /// </summary>
        public string SLN_NAME2
        {
            set { _sln_name2 = value; }
            get { return _sln_name2; }
        }
        /// <summary>
        /// 机构规格
        /// </summary>
        public string SLN_JGGG
        {
            set { _sln_jggg = value; }
            get { return _sln_jggg; }
        }
        /// <summary>
        /// 机构编制文号
        /// </summary>
        public string SLN_JGBZWH
        {
            set { _sln_jgbzwh = value; }
            get { return _sln_jgbzwh; }
        }
        /// <summary>
        /// SLN_A_NSJGZS
        /// </summary>
        public int? SLN_A_NSJGZS
        {
            set { _sln_a_nsjgzs = value; }
            get { return _sln_a_nsjgzs; }
        }
        /// <summary>
        /// SLN_R_NSJGZS
        /// </summary>
        public int? SLN_R_NSJGZS
        {
            set { _sln_r_nsjgzs = value; }
            get { return _sln_r_nsjgzs; }
        }
        /// <summary>
        /// SLN_BZRS_ZJ
        /// </summary>
        public int? SLN_BZRS_ZJ
        {
            set { _sln_bzrs_zj = value; }
            get { return _sln_bzrs_zj; }
        }
        /// <summary>
        /// SLN_SYRY_ZJ
        /// </summary>
        public int? SLN_SYRY_ZJ
        {
            set { _sln_syry_zj = value; }
            get { return _sln_syry_zj; }
        }
        /// <summary>
        /// SLN_BZRS
        /// </summary>
        public int? SLN_BZRS
        {
            set { _sln_bzrs = value; }
            get { return _sln_bzrs; }
        }
        /// <summary>
        /// SLN_SYRY
        /// </summary>
        public int? SLN_SYRY
        {
            set { _sln_syry = value; }
            get { return _sln_syry; }
        }
        /// <summary>
        /// SLN_CZBKBZRS
        /// </summary>
        public int? SLN_CZBKBZRS
        {
            set { _sln_czbkbzrs = value; }
            get { return _sln_czbkbzrs; }
        }
        /// <summary>
        /// SLN_CZBKSYRY
        /// </summary>
        public int? SLN_CZBKSYRY
        {
            set { _sln_czbksyry = value; }
            get { return _sln_czbksyry; }
        }
        /// <summary>
        /// SLN_JFZLBZRS
        /// </summary>
        public int? SLN_JFZLBZRS
        {
            set { _sln_jfzlbzrs = value; }
            get { return _sln_jfzlbzrs; }
        }
        /// <summary>
        /// SLN_JFZLSYRY
        /// </summary>
        public int? SLN_JFZLSYRY
        {
            set { _sln_jfzlsyry = value; }
            get { return _sln_jfzlsyry; }
        }
        /// <summary>
        /// SLN_QYGLBZRS
        /// </summary>
        public int? SLN_QYGLBZRS
        {
            set { _sln_qyglbzrs = value; }
            get { return _sln_qyglbzrs; }
        }
        /// <summary>
        /// SLN_QYHSYRY
        /// </summary>
        public int? SLN_QYHSYRY
        {
            set { _sln_qyhsyry = value; }
            get { return _sln_qyhsyry; }
        }
        /// <summary>
        /// SLN_QEBKBZRS
        /// </summary>
        public int? SLN_QEBKBZRS
        {
            set { _sln_qebkbzrs = value; }
            get { return _sln_qebkbzrs; }
        }
        /// <summary>
        /// SLN_QEBKSYRY
        /// </summary>
        public int? SLN_QEBKSYRY
        {
            set { _sln_qebksyry = value; }
            get { return _sln_qebksyry; }
        }
        /// <summary>
        /// SLN_CEBTBZRS
        /// </summary>
        public int? SLN_CEBTBZRS
        {
            set { _sln_cebtbzrs = value; }
            get { return _sln_cebtbzrs; }
        }
        /// <summary>
        /// SLN_CEBTSYRY
        /// </summary>
        public int? SLN_CEBTSYRY
        {
            set { _sln_cebtsyry = value; }
            get { return _sln_cebtsyry; }
        }
        /// <summary>
        /// SLN_A_GWFL
        /// </summary>
        public int? SLN_A_GWFL
        {
            set { _sln_a_gwfl = value; }
            get { return _sln_a_gwfl; }
        }
        /// <summary>
        /// SLN_R_GWFL
        /// </summary>
        public int? SLN_R_GWFL
        {
            set { _sln_r_gwfl = value; }
            get { return _sln_r_gwfl; }
        }
        /// <summary>
        /// SLN_A_XZGLRY
        /// </summary>
        public int? SLN_A_XZGLRY
        {
            set { _sln_a_xzglry = value; }
            get { return _sln_a_xzglry; }
        }
        /// <summary>
        /// SLN_R_XZGLRY
        /// </summary>
        public int? SLN_R_XZGLRY
        {
            set { _sln_r_xzglry = value; }
            get { return _sln_r_xzglry; }
        }
        /// <summary>
        /// SLN_A_ZYJSRY
        /// </summary>
        public int? SLN_A_ZYJSRY
        {
            set { _sln_a_zyjsry = value; }
            get { return _sln_a_zyjsry; }
        }
        /// <summary>
        /// SLN_R_ZYJSRY
        /// </summary>
        public int? SLN_R_ZYJSRY
        {
            set { _sln_r_zyjsry = value; }
            get { return _sln_r_zyjsry; }
        }
        /// <summary>
        /// SLN_A_SCGRS
        /// </summary>
        public int? SLN_A_SCGRS
        {
            set { _sln_a_scgrs = value; }
            get { return _sln_a_scgrs; }
        }
        /// <summary>
        /// SLN_R_SCGRS
        /// </summary>
        public int? SLN_R_SCGRS
        {
            set { _sln_r_scgrs = value; }
            get { return _sln_r_scgrs; }
        }
        /// <summary>
        /// SLN_A_HQGZRY
        /// </summary>
        public int? SLN_A_HQGZRY
        {
            set { _sln_a_hqgzry = value; }
            get { return _sln_a_hqgzry; }
        }
        /// <summary>
        /// SLN_R_HQGZRY
        /// </summary>
        public int? SLN_R_HQGZRY
        {
            set { _sln_r_hqgzry = value; }
            get { return _sln_r_hqgzry; }
        }
        /// <summary>
        /// SLN_A_QTRY
        /// </summary>
        public int? SLN_A_QTRY
        {
            set { _sln_a_qtry = value; }
            get { return _sln_a_qtry; }
        }
        /// <summary>
        /// SLN_R_QTRY
        /// </summary>
        public int? SLN_R_QTRY
        {
            set { _sln_r_qtry = value; }
            get { return _sln_r_qtry; }
        }
        /// <summary>
        /// SLN_GWYDJS
        /// </summary>
        public int? SLN_GWYDJS
        {
            set { _sln_gwydjs = value; }
            get { return _sln_gwydjs; }
        }
        /// <summary>
        /// 机构事业状态
        /// </summary>
        public string JGSY_STATES
        {
            set { _jgsy_states = value; }
            get { return _jgsy_states; }
        }
        /// <summary>
        /// SLN_STANDBY1
        /// </summary>
        public string SLN_STANDBY1
        {
            set { _sln_standby1 = value; }
            get { return _sln_standby1; }
        }
        /// <summary>
        /// SLN_STANDBY2
        /// </summary>
        public string SLN_STANDBY2
        {
            set { _sln_standby2 = value; }
            get { return _sln_standby2; }
        }
        /// <summary>
        /// SLN_STANDBY3
        /// </summary>
        public string SLN_STANDBY3
        {
            set { _sln_standby3 = value; }
            get { return _sln_standby3; }
        }
        /// <summary>
        /// SLN_STANDBY4
        /// </summary>
        public string SLN_STANDBY4
        {
            set { _sln_standby4 = value; }
            get { return _sln_standby4; }
        }
        /// <summary>
        /// 机构类别
        /// </summary>
        public string SLN_CLASS
        {
            set { _sln_class = value; }
            get { return _sln_class; }
        }
        /// <summary>
        /// SLN_A_TSGW
        /// </summary>
        public int? SLN_A_TSGW
        {
            set { _sln_a_tsgw = value; }
            get { return _sln_a_tsgw; }
        }
        /// <summary>
        /// SLN_R_TSGW
        /// </summary>
        public int? SLN_R_TSGW
        {
            set { _sln_r_tsgw = value; }
            get { return _sln_r_tsgw; }
        }
        /// <summary>
        /// 待审核序号
        /// </summary>
        public string DSH_ID
        {
            set { _dsh_id = value; }
            get { return _dsh_id; }
        }
        /// <summary>
        /// 业务ID（本年编制调整变更次号）
        /// </summary>
        public string BNS_ID
        {
            set { _bns_id = value; }
            get { return _bns_id; }
        }
        /// <summary>
        /// 机构变动类型:0未改变
        /// </summary>
        public string CHANGE_TYPE
        {
            set { _change_type = value; }
            get { return _change_type; }
        }
        /// <summary>
        /// 机构变动原因
        /// </summary>
        public string CHANGE_CONTENT
        {
            set { _change_content = value; }
            get { return _change_content; }
        }
    }
}
