using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// SY_DSH:事业单位待审核信息
    /// </summary>
    [Serializable]
    public class SY_DSH
    {
        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 单位名称
        /// </summary>
        private string _mc;

        /// <summary>
        /// 第二名称
        /// </summary>
        private string _demc;

        /// <summary>
        /// 规范简称
        /// </summary>
        private string _mc_gfjc;

        /// <summary>
        /// 习惯简称
        /// </summary>
        private string _mc_xgjc;

        /// <summary>
        /// 主管部门
        /// </summary>
        private string _zgbm;

        /// <summary>
        /// XTLB
        /// </summary>
        private string _xtlb;

        /// <summary>
        /// 机构规格
        /// </summary>
        private string _jggg;

        /// <summary>
        /// 事业单位类型
        /// </summary>
        private string _sydwlx;

        /// <summary>
        /// 经费形式
        /// </summary>
        private string _jfxs;

        /// <summary>
        /// 机构编制文号
        /// </summary>
        private string _jgbzwh;

        /// <summary>
        /// 新机构编制文号
        /// </summary>
        private string _jgbzwh_new;

        /// <summary>
        /// LDGBZS
        /// </summary>
        private int? _ldgbzs;

        /// <summary>
        /// R_LDGBZS
        /// </summary>
        private int? _r_ldgbzs;

        /// <summary>
        /// S_A_NSJG
        /// </summary>
        private int? _s_a_nsjg;

        /// <summary>
        /// S_R_NSJG
        /// </summary>
        private int? _s_r_nsjg;

        /// <summary>
        /// S_A_NSJGZS
        /// </summary>
        private int? _s_a_nsjgzs;

        /// <summary>
        /// S_R_NSJGZS
        /// </summary>
        private int? _s_r_nsjgzs;

        /// <summary>
        /// 编制人数总计
        /// </summary>
        private int? _bzrs_zj;

        /// <summary>
        /// 实有人员总计
        /// </summary>
        private int? _syry_zj;

        /// <summary>
        /// 编制人数
        /// </summary>
        private int? _bzrs;

        /// <summary>
        /// 实有人员
        /// </summary>
        private int? _syry;

        /// <summary>
        /// CZBKBZRS
        /// </summary>
        private int? _czbkbzrs;

        /// <summary>
        /// CZBKSYRY
        /// </summary>
        private int? _czbksyry;

        /// <summary>
        /// JFZLBZRS
        /// </summary>
        private int? _jfzlbzrs;

        /// <summary>
        /// JFZLSYRY
        /// </summary>
        private int? _jfzlsyry;

        /// <summary>
        /// QYGLBZRS
        /// </summary>
        private int? _qyglbzrs;

        /// <summary>
        /// QYHSYRY
        /// </summary>
        private int? _qyhsyry;

        /// <summary>
        /// QEBKBZRS
        /// </summary>
        private int? _qebkbzrs;

        /// <summary>
        /// QEBKSYRY
        /// </summary>
        private int? _qebksyry;

        /// <summary>
        /// CEBTBZRS
        /// </summary>
        private int? _cebtbzrs;

        /// <summary>
        /// CEBTSYRY
        /// </summary>
        private int? _cebtsyry;

        /// <summary>
        /// S_A_PZJJJC
        /// </summary>
        private int? _s_a_pzjjjc;

        /// <summary>
        /// S_R_PZJJJC
        /// </summary>
        private int? _s_r_pzjjjc;

        /// <summary>
        /// BZBRS
        /// </summary>
        private int? _bzbrs;

        /// <summary>
        /// WDBDRRS
        /// </summary>
        private int? _wdbdrrs;

        /// <summary>
        /// GWYDJS
        /// </summary>
        private int? _gwydjs;

        /// <summary>
        /// 成立时间
        /// </summary>
        private DateTime? _clsj;

        /// <summary>
        /// JNJW
        /// </summary>
        private string _jnjw;

        /// <summary>
        /// 法人证书号
        /// </summary>
        private string _frzsh;

        /// <summary>
        /// IF_JXZ
        /// </summary>
        private string _if_jxz;

        /// <summary>
        /// IF_CHUIGUAN
        /// </summary>
        private string _if_chuiguan;

        /// <summary>
        /// 机构属性
        /// </summary>
        private string _jgsx;

        /// <summary>
        /// 地市县代码
        /// </summary>
        private string _geo_code;

        /// <summary>
        /// 行业类别
        /// </summary>
        private string _hylb;

        /// <summary>
        /// IF_CG
        /// </summary>
        private int? _if_cg;

        /// <summary>
        /// CG_BZ
        /// </summary>
        private int? _cg_bz;

        /// <summary>
        /// CG_ZZ
        /// </summary>
        private int? _cg_zz;

        /// <summary>
        /// BWPYRYS
        /// </summary>
        private int? _bwpyrys;

        /// <summary>
        /// JDRYS
        /// </summary>
        private int? _jdrys;

        /// <summary>
        /// JZRS
        /// </summary>
        private int? _jzrs;

        /// <summary>
        /// YPBZS
        /// </summary>
        private int? _ypbzs;

        /// <summary>
        /// YPRYS
        /// </summary>
        private int? _yprys;

        /// <summary>
        /// 开户银行
        /// </summary>
        private string _bank;

        /// <summary>
        /// 银行账号
        /// </summary>
        private string _bankaccounts;

        /// <summary>
        /// 法人注册代码
        /// </summary>
        private string _incorporator;

        /// <summary>
        /// 机构事业状态
        /// </summary>
        private string _jgsy_states;

        /// <summary>
        /// S_STANDBY1
        /// </summary>
        private string _s_standby1;

        /// <summary>
        /// S_STANDBY2
        /// </summary>
        private string _s_standby2;

        /// <summary>
        /// S_STANDBY3
        /// </summary>
        private string _s_standby3;

        /// <summary>
        /// S_STANDBY4
        /// </summary>
        private string _s_standby4;

        /// <summary>
        /// 其他工作机构数
        /// </summary>
        private int? _qtgzjgs;

        /// <summary>
        /// 其他工作机构已用数
        /// </summary>
        private int? _qtgzjgsys;

        /// <summary>
        /// QTLDZS
        /// </summary>
        private int? _qtldzs;

        /// <summary>
        /// QTLDZZ
        /// </summary>
        private int? _qtldzz;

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
        /// 组织机构代码
        /// </summary>
        private string _s_zzjgdm;

        /// <summary>
        /// 机构事业代码
        /// </summary>
        public string JGSY_CODE
        {
            set { _jgsy_code = value; }
            get { return _jgsy_code; }
        }
        /// <summary>
        /// 单位名称
        /// </summary>
        public string MC
        {
            set { _mc = value; }
            get { return _mc; }
        }
        /// <summary>
        /// 第二名称
        /// </summary>
        public string DEMC
        {
            set { _demc = value; }
            get { return _demc; }
        }
        /// <summary>
        /// 规范简称
        /// </summary>
        public string MC_GFJC
        {
            set { _mc_gfjc = value; }
            get { return _mc_gfjc; }
        }
        /// <summary>
        /// 习惯简称
        /// </summary>
        public string MC_XGJC
        {
            set { _mc_xgjc = value; }
            get { return _mc_xgjc; }
        }
        /// <summary>
        /// 主管部门
        /// </summary>
        public string ZGBM
        {
            set { _zgbm = value; }
            get { return _zgbm; }
        }
        /// <summary>
        /// XTLB
        /// </summary>
        public string XTLB
        {
            set { _xtlb = value; }
            get { return _xtlb; }
        }
        /// <summary>
        /// 机构规格
        /// </summary>
        public string JGGG
        {
            set { _jggg = value; }
            get { return _jggg; }
        }
        /// <summary>
        /// 事业单位类型
        /// </summary>
        public string SYDWLX
        {
            set { _sydwlx = value; }
            get { return _sydwlx; }
        }
        /// <summary>
        /// 经费形式
        /// </summary>
        public string JFXS
        {
            set { _jfxs = value; }
            get { return _jfxs; }
        }
        /// <summary>
        /// 机构编制文号
        /// </summary>
        public string JGBZWH
        {
            set { _jgbzwh = value; }
            get { return _jgbzwh; }
        }
        /// <summary>
        /// 新机构编制文号
        /// </summary>
        public string JGBZWH_NEW
        {
            set { _jgbzwh_new = value; }
            get { return _jgbzwh_new; }
        }
        /// <summary>
        /// LDGBZS
        /// </summary>
        public int? LDGBZS
        {
            set { _ldgbzs = value; }
            get { return _ldgbzs; }
        }
        /// <summary>
        /// R_LDGBZS
        /// </summary>
        public int? R_LDGBZS
        {
            set { _r_ldgbzs = value; }
            get { return _r_ldgbzs; }
        }
        /// <summary>
        /// S_A_NSJG
        /// </summary>
        public int? S_A_NSJG
        {
            set { _s_a_nsjg = value; }
            get { return _s_a_nsjg; }
        }
        /// <summary>
        /// S_R_NSJG
        /// </summary>
        public int? S_R_NSJG
        {
            set { _s_r_nsjg = value; }
            get { return _s_r_nsjg; }
        }
        /// <summary>
        /// S_A_NSJGZS
        /// </summary>
        public int? S_A_NSJGZS
        {
            set { _s_a_nsjgzs = value; }
            get { return _s_a_nsjgzs; }
        }
        /// <summary>
        /// S_R_NSJGZS
        /// </summary>
        public int? S_R_NSJGZS
        {
            set { _s_r_nsjgzs = value; }
            get { return _s_r_nsjgzs; }
        }
        /// <summary>
        /// 编制人数总计
        /// </summary>
        public int? BZRS_ZJ
        {
            set { _bzrs_zj = value; }
            get { return _bzrs_zj; }
        }
        /// <summary>
        /// 实有人员总计
        /// </summary>
        public int? SYRY_ZJ
        {
            set { _syry_zj = value; }
            get { return _syry_zj; }
        }
        /// <summary>
        /// 编制人数
        /// </summary>
        public int? BZRS
        {
            set { _bzrs = value; }
            get { return _bzrs; }
        }
        /// <summary>
        /// 实有人员
        /// </summary>
        public int? SYRY
        {
            set { _syry = value; }
            get { return _syry; }
        }
        /// <summary>
        /// CZBKBZRS
        /// </summary>
        public int? CZBKBZRS
        {
            set { _czbkbzrs = value; }
            get { return _czbkbzrs; }
        }
        /// <summary>
        /// CZBKSYRY
        /// </summary>
        public int? CZBKSYRY
        {
            set { _czbksyry = value; }
            get { return _czbksyry; }
        }
        /// <summary>
        /// JFZLBZRS
        /// </summary>
        public int? JFZLBZRS
        {
            set { _jfzlbzrs = value; }
            get { return _jfzlbzrs; }
        }
        /// <summary>
        /// JFZLSYRY
        /// </summary>
        public int? JFZLSYRY
        {
            set { _jfzlsyry = value; }
            get { return _jfzlsyry; }
        }
        /// <summary>
        /// QYGLBZRS
        /// </summary>
        public int? QYGLBZRS
        {
            set { _qyglbzrs = value; }
            get { return _qyglbzrs; }
        }
        /// <summary>
        /// QYHSYRY
        /// </summary>
        public int? QYHSYRY
        {
            set { _qyhsyry = value; }
            get { return _qyhsyry; }
        }
        /// <summary>
        /// QEBKBZRS
        /// </summary>
        public int? QEBKBZRS
        {
            set { _qebkbzrs = value; }
            get { return _qebkbzrs; }
        }
        /// <summary>
        /// QEBKSYRY
        /// </summary>
        public int? QEBKSYRY
        {
            set { _qebksyry = value; }
            get { return _qebksyry; }
        }
        /// <summary>
        /// CEBTBZRS
        /// </summary>
        public int? CEBTBZRS
        {
            set { _cebtbzrs = value; }
            get { return _cebtbzrs; }
        }
        /// <summary>
        /// CEBTSYRY
        /// </summary>
        public int? CEBTSYRY
        {
            set { _cebtsyry = value; }
            get { return _cebtsyry; }
        }
        /// <summary>
        /// S_A_PZJJJC
        /// </summary>
        public int? S_A_PZJJJC
        {
            set { _s_a_pzjjjc = value; }
            get { return _s_a_pzjjjc; }
        }
        /// <summary>
        /// S_R_PZJJJC
        /// </summary>
        public int? S_R_PZJJJC
        {
            set { _s_r_pzjjjc = value; }
            get { return _s_r_pzjjjc; }
        }
        /// <summary>
        /// BZBRS
        /// </summary>
        public int? BZBRS
        {
            set { _bzbrs = value; }
            get { return _bzbrs; }
        }
        /// <summary>
        /// WDBDRRS
        /// </summary>
        public int? WDBDRRS
        {
            set { _wdbdrrs = value; }
            get { return _wdbdrrs; }
        }
        /// <summary>
        /// GWYDJS
        /// </summary>
        public int? GWYDJS
        {
            set { _gwydjs = value; }
            get { return _gwydjs; }
        }
        /// <summary>
        /// 成立时间
        /// </summary>
        public DateTime? CLSJ
        {
            set { _clsj = value; }
            get { return _clsj; }
        }
        /// <summary>
        /// JNJW
        /// </summary>
        public string JNJW
        {
            set { _jnjw = value; }
            get { return _jnjw; }
        }
        /// <summary>
        /// 法人证书号
        /// </summary>
        public string FRZSH
        {
            set { _frzsh = value; }
            get { return _frzsh; }
        }
        /// <summary>
        /// IF_JXZ
        /// </summary>
        public string IF_JXZ
        {
            set { _if_jxz = value; }
            get { return _if_jxz; }
        }
        /// <summary>
        /// IF_CHUIGUAN
        /// </summary>
        public string IF_CHUIGUAN
        {
            set { _if_chuiguan = value; }
            get { return _if_chuiguan; }
        }
        /// <summary>
        /// 机构属性
        /// </summary>
        public string JGSX
        {
            set { _jgsx = value; }
            get { return _jgsx; }
        }
        /// <summary>
        /// 地市县代码
        /// </summary>
        public string GEO_CODE
        {
            set { _geo_code = value; }
            get { return _geo_code; }
        }
        /// <summary>
        /// 行业类别
        /// </summary>
        public string HYLB
        {
            set { _hylb = value; }
            get { return _hylb; }
        }
        /// <summary>
        /// IF_CG
        /// </summary>
        public int? IF_CG
        {
            set { _if_cg = value; }
            get { return _if_cg; }
        }
        /// <summary>
        /// CG_BZ
        /// </summary>
        public int? CG_BZ
        {
            set { _cg_bz = value; }
            get { return _cg_bz; }
        }
        /// <summary>
        /// CG_ZZ
        /// </summary>
        public int? CG_ZZ
        {
            set { _cg_zz = value; }
            get { return _cg_zz; }
        }
        /// <summary>
        /// BWPYRYS
        /// </summary>
        public int? BWPYRYS
        {
            set { _bwpyrys = value; }
            get { return _bwpyrys; }
        }
        /// <summary>
        /// JDRYS
        /// </summary>
        public int? JDRYS
        {
            set { _jdrys = value; }
            get { return _jdrys; }
        }
        /// <summary>
        /// JZRS
        /// </summary>
        public int? JZRS
        {
            set { _jzrs = value; }
            get { return _jzrs; }
        }
        /// <summary>
        /// YPBZS
        /// </summary>
        public int? YPBZS
        {
            set { _ypbzs = value; }
            get { return _ypbzs; }
        }
        /// <summary>
        /// YPRYS
        /// </summary>
        public int? YPRYS
        {
            set { _yprys = value; }
            get { return _yprys; }
        }
        /// <summary>
        /// 开户银行
        /// </summary>
        public string BANK
        {
            set { _bank = value; }
            get { return _bank; }
        }
        /// <summary>
        /// 银行账号
        /// </summary>
        public string BANKACCOUNTS
        {
            set { _bankaccounts = value; }
            get { return _bankaccounts; }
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
        /// 机构事业状态
        /// </summary>
        public string JGSY_STATES
        {
            set { _jgsy_states = value; }
            get { return _jgsy_states; }
        }
        /// <summary>
        /// S_STANDBY1
        /// </summary>
        public string S_STANDBY1
        {
            set { _s_standby1 = value; }
            get { return _s_standby1; }
        }
        /// <summary>
        /// S_STANDBY2
        /// </summary>
        public string S_STANDBY2
        {
            set { _s_standby2 = value; }
            get { return _s_standby2; }
        }
        /// <summary>
        /// S_STANDBY3
        /// </summary>
        public string S_STANDBY3
        {
            set { _s_standby3 = value; }
            get { return _s_standby3; }
        }
        /// <summary>
        /// S_STANDBY4
        /// </summary>
        public string S_STANDBY4
        {
            set { _s_standby4 = value; }
            get { return _s_standby4; }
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
        /// QTLDZS
        /// </summary>
        public int? QTLDZS
        {
            set { _qtldzs = value; }
            get { return _qtldzs; }
        }
        /// <summary>
        /// QTLDZZ
        /// </summary>
        public int? QTLDZZ
        {
            set { _qtldzz = value; }
            get { return _qtldzz; }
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
        /// <summary>
        /// 组织机构代码
        /// </summary>
        public string S_ZZJGDM
        {
            set { _s_zzjgdm = value; }
            get { return _s_zzjgdm; }
        }
    }
}
