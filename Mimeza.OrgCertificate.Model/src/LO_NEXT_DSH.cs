using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// LO_NEXT_DSH:下设机构待审核信息
    /// </summary>
    [Serializable]
    public class LO_NEXT_DSH
    {
        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 地市县代码
        /// </summary>
        private string _geocode;

        /// <summary>
        /// 机构全称
        /// </summary>
        private string _n_name;

        /// <summary>
        /// 机构简称
        /// </summary>
        private string _n_name2;

        /// <summary>
        /// 规范简称
        /// </summary>
        private string _n_name_gfjc;

        /// <summary>
        /// 习惯简称
        /// </summary>
        private string _n_name_xgjc;

        /// <summary>
        /// 业务中使用的机构简称
        /// </summary>
        private string _n_b_name;

        /// <summary>
        /// 系统类别
        /// </summary>
        private string _n_xtlb;

        /// <summary>
        /// 机构级别
        /// </summary>
        private string _n_grade;

        /// <summary>
        /// 机构类别（机关，事业）
        /// </summary>
        private string _n_class;

        /// <summary>
        /// 机构类型
        /// </summary>
        private string _n_type;

        /// <summary>
        /// 机构证书号
        /// </summary>
        private string _n_doc_no;

        /// <summary>
        /// 组织机构代码
        /// </summary>
        private string _n_zzjgdm;

        /// <summary>
        /// 行政领导职数
        /// </summary>
        private int? _n_a_og2;

        /// <summary>
        /// 行政领导职数已用数
        /// </summary>
        private int? _n_r_og2;

        /// <summary>
        /// 行政工勤人员职数
        /// </summary>
        private int? _n_a_xz_st;

        /// <summary>
        /// 行政工勤人员职数已用数
        /// </summary>
        private int? _n_r_xz_st;

        /// <summary>
        /// 处级及以下领导职数
        /// </summary>
        private int? _n_a_gq;

        /// <summary>
        /// 处级及以下领导职数已用
        /// </summary>
        private int? _n_r_gq;

        /// <summary>
        /// 局级正职及以上其他领导职数
        /// </summary>
        private int? _n_a_jgqt;

        /// <summary>
        /// 局级正职及以上其他领导职数已用
        /// </summary>
        private int? _n_r_jgqt;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _n_a_lt_st;

        /// <summary>
        /// 二级领导职数合计已用
        /// </summary>
        private int? _n_r_lt_st;

        /// <summary>
        /// 一级领导职数合计
        /// </summary>
        private int? _n_a_l1_nu;

        /// <summary>
        /// 一级领导职数合计已用
        /// </summary>
        private int? _n_r_l1_nu;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _n_a_l2_nu;

        /// <summary>
        /// 二级领导职数合计已用
        /// </summary>
        private int? _n_r_l2_nu;

        /// <summary>
        /// 备注
        /// </summary>
        private string _n_beizhu;

        /// <summary>
        /// 政法专项编制
        /// </summary>
        private int? _n_a_zj;

        /// <summary>
        /// 政法专项编制已用
        /// </summary>
        private int? _n_r_zj;

        /// <summary>
        /// 政策专职式编制
        /// </summary>
        private int? _n_zhouzhuan;

        /// <summary>
        /// 政策奖章数
        /// </summary>
        private int? _n_jzbz;

        /// <summary>
        /// 政法机关新增编制数
        /// </summary>
        private int? _n_jzrs;

        /// <summary>
        /// 挂靠各群机关兼职的领导职数
        /// </summary>
        private int? _n_r_gwydjs;

        /// <summary>
        /// 机构事业状态
        /// </summary>
        private string _jgsy_states;

        /// <summary>
        /// N_STANDBY1
        /// </summary>
        private string _n_standby1;

        /// <summary>
        /// N_STANDBY2
        /// </summary>
        private string _n_standby2;

        /// <summary>
        /// N_STANDBY3
        /// </summary>
        private string _n_standby3;

        /// <summary>
        /// N_STANDBY4
        /// </summary>
        private string _n_standby4;

        /// <summary>
        /// 政府内设机构类别
        /// </summary>
        private string _n_zfnsjglb;

        /// <summary>
        /// 其他工作机构数
        /// </summary>
        private int? _qtgzjgs;

        /// <summary>
        /// 其他工作机构已用数
        /// </summary>
        private int? _qtgzjgsys;

        /// <summary>
        /// 法人注册代码
        /// </summary>
        private string _incorporator;

        /// <summary>
        /// 离休人员数
        /// </summary>
        private int? _n_a_ll;

        /// <summary>
        /// 离休人员数已用数
        /// </summary>
        private int? _n_r_ll;

        /// <summary>
        /// 机构事业编制
        /// </summary>
        private int? _n_a_jgsy;

        /// <summary>
        /// 机构事业编制已用数
        /// </summary>
        private int? _n_r_jgsy;

        /// <summary>
        /// 其他事业编制
        /// </summary>
        private int? _n_a_qtsy;

        /// <summary>
        /// 其他事业编制已用数
        /// </summary>
        private int? _n_r_qtsy;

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
        /// 地市县代码
        /// </summary>
        public string GEOCODE
        {
            set { _geocode = value; }
            get { return _geocode; }
        }
        /// <summary>
        /// 机构全称
        /// </summary>
        public string N_NAME
        {
            set { _n_name = value; }
            get { return _n_name; }
        }
        /// <summary>
        /// 机构简称
        /// </summary>
        public string N_NAME2
        {
            set { _n_name2 = value; }
            get { return _n_name2; }
        }
        /// <summary>
        /// 规范简称
        /// </summary>
        public string N_NAME_GFJC
        {
            set { _n_name_gfjc = value; }
            get { return _n_name_gfjc; }
        }
        /// <summary>
        /// 习惯简称
        /// </summary>
        public string N_NAME_XGJC
        {
            set { _n_name_xgjc = value; }
            get { return _n_name_xgjc; }
        }
        /// <summary>
        /// 业务中使用的机构简称
        /// </summary>
        public string N_B_NAME
        {
            set { _n_b_name = value; }
            get { return _n_b_name; }
        }
        /// <summary>
        /// 系统类别
        /// </summary>
        public string N_XTLB
        {
            set { _n_xtlb = value; }
            get { return _n_xtlb; }
        }
        /// <summary>
        /// 机构级别
        /// </summary>
        public string N_GRADE
        {
            set { _n_grade = value; }
            get { return _n_grade; }
        }
        /// <summary>
        /// 机构类别（机关，事业）
        /// </summary>
        public string N_CLASS
        {
            set { _n_class = value; }
            get { return _n_class; }
        }
        /// <summary>
        /// 机构类型
        /// </summary>
        public string N_TYPE
        {
            set { _n_type = value; }
            get { return _n_type; }
        }
        /// <summary>
        /// 机构证书号
        /// </summary>
        public string N_DOC_NO
        {
            set { _n_doc_no = value; }
            get { return _n_doc_no; }
        }
        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string N_ZZJGDM
        {
            set { _n_zzjgdm = value; }
            get { return _n_zzjgdm; }
        }
        /// <summary>
        /// 行政领导职数
        /// </summary>
        public int? N_A_OG2
        {
            set { _n_a_og2 = value; }
            get { return _n_a_og2; }
        }
        /// <summary>
        /// 行政领导职数已用数
        /// </summary>
        public int? N_R_OG2
        {
            set { _n_r_og2 = value; }
            get { return _n_r_og2; }
        }
        /// <summary>
        /// 行政工勤人员职数
        /// </summary>
        public int? N_A_XZ_ST
        {
            set { _n_a_xz_st = value; }
            get { return _n_a_xz_st; }
        }
        /// <summary>
        /// 行政工勤人员职数已用数
        /// </summary>
        public int? N_R_XZ_ST
        {
            set { _n_r_xz_st = value; }
            get { return _n_r_xz_st; }
        }
        /// <summary>
        /// 处级及以下领导职数
        /// </summary>
        public int? N_A_GQ
        {
            set { _n_a_gq = value; }
            get { return _n_a_gq; }
        }
        /// <summary>
        /// 处级及以下领导职数已用
        /// </summary>
        public int? N_R_GQ
        {
            set { _n_r_gq = value; }
            get { return _n_r_gq; }
        }
        /// <summary>
        /// 局级正职及以上其他领导职数
        /// </summary>
        public int? N_A_JGQT
        {
            set { _n_a_jgqt = value; }
            get { return _n_a_jgqt; }
        }
        /// <summary>
        /// 局级正职及以上其他领导职数已用
        /// </summary>
        public int? N_R_JGQT
        {
            set { _n_r_jgqt = value; }
            get { return _n_r_jgqt; }
        }
        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        public int? N_A_LT_ST
        {
            set { _n_a_lt_st = value; }
            get { return _n_a_lt_st; }
        }
        /// <summary>
        /// 二级领导职数合计已用
        /// </summary>
        public int? N_R_LT_ST
        {
            set { _n_r_lt_st = value; }
            get { return _n_r_lt_st; }
        }
        /// <summary>
        /// 一级领导职数合计
        /// </summary>
        public int? N_A_L1_NU
        {
            set { _n_a_l1_nu = value; }
            get { return _n_a_l1_nu; }
        }
        /// <summary>
        /// 一级领导职数合计已用
        /// </summary>
        public int? N_R_L1_NU
        {
            set { _n_r_l1_nu = value; }
            get { return _n_r_l1_nu; }
        }
        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        public int? N_A_L2_NU
        {
            set { _n_a_l2_nu = value; }
            get { return _n_a_l2_nu; }
        }
        /// <summary>
        /// 二级领导职数合计已用
        /// </summary>
        public int? N_R_L2_NU
        {
            set { _n_r_l2_nu = value; }
            get { return _n_r_l2_nu; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string N_BEIZHU
        {
            set { _n_beizhu = value; }
            get { return _n_beizhu; }
        }
        /// <summary>
        /// 政法专项编制
        /// </summary>
        public int? N_A_ZJ
        {
            set { _n_a_zj = value; }
            get { return _n_a_zj; }
        }
        /// <summary>
        /// 政法专项编制已用
        /// </summary>
        public int? N_R_ZJ
        {
            set { _n_r_zj = value; }
            get { return _n_r_zj; }
        }
        /// <summary>
        /// 政策专职式编制
        /// </summary>
        public int? N_ZHOUZHUAN
        {
            set { _n_zhouzhuan = value; }
            get { return _n_zhouzhuan; }
        }
        /// <summary>
        /// 政策奖章数
        /// </summary>
        public int? N_JZBZ
        {
            set { _n_jzbz = value; }
            get { return _n_jzbz; }
        }
        /// <summary>
        /// 政法机关新增编制数
        /// </summary>
        public int? N_JZRS
        {
            set { _n_jzrs = value; }
            get { return _n_jzrs; }
        }
        /// <summary>
        /// 挂靠各群机关兼职的领导职数
        /// </summary>
        public int? N_R_GWYDJS
        {
            set { _n_r_gwydjs = value; }
            get { return _n_r_gwydjs; }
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
        /// N_STANDBY1
        /// </summary>
        public string N_STANDBY1
        {
            set { _n_standby1 = value; }
            get { return _n_standby1; }
        }
        /// <summary>
        /// N_STANDBY2
        /// </summary>
        public string N_STANDBY2
        {
            set { _n_standby2 = value; }
            get { return _n_standby2; }
        }
        /// <summary>
        /// N_STANDBY3
        /// </summary>
        public string N_STANDBY3
        {
            set { _n_standby3 = value; }
            get { return _n_standby3; }
        }
        /// <summary>
        /// N_STANDBY4
        /// </summary>
        public string N_STANDBY4
        {
            set { _n_standby4 = value; }
            get { return _n_standby4; }
        }
        /// <summary>
        /// 政府内设机构类别
        /// </summary>
        public string N_ZFNSJGLB
        {
            set { _n_zfnsjglb = value; }
            get { return _n_zfnsjglb; }
        }
        /// <summary>
        /// 其他工作机构数
        /// </summary>
        public int? QTGZJGS
        {
            set { _qtgzjgs = value; }
            get { return _qtgzjgs; }
        }
        /// <summary>
        /// 其他工作机构已用数
        /// </summary>
        public int? QTGZJGSYS
        {
            set { _qtgzjgsys = value; }
            get { return _qtgzjgsys; }
        }
        /// <summary>
        /// 法人注册代码
        /// </summary>
        public string INCORPORATOR
        {
            set { _incorporator = value; }
            get { return _incorporator; }
        }
        /// <summary>
        /// 离休人员数
        /// </summary>
        public int? N_A_LL
        {
            set { _n_a_ll = value; }
            get { return _n_a_ll; }
        }
        /// <summary>
        /// 离休人员数已用数
        /// </summary>
        public int? N_R_LL
        {
            set { _n_r_ll = value; }
            get { return _n_r_ll; }
        }
        /// <summary>
        /// 机构事业编制
        /// </summary>
        public int? N_A_JGSY
        {
            set { _n_a_jgsy = value; }
            get { return _n_a_jgsy; }
        }
        /// <summary>
        /// 机构事业编制已用数
        /// </summary>
        public int? N_R_JGSY
        {
            set { _n_r_jgsy = value; }
            get { return _n_r_jgsy; }
        }
        /// <summary>
        /// 其他事业编制
        /// </summary>
        public int? N_A_QTSY
        {
            set { _n_a_qtsy = value; }
            get { return _n_a_qtsy; }
        }
        /// <summary>
        /// 其他事业编制已用数
        /// </summary>
        public int? N_R_QTSY
        {
            set { _n_r_qtsy = value; }
            get { return _n_r_qtsy; }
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
