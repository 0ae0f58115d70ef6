/*
 * Holds one record's values in memory as a plain serializable object, with no behaviour beyond
 * storing and returning them. Each public property wraps one private backing field, and no
 * property reads or changes any other field, so properties can be set in any order. String and
 * DateTime? properties start as null. Every int? property is initialized to 0, so a freshly
 * constructed object reports 0 for those counters rather than null. Because the class is marked
 * Serializable, the private backing fields, not the properties, are the members the runtime's
 * field-based serializers write and read.
 */
using System;
namespace Mimeza.OrgCertificate.Model{
	/// <summary>
	/// LOCAL_BD_DSH:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class LOCAL_BD_DSH
	{  
   		     
      	/// <summary>
		/// BD_ID
        /// </summary>		
		private string _bd_id;
        /// <summary>
        /// BD_ID has no initializer, so it is null until assigned. The setter stores whatever it is
        /// given, including an empty string, with no trimming or format check.
        /// </summary>
        public string BD_ID
        {
            // The getter returns the backing field and the setter overwrites it directly, with no
            // validation, change notification or side effect; every property below follows the
            // same pattern.
            get{ return _bd_id; }
            set{ _bd_id = value; }
        }        
		/// <summary>
		/// JGSY_CODE
        /// </summary>		
		private string _jgsy_code;
        public string JGSY_CODE
        {
            get{ return _jgsy_code; }
            set{ _jgsy_code = value; }
        }        
		/// <summary>
		/// XH
        /// </summary>		
		private int? _xh=0;
        /// <summary>
        /// XH is int? but starts at 0, so a new instance reports XH == 0 with HasValue true; only
        /// an explicit assignment of null makes HasValue false, so code reading this must treat
        /// null and 0 as two different states.
        /// </summary>
        public int? XH
        {
            get{ return _xh; }
            set{ _xh = value; }
        }        
		/// <summary>
		/// GEOCODE
        /// </summary>		
		private string _geocode;
        /// <summary>
        /// GEOCODE, MC and PZWH are plain strings with no initializer, so each stays null until a
        /// caller sets it, unlike the int? fields around them.
        /// </summary>
        public string GEOCODE
        {
            get{ return _geocode; }
            set{ _geocode = value; }
        }        
		/// <summary>
		/// MC
        /// </summary>		
		private string _mc;
        public string MC
        {
            get{ return _mc; }
            set{ _mc = value; }
        }        
		/// <summary>
		/// PZWH
        /// </summary>		
		private string _pzwh;
        public string PZWH
        {
            get{ return _pzwh; }
            set{ _pzwh = value; }
        }        
		/// <summary>
		/// SHIJIAN
        /// </summary>		
		private DateTime? _shijian;
        /// <summary>
        /// SHIJIAN is a DateTime? with no initializer, so it stays null until assigned, unlike the
        /// int? properties, which start at 0.
        /// </summary>
        public DateTime? SHIJIAN
        {
            get{ return _shijian; }
            set{ _shijian = value; }
        }        
		/// <summary>
		/// L_A_OG2
        /// </summary>		
		private int? _l_a_og2=0;
        /// <summary>
        /// L_A_OG2 opens a run of int? properties, through L_JZBZ, that each start at 0. None of
        /// them checks its range, so negative or very large values are stored as given, and nothing
        /// here sums or cross-checks them.
        /// </summary>
        public int? L_A_OG2
        {
            get{ return _l_a_og2; }
            set{ _l_a_og2 = value; }
        }        
		/// <summary>
		/// L_A_ZJ
        /// </summary>		
		private int? _l_a_zj=0;
        public int? L_A_ZJ
        {
            get{ return _l_a_zj; }
            set{ _l_a_zj = value; }
        }        
		/// <summary>
		/// L_A_XZ_ST
        /// </summary>		
		private int? _l_a_xz_st=0;
        public int? L_A_XZ_ST
        {
            get{ return _l_a_xz_st; }
            set{ _l_a_xz_st = value; }
        }        
		/// <summary>
		/// L_A_L1_NU
        /// </summary>		
		private int? _l_a_l1_nu=0;
        public int? L_A_L1_NU
        {
            get{ return _l_a_l1_nu; }
            set{ _l_a_l1_nu = value; }
        }        
		/// <summary>
		/// L_A_L2_NU
        /// </summary>		
		private int? _l_a_l2_nu=0;
        public int? L_A_L2_NU
        {
            get{ return _l_a_l2_nu; }
            set{ _l_a_l2_nu = value; }
        }        
		/// <summary>
		/// L_A_JGQT
        /// </summary>		
		private int? _l_a_jgqt=0;
        public int? L_A_JGQT
        {
            get{ return _l_a_jgqt; }
            set{ _l_a_jgqt = value; }
        }        
		/// <summary>
		/// L_A_LT_ST
        /// </summary>		
		private int? _l_a_lt_st=0;
        public int? L_A_LT_ST
        {
            get{ return _l_a_lt_st; }
            set{ _l_a_lt_st = value; }
        }        
		/// <summary>
		/// L_A_GQ
        /// </summary>		
		private int? _l_a_gq=0;
        public int? L_A_GQ
        {
            get{ return _l_a_gq; }
            set{ _l_a_gq = value; }
        }        
		/// <summary>
		/// L_A_PCHJG
        /// </summary>		
		private int? _l_a_pchjg=0;
        public int? L_A_PCHJG
        {
            get{ return _l_a_pchjg; }
            set{ _l_a_pchjg = value; }
        }        
		/// <summary>
		/// L_A_ZFSY
        /// </summary>		
		private int? _l_a_zfsy=0;
        public int? L_A_ZFSY
        {
            get{ return _l_a_zfsy; }
            set{ _l_a_zfsy = value; }
        }        
		/// <summary>
		/// L_A_ZFZS
        /// </summary>		
		private int? _l_a_zfzs=0;
        public int? L_A_ZFZS
        {
            get{ return _l_a_zfzs; }
            set{ _l_a_zfzs = value; }
        }        
		/// <summary>
		/// L_A_QTXS
        /// </summary>		
		private int? _l_a_qtxs=0;
        public int? L_A_QTXS
        {
            get{ return _l_a_qtxs; }
            set{ _l_a_qtxs = value; }
        }        
		/// <summary>
		/// L_ZHOUZHUAN
        /// </summary>		
		private int? _l_zhouzhuan=0;
        public int? L_ZHOUZHUAN
        {
            get{ return _l_zhouzhuan; }
            set{ _l_zhouzhuan = value; }
        }        
		/// <summary>
		/// L_JZBZ
        /// </summary>		
		private int? _l_jzbz=0;
        public int? L_JZBZ
        {
            get{ return _l_jzbz; }
            set{ _l_jzbz = value; }
        }        
		/// <summary>
		/// L_TOPICWORDS
        /// </summary>		
		private string _l_topicwords;
        /// <summary>
        /// L_TOPICWORDS returns to plain strings; it and L_JGJB, ZHAIYAO, BEIZHU and XGRY start as
        /// null and accept any text, including empty strings, without length checks.
        /// </summary>
        public string L_TOPICWORDS
        {
            get{ return _l_topicwords; }
            set{ _l_topicwords = value; }
        }        
		/// <summary>
		/// L_JGJB
        /// </summary>		
		private string _l_jgjb;
        public string L_JGJB
        {
            get{ return _l_jgjb; }
            set{ _l_jgjb = value; }
        }        
		/// <summary>
		/// ZHAIYAO
        /// </summary>		
		private string _zhaiyao;
        public string ZHAIYAO
        {
            get{ return _zhaiyao; }
            set{ _zhaiyao = value; }
        }        
		/// <summary>
		/// BEIZHU
        /// </summary>		
		private string _beizhu;
        public string BEIZHU
        {
            get{ return _beizhu; }
            set{ _beizhu = value; }
        }        
		/// <summary>
		/// XGRY
        /// </summary>		
		private string _xgry;
        public string XGRY
        {
            get{ return _xgry; }
            set{ _xgry = value; }
        }        
		/// <summary>
		/// XGSJ
        /// </summary>		
		private DateTime? _xgsj;
        /// <summary>
        /// XGSJ holds only what a caller assigns; nothing in this class stamps it with the current
        /// time when other properties change, so it stays null unless set explicitly.
        /// </summary>
        public DateTime? XGSJ
        {
            get{ return _xgsj; }
            set{ _xgsj = value; }
        }        
		/// <summary>
		/// STANDBY1
        /// </summary>		
		private int? _standby1=0;
        /// <summary>
        /// STANDBY1 and STANDBY2 follow the int? pattern and start at 0, so an unused instance
        /// still reports 0 for both rather than null.
        /// </summary>
        public int? STANDBY1
        {
            get{ return _standby1; }
            set{ _standby1 = value; }
        }        
		/// <summary>
		/// STANDBY2
        /// </summary>		
		private int? _standby2=0;
        public int? STANDBY2
        {
            get{ return _standby2; }
            set{ _standby2 = value; }
        }        
		/// <summary>
		/// L_A_XZJJJC_ST
        /// </summary>		
		private int? _l_a_xzjjjc_st=0;
        /// <summary>
        /// L_A_XZJJJC_ST, L_A_XZZX_ST, QTGZJGS, L_A_LL, L_A_JGSY and L_A_QTSY are further int?
        /// counters that start at 0, with the same lack of range checks as the earlier run.
        /// </summary>
        public int? L_A_XZJJJC_ST
        {
            get{ return _l_a_xzjjjc_st; }
            set{ _l_a_xzjjjc_st = value; }
        }        
		/// <summary>
		/// L_A_XZZX_ST
        /// </summary>		
		private int? _l_a_xzzx_st=0;
        public int? L_A_XZZX_ST
        {
            get{ return _l_a_xzzx_st; }
            set{ _l_a_xzzx_st = value; }
        }        
		/// <summary>
		/// QTGZJGS
        /// </summary>		
		private int? _qtgzjgs=0;
        public int? QTGZJGS
        {
            get{ return _qtgzjgs; }
            set{ _qtgzjgs = value; }
        }        
		/// <summary>
		/// L_A_LL
        /// </summary>		
		private int? _l_a_ll=0;
        public int? L_A_LL
        {
            get{ return _l_a_ll; }
            set{ _l_a_ll = value; }
        }        
		/// <summary>
		/// L_A_JGSY
        /// </summary>		
		private int? _l_a_jgsy=0;
        public int? L_A_JGSY
        {
            get{ return _l_a_jgsy; }
            set{ _l_a_jgsy = value; }
        }        
		/// <summary>
		/// L_A_QTSY
        /// </summary>		
		private int? _l_a_qtsy=0;
        public int? L_A_QTSY
        {
            get{ return _l_a_qtsy; }
            set{ _l_a_qtsy = value; }
        }
		/// <summary>
		/// DSH_ID
        /// </summary>		
		private string _dsh_id;
        /// <summary>
        /// DSH_ID is a separate string from BD_ID and starts as null; the class does not require
        /// either to be set or keep them related, so setting one leaves the other unchanged.
        /// </summary>
        public string DSH_ID
        {
            get{ return _dsh_id; }
            set{ _dsh_id = value; }
        }        
		/// <summary>
		/// BNS_ID
        /// </summary>		
		private string _bns_id;
        /// <summary>
        /// BNS_ID is another independent string with a null default; no property here derives it
        /// from DSH_ID or BD_ID.
        /// </summary>
        public string BNS_ID
        {
            get{ return _bns_id; }
            set{ _bns_id = value; }
        }        
		/// <summary>
		/// CHANGE_TYPE
        /// </summary>		
		private string _change_type;
        /// <summary>
        /// CHANGE_TYPE and CHANGE_CONTENT are free strings that start as null; the class does not
        /// limit CHANGE_TYPE to fixed values or check that CHANGE_CONTENT matches it.
        /// </summary>
        public string CHANGE_TYPE
        {
            get{ return _change_type; }
            set{ _change_type = value; }
        }        
		/// <summary>
		/// CHANGE_CONTENT
        /// </summary>		
		private string _change_content;
        public string CHANGE_CONTENT
        {
            get{ return _change_content; }
            set{ _change_content = value; }
        }        
		   
	}
}
