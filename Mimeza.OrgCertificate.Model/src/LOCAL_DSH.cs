using System;

namespace Mimeza.OrgCertificate.Model
{
    [System.SerializableAttribute()]
    public class LOCAL_DSH
    {
        //省厅中机构事业LOCAL_GIS上级内网所需要字段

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
        private string _l_name;

        /// <summary>
        /// 机构简称
        /// </summary>
        private string _l_name2;

        /// <summary>
        /// 规范简称
        /// </summary>
        private string _l_name_gfjc;

        /// <summary>
        /// 习惯简称
        /// </summary>
        private string _l_name_xgjc;

        /// <summary>
        /// 机构级别（省级，市级，县级，中学，小学，幼儿，特殊教育）
        /// </summary>
        private string _l_grade = null;

        /// <summary>
        /// 机构类别（机关，事业）
        /// </summary>
        private string _l_class = null;

        /// <summary>
        /// 机构类型（党派团体，人大政协，民主党派，编制外机构，机关内设机构，政府机关，其他机构，直属机构）
        /// </summary>
        private string _l_type = null;

        /// <summary>
        /// 机构单位类别（艺术馆，学校，社会团体，基金会，律师事务所，医院，群众文化馆，研究所，党政机关）
        /// </summary>
        private string _l_leibie;

        /// <summary>
        /// 机构保密代码
        /// </summary>
        private string _l_jgbm = null;

        /// <summary>
        /// 业务中使用的机构简称
        /// </summary>
        private string _l_b_name;

        /// <summary>
        /// 机构证书号
        /// </summary>
        private string _l_doc_no;

        /// <summary>
        /// 新机构证书
        /// </summary>
        private string _l_doc_no_new;

        /// <summary>
        /// 撤编消号原因（撤编,移交,划转,升格,降格,重组,变更,裁撤,并入）
        /// </summary>
        private string _l_cbyy;

        /// <summary>
        /// 组织机构代码
        /// </summary>
        private string _l_zzjgdm = null;

        /// <summary>
        /// 机构评估等级:1优秀 2良好 3合格 4不合格
        /// </summary>
        private string _l_standby1 = null;

        /// <summary>
        /// 同一机构编办不是第一个赋证的，原来机构证书ID
        /// </summary>
        private string _l_standby2 = null;

        /// <summary>
        /// 是否转入准备，不行编制号
        /// </summary>
        private string _l_standby3 = null;

        /// <summary>
        /// 赋码时记录下辖机构核准额数
        /// </summary>
        private string _l_standby4 = null;

        /// <summary>
        /// 附机构数
        /// </summary>
        private string _l_fh = null;
        /// <summary>
        /// 法人注册代码
        /// </summary>
        private string _incorporator;

        /// <summary>
        /// 机构变动类型:0未改变
        /// </summary>
        private string _change_type;

        /// <summary>
        /// 机构变动原因
        /// </summary>
        private string _change_content;

        /// <summary>
        /// 行政领导职数
        /// </summary>
        private int? _l_a_og2 = 0;

        /// <summary>
        /// 行政领导职数已用数
        /// </summary>
        private int? _l_r_og2 = 0;

        /// <summary>
        /// 行政工勤人员职数
        /// </summary>
        private int? _l_a_xz_st = 0;

        /// <summary>
        /// 行政工勤人员职数已用数
        /// </summary>
        private int? _l_r_xz_st = 0;

        /// <summary>
        /// 专业技术人员
        /// </summary>
        private int? _l_a_pchjg = 0;

        /// <summary>
        /// 专业技术人员已用
        /// </summary>
        private int? _l_r_pchjg = 0;

        /// <summary>
        /// 正副書記數
        /// </summary>
        private int? _l_a_zfsy = 0;

        /// <summary>
        /// 正副書記已用
        /// </summary>
        private int? _l_r_zfsy = 0;

        /// <summary>
        /// 正副主席数
        /// </summary>
        private int? _l_a_zfzs = 0;

        /// <summary>
        /// 正副主席已用
        /// </summary>
        private int? _l_r_zfzs = 0;

        /// <summary>
        /// 其他行政领导职数
        /// </summary>
        private int? _l_a_qtxs = 0;

        /// <summary>
        /// 其他行政领导职数 已用
        /// </summary>
        private int? _l_r_qtxs = 0;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _l_a_lt_st = 0;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _l_r_lt_st = 0;

        /// <summary>
        /// 一级领导职数合计
        /// </summary>
        private int? _l_a_l1_nu = 0;

        /// <summary>
        /// 一级领导职数合计
        /// </summary>
        private int? _l_r_l1_nu = 0;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _l_a_l2_nu = 0;

        /// <summary>
        /// 二级领导职数合计
        /// </summary>
        private int? _l_r_l2_nu = 0;

        /// <summary>
        /// 司局级及以上领导干部的职数或领导成员职数合计
        /// </summary>
        private int? _l_a_fld = 0;

        /// <summary>
        /// 司局级及以上领导干部的职数或领导成员职数合计 已用
        /// </summary>
        private int? _l_r_fld = 0;

        /// <summary>
        /// 局级正职及以上其他领导职数
        /// </summary>
        private int? _l_a_jgqt = 0;

        /// <summary>
        /// 该数据用于条线使用
        /// </summary>
        private int? _l_r_jgqt = 0;

        /// <summary>
        /// 处级及以下领导职数归口管理的机关
        /// </summary>
        private int? _l_a_gq = 0;

        /// <summary>
        /// 处级及以下领导职数归口管理的机关 已用
        /// </summary>
        private int? _l_r_gq = 0;

        /// <summary>
        /// 离退休人员数
        /// </summary>
        private int? _l_ltxrs = 0;

        /// <summary>
        /// 纪检机构编制
        /// </summary>
        private int? _l_a_jjzz = 0;

        /// <summary>
        /// 纪检机构编制 已用
        /// </summary>
        private int? _l_r_jjzz = 0;

        /// <summary>
        /// 工委干事数
        /// </summary>
        private int? _l_a_szs = 0;

        /// <summary>
        /// 工委干事数 已用
        /// </summary>
        private int? _l_r_szs = 0;

        /// <summary>
        /// 纪检监察编制数
        /// </summary>
        private int? _l_jdrys = 0;

        /// <summary>
        /// 政法专项编制
        /// </summary>
        private int? _l_a_zj = 0;

        /// <summary>
        /// 政法专项编制 已用
        /// </summary>
        private int? _l_r_zj = 0;

        /// <summary>
        /// 政策专职式编制
        /// </summary>
        private int? _l_zhouzhuan = 0;

        /// <summary>
        /// 政策奖章数
        /// </summary>
        private int? _l_jzbz = 0;

        /// <summary>
        /// 政法机关新增编制数
        /// </summary>
        private int? _l_jzrs = 0;

        /// <summary>
        /// 备用编制数
        /// </summary>
        private int? _l_r_bzry = 0;

        /// <summary>
        /// 备用编制（行政人员）
        /// </summary>
        private int? _l_r_bzbryxj = 0;

        /// <summary>
        /// 备用编制（人大专职人员）
        /// </summary>
        private int? _l_r_rdzx = 0;

        /// <summary>
        /// 备用编制（政协专职人员）
        /// </summary>
        private int? _l_r_zxdcy = 0;

        /// <summary>
        /// 备用编制（其他人员）
        /// </summary>
        private int? _l_r_bzbryqt = 0;

        /// <summary>
        /// 超编
        /// </summary>
        private int? _l_r_cbry = 0;

        /// <summary>
        /// 超编借用行政编制（其中，职员制）
        /// </summary>
        private int? _l_r_cbxzry = 0;

        /// <summary>
        /// 超编各群机关借用行政编制
        /// </summary>
        private int? _l_r_cbgqry = 0;

        /// <summary>
        /// 无级别比照人员
        /// </summary>
        private int? _l_r_wdbdrry = 0;

        /// <summary>
        /// 挂靠各群机关兼职的领导职数
        /// </summary>
        private int? _l_r_gwydjs = 0;

        /// <summary>
        /// 机构事业状态
        /// </summary>
        private string _jgsy_states = "1";

        /// <summary>
        /// 其他工作机构数
        /// </summary>
        private int? _qtgzjgs = 0;

        /// <summary>
        /// 其他工作机构已用数
        /// </summary>
        private int? _qtgzjgsys = 0;

        /// <summary>
        /// 离休人员数
        /// </summary>
        private int? _l_a_ll = 0;

        /// <summary>
        /// 离休人员数 已用数
        /// </summary>
        private int? _l_r_ll = 0;

        /// <summary>
        /// 机构事业编制
        /// </summary>
        private int? _l_a_jgsy = 0;

        /// <summary>
        /// 机构事业编制已用数
        /// </summary>
        private int? _l_r_jgsy = 0;

        /// <summary>
        /// 其他事业编制
        /// </summary>
        private int? _l_a_qtsy = 0;

        /// <summary>
        /// 其他事业编制已用数
        /// </summary>
        private int? _l_r_qtsy = 0;

        /// <summary>
        /// 待审核序号
        /// </summary>
        private string _dsh_id = "";

        /// <summary>
        /// 本年编制调整变更次号
        /// </summary>
        private string _bns_id = "";

        //省厅中机构事业LOCAL_GIS上级内网所需要字段
        /// <summary> 机构事业代码 </summary>
        public string JGSY_CODE
        {
            set { _jgsy_code = value; }
            get { return _jgsy_code; }
        }
        /// <summary> 地市县代码 </summary>
        public string GEOCODE
        {
            set { _geocode = value; }
            get { return _geocode; }
        }
        /// <summary> 机构全称 </summary>
        public string L_NAME
        {
            set { _l_name = value; }
            get { return _l_name; }
        }
        /// <summary> 机构简称 </summary>
        public string L_NAME2
        {
            set { _l_name2 = value; }
            get { return _l_name2; }
        }
        /// <summary> 规范简称 </summary>
        public string L_NAME_GFJC
        {
            set { _l_name_gfjc = value; }
            get { return _l_name_gfjc; }
        }
        /// <summary> 习惯简称 </summary>
        public string L_NAME_XGJC
        {
            set { _l_name_xgjc = value; }
            get { return _l_name_xgjc; }
        }
        /// <summary> 机构级别（省级，市级，县级，中学，小学，幼儿，特殊教育） </summary>
        public string L_GRADE
        {
            set { _l_grade = value; }
            get { return _l_grade; }
        }
        /// <summary> 机构类别（机关，事业） </summary>
        public string L_CLASS
        {
            set { _l_class = value; }
            get { return _l_class; }
        }
        /// <summary>机构类型（党派团体，人大政协，民主党派，编制外机构，机关内设机构，政府机关，其他机构，直属机构）</summary>
        public string L_TYPE
        {
            set { _l_type = value; }
            get { return _l_type; }
        }
        /// <summary>机构单位类别（艺术馆，学校，社会团体，基金会，律师事务所，医院，群众文化馆，研究所，党政机关）</summary>
        public string L_LEIBIE
        {
            set { _l_leibie = value; }
            get { return _l_leibie; }
        }
        /// <summary>机构保密代码</summary>
        public string L_JGBM
        {
            set { _l_jgbm = value; }
            get { return _l_jgbm; }
        }
        /// <summary>业务中使用的机构简称</summary>
        public string L_B_NAME
        {
            set { _l_b_name = value; }
            get { return _l_b_name; }
        }
        /// <summary>机构证书号</summary>
        public string L_DOC_NO
        {
            set { _l_doc_no = value; }
            get { return _l_doc_no; }
        }
        /// <summary>新机构证书</summary>
        public string L_DOC_NO_NEW
        {
            set { _l_doc_no_new = value; }
            get { return _l_doc_no_new; }
        }
        /// <summary> 行政领导职数 </summary>
        public int? L_A_OG2
        {
            set { _l_a_og2 = value; }
            get { return _l_a_og2; }
        }
        /// <summary> 行政领导职数已用数 </summary>
        public int? L_R_OG2
        {
            set { _l_r_og2 = value; }
            get { return _l_r_og2; }
        }
        /// <summary> 行政工勤人员职数 </summary>
        public int? L_A_XZ_ST
        {
            set { _l_a_xz_st = value; }
            get { return _l_a_xz_st; }
        }
        /// <summary> 行政工勤人员职数已用数 </summary>
        public int? L_R_XZ_ST
        {
            set { _l_r_xz_st = value; }
            get { return _l_r_xz_st; }
        }
        /// <summary> 专业技术人员 </summary>
        public int? L_A_PCHJG
        {
            set { _l_a_pchjg = value; }
            get { return _l_a_pchjg; }
        }
        /// <summary> 专业技术人员已用 </summary>
        public int? L_R_PCHJG
        {
            set { _l_r_pchjg = value; }
            get { return _l_r_pchjg; }
        }
        /// <summary> 正副書記數 </summary>
        public int? L_A_ZFSY
        {
            set { _l_a_zfsy = value; }
            get { return _l_a_zfsy; }
        }
        /// <summary> 正副書記已用 </summary>
        public int? L_R_ZFSY
        {
            set { _l_r_zfsy = value; }
            get { return _l_r_zfsy; }
        }
        /// <summary> 正副主席数 </summary>
        public int? L_A_ZFZS
        {
            set { _l_a_zfzs = value; }
            get { return _l_a_zfzs; }
        }
        /// <summary> 正副主席已用 </summary>
        public int? L_R_ZFZS
        {
            set { _l_r_zfzs = value; }
            get { return _l_r_zfzs; }
        }
        /// <summary> 其他行政领导职数 </summary>
        public int? L_A_QTXS
        {
            set { _l_a_qtxs = value; }
            get { return _l_a_qtxs; }
        }
        /// <summary> 其他行政领导职数 已用 </summary>
        public int? L_R_QTXS
        {
            set { _l_r_qtxs = value; }
            get { return _l_r_qtxs; }
        }
        /// <summary> 二级领导职数合计 </summary>
        public int? L_A_LT_ST
        {
            set { _l_a_lt_st = value; }
            get { return _l_a_lt_st; }
        }
        /// <summary> 二级领导职数合计 </summary>
        public int? L_R_LT_ST
        {
            set { _l_r_lt_st = value; }
            get { return _l_r_lt_st; }
        }
        /// <summary> 一级领导职数合计 </summary>
        public int? L_A_L1_NU
        {
            set { _l_a_l1_nu = value; }
            get { return _l_a_l1_nu; }
        }
        /// <summary> 一级领导职数合计 </summary>
        public int? L_R_L1_NU
        {
            set { _l_r_l1_nu = value; }
            get { return _l_r_l1_nu; }
        }
        /// <summary> 二级领导职数合计 </summary>
        public int? L_A_L2_NU
        {
            set { _l_a_l2_nu = value; }
            get { return _l_a_l2_nu; }
        }
        /// <summary> 二级领导职数合计 </summary>
        public int? L_R_L2_NU
        {
            set { _l_r_l2_nu = value; }
            get { return _l_r_l2_nu; }
        }
        /// <summary> 司局级及以上领导干部的职数或领导成员职数合计 </summary>
        public int? L_A_FLD
        {
            set { _l_a_fld = value; }
            get { return _l_a_fld; }
        }
        /// <summary> 司局级及以上领导干部的职数或领导成员职数合计 已用 </summary>
        public int? L_R_FLD
        {
            set { _l_r_fld = value; }
            get { return _l_r_fld; }
        }
        /// <summary> 局级正职及以上其他领导职数 </summary>
        public int? L_A_JGQT
        {
            set { _l_a_jgqt = value; }
            get { return _l_a_jgqt; }
        }
        /// <summary> 该数据用于条线使用</summary>
        public int? L_R_JGQT
        {
            set { _l_r_jgqt = value; }
            get { return _l_r_jgqt; }
        }
        /// <summary> 处级及以下领导职数归口管理的机关 </summary>
        public int? L_A_GQ
        {
            set { _l_a_gq = value; }
            get { return _l_a_gq; }
        }
        /// <summary> 处级及以下领导职数归口管理的机关 已用 </summary>
        public int? L_R_GQ
        {
            set { _l_r_gq = value; }
            get { return _l_r_gq; }
        }
        /// <summary> 离退休人员数 </summary>
        public int? L_LTXRS
        {
            set { _l_ltxrs = value; }
            get { return _l_ltxrs; }
        }
        /// <summary> 纪检机构编制 </summary>
        public int? L_A_JJZZ
        {
            set { _l_a_jjzz = value; }
            get { return _l_a_jjzz; }
        }
        /// <summary> 纪检机构编制 已用 </summary>
        public int? L_R_JJZZ
        {
            set { _l_r_jjzz = value; }
            get { return _l_r_jjzz; }
        }
        /// <summary> 工委干事数 </summary>
        public int? L_A_SZS
        {
            set { _l_a_szs = value; }
            get { return _l_a_szs; }
        }
        /// <summary> 工委干事数 已用 </summary>
        public int? L_R_SZS
        {
            set { _l_r_szs = value; }
            get { return _l_r_szs; }
        }
        /// <summary>撤编消号原因（撤编,移交,划转,升格,降格,重组,变更,裁撤,并入）</summary>
        public string L_CBYY
        {
            set { _l_cbyy = value; }
            get { return _l_cbyy; }
        }
        /// <summary>组织机构代码</summary>
        public string L_ZZJGDM
        {
            set { _l_zzjgdm = value; }
            get { return _l_zzjgdm; }
        }
        /// <summary> 纪检监察编制数 </summary>
        public int? L_JDRYS
        {
            set { _l_jdrys = value; }
            get { return _l_jdrys; }
        }
        /// <summary> 政法专项编制 </summary>
        public int? L_A_ZJ
        {
            set { _l_a_zj = value; }
            get { return _l_a_zj; }
        }
        /// <summary> 政法专项编制 已用 </summary>
        public int? L_R_ZJ
        {
            set { _l_r_zj = value; }
            get { return _l_r_zj; }
        }
        /// <summary> 政策专职式编制 </summary>
        public int? L_ZHOUZHUAN
        {
            set { _l_zhouzhuan = value; }
            get { return _l_zhouzhuan; }
        }
        /// <summary> 政策奖章数 </summary>
        public int? L_JZBZ
        {
            set { _l_jzbz = value; }
            get { return _l_jzbz; }
        }
        /// <summary> 政法机关新增编制数 </summary>
        public int? L_JZRS
        {
            set { _l_jzrs = value; }
            get { return _l_jzrs; }
        }
        /// <summary> 备用编制数 </summary>
        public int? L_R_BZRY
        {
            set { _l_r_bzry = value; }
            get { return _l_r_bzry; }
        }
        /// <summary> 备用编制（行政人员） </summary>
        public int? L_R_BZBRYXJ
        {
            set { _l_r_bzbryxj = value; }
            get { return _l_r_bzbryxj; }
        }
        /// <summary> 备用编制（人大专职人员） </summary>
        public int? L_R_RDZX
        {
            set { _l_r_rdzx = value; }
            get { return _l_r_rdzx; }
        }
        /// <summary> 备用编制（政协专职人员） </summary>
        public int? L_R_ZXDCY
        {
            set { _l_r_zxdcy = value; }
            get { return _l_r_zxdcy; }
        }
        /// <summary> 备用编制（其他人员） </summary>
        public int? L_R_BZBRYQT
        {
            set { _l_r_bzbryqt = value; }
            get { return _l_r_bzbryqt; }
        }
        /// <summary> 超编</summary>
        public int? L_R_CBRY
        {
            set { _l_r_cbry = value; }
            get { return _l_r_cbry; }
        }
        /// <summary> 超编借用行政编制（其中，职员制） </summary>
        public int? L_R_CBXZRY
        {
            set { _l_r_cbxzry = value; }
            get { return _l_r_cbxzry; }
        }
        /// <summary> 超编各群机关借用行政编制 </summary>
        public int? L_R_CBGQRY
        {
            set { _l_r_cbgqry = value; }
            get { return _l_r_cbgqry; }
        }
        /// <summary> 无级别比照人员 </summary>
        public int? L_R_WDBDRRY
        {
            set { _l_r_wdbdrry = value; }
            get { return _l_r_wdbdrry; }
        }
        /// <summary> 挂靠各群机关兼职的领导职数 </summary>
        public int? L_R_GWYDJS
        {
            set { _l_r_gwydjs = value; }
            get { return _l_r_gwydjs; }
        }
        /// <summary> 机构事业状态 </summary>
        public string JGSY_STATES
        {
            set { _jgsy_states = value; }
            get { return _jgsy_states; }
        }
        /// <summary> 机构评估等级:1优秀 2良好 3合格 4不合格 </summary>
        public string L_STANDBY1
        {
            set { _l_standby1 = value; }
            get { return _l_standby1; }
        }
        /// <summary> 是否是分机构，道交附加存1 </summary>
        public string L_STANDBY2
        {
            set { _l_standby2 = value; }
            get { return _l_standby2; }
        }
        /// <summary> 不纳入编制 </summary>
        public string L_STANDBY3
        {
            set { _l_standby3 = value; }
            get { return _l_standby3; }
        }
        /// <summary> 是否转内设机构 </summary>
        public string L_STANDBY4
        {
            set { _l_standby4 = value; }
            get { return _l_standby4; }
        }
        /// <summary> 附机构数 </summary>
        public string L_FH
        {
            set { _l_fh = value; }
            get { return _l_fh; }
        }
        /// <summary> 其他工作机构数 </summary>
        public int? QTGZJGS
        {
            set { _qtgzjgs = value; }
            get { return _qtgzjgs; }
        }
        /// <summary> 其他工作机构已用数 </summary>
        public int? QTGZJGSYS
        {
            set { _qtgzjgsys = value; }
            get { return _qtgzjgsys; }
        }
        /// <summary>法人注册代码</summary>
        public string INCORPORATOR
        {
            set { _incorporator = value; }
            get { return _incorporator; }
        }
        /// <summary> 离休人员数 </summary>
        public int? L_A_LL
        {
            set { _l_a_ll = value; }
            get { return _l_a_ll; }
        }
        /// <summary> 离休人员数 已用数 </summary>
        public int? L_R_LL
        {
            set { _l_r_ll = value; }
            get { return _l_r_ll; }
        }
        /// <summary> 机构事业编制 </summary>
        public int? L_A_JGSY
        {
            set { _l_a_jgsy = value; }
            get { return _l_a_jgsy; }
        }
        /// <summary> 机构事业编制已用数 </summary>
        public int? L_R_JGSY
        {
            set { _l_r_jgsy = value; }
            get { return _l_r_jgsy; }
        }
        /// <summary> 其他事业编制 </summary>
        public int? L_A_QTSY
        {
            set { _l_a_qtsy = value; }
            get { return _l_a_qtsy; }
        }
        /// <summary> 其他事业编制已用数 </summary>
        public int? L_R_QTSY
        {
            set { _l_r_qtsy = value; }
            get { return _l_r_qtsy; }
        }
        /// <summary> 待审核序号 </summary>
        public string DSH_ID
        {
            set { _dsh_id = value; }
            get { return _dsh_id; }
        }
        /// <summary> 本年编制调整变更次号 </summary>
        public string BNS_ID
        {
            set { _bns_id = value; }
            get { return _bns_id; }
        }
        /// <summary> 机构变动类型:0未改变 </summary>
        public string CHANGE_TYPE
        {
            set { _change_type = value; }
            get { return _change_type; }
        }
        /// <summary> 机构变动原因 </summary>
        public string CHANGE_CONTENT
        {
            set { _change_content = value; }
            get { return _change_content; }
        }
    }
}
