using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// BMLDZS_BD:部门领导职数（变动）
    /// </summary>
    [Serializable]
    public class BMLDZS_BD
    {
        /// <summary>
        /// 变动ID
        /// </summary>
        private string _bd_id;

        /// <summary>
        /// 机构事业代码
        /// </summary>
        private string _jgsy_code;

        /// <summary>
        /// 职数总计
        /// </summary>
        private int? _zszj;

        /// <summary>
        /// 领导职数小计
        /// </summary>
        private int? _ldzsxj;

        /// <summary>
        /// 领导职数
        /// </summary>
        private int? _ldzs;

        /// <summary>
        /// BMLDZZBZ
        /// </summary>
        private int? _bmldzzbz;

        /// <summary>
        /// BMLDFZBZ
        /// </summary>
        private int? _bmldfzbz;

        /// <summary>
        /// BMQTLDBZ
        /// </summary>
        private int? _bmqtldbz;

        /// <summary>
        /// SZSBZ
        /// </summary>
        private int? _szsbz;

        /// <summary>
        /// NSLDZZBZ
        /// </summary>
        private int? _nsldzzbz;

        /// <summary>
        /// NSLDFZBZ
        /// </summary>
        private int? _nsldfzbz;

        /// <summary>
        /// HDLDZSZJ
        /// </summary>
        private int? _hdldzszj;

        /// <summary>
        /// SBJZZBZ
        /// </summary>
        private int? _sbjzzbz;

        /// <summary>
        /// SBJFZBZ
        /// </summary>
        private int? _sbjfzbz;

        /// <summary>
        /// TJJZZBZ
        /// </summary>
        private int? _tjjzzbz;

        /// <summary>
        /// TJJFZBZ
        /// </summary>
        private int? _tjjfzbz;

        /// <summary>
        /// XCJZZBZ
        /// </summary>
        private int? _xcjzzbz;

        /// <summary>
        /// XCJFZBZ
        /// </summary>
        private int? _xcjfzbz;

        /// <summary>
        /// XKJZZBZ
        /// </summary>
        private int? _xkjzzbz;

        /// <summary>
        /// XKJFZBZ
        /// </summary>
        private int? _xkjfzbz;

        /// <summary>
        /// GJZZBZ
        /// </summary>
        private int? _gjzzbz;

        /// <summary>
        /// LDZSGPZJ
        /// </summary>
        private int? _ldzsgpzj;

        /// <summary>
        /// BMLDZSGPS
        /// </summary>
        private int? _bmldzsgps;

        /// <summary>
        /// NSLDZSGPS
        /// </summary>
        private int? _nsldzsgps;

        /// <summary>
        /// 非领导职数
        /// </summary>
        private int? _fldzs;

        /// <summary>
        /// 非领导职数总计
        /// </summary>
        private int? _fldzszj;

        /// <summary>
        /// XSYBZ
        /// </summary>
        private int? _xsybz;

        /// <summary>
        /// FXSYBZ
        /// </summary>
        private int? _fxsybz;

        /// <summary>
        /// DYYBZ
        /// </summary>
        private int? _dyybz;

        /// <summary>
        /// FDYYBZ
        /// </summary>
        private int? _fdyybz;

        /// <summary>
        /// ZRKYBZ
        /// </summary>
        private int? _zrkybz;

        /// <summary>
        /// FZRKYBZ
        /// </summary>
        private int? _fzrkybz;

        /// <summary>
        /// KYBZ
        /// </summary>
        private int? _kybz;

        /// <summary>
        /// BSYBZ
        /// </summary>
        private int? _bsybz;

        /// <summary>
        /// BDJBZ
        /// </summary>
        private int? _bdjbz;

        /// <summary>
        /// 备用字段1
        /// </summary>
        private int? _standby1;

        /// <summary>
        /// 备用字段2
        /// </summary>
        private int? _standby2;

        /// <summary>
        /// GJFZBZ
        /// </summary>
        private int? _gjfzbz;

        /// <summary>
        /// NSLDZZBZ2
        /// </summary>
        private int? _nsldzzbz2;

        /// <summary>
        /// NSLDFZBZ2
        /// </summary>
        private int? _nsldfzbz2;

        /// <summary>
        /// GJJZZBZ
        /// </summary>
        private int? _gjjzzbz;

        /// <summary>
        /// GJJFZBZ
        /// </summary>
        private int? _gjjfzbz;

        /// <summary>
        /// QTLDZS
        /// </summary>
        private int? _qtldzs;

        /// <summary>
        /// WDJBZS
        /// </summary>
        private int? _wdjbzs;

        /// <summary>
        /// QTBZS
        /// </summary>
        private int? _qtbzs;

        /// <summary>
        /// FLDQTBZS
        /// </summary>
        private int? _fldqtbzs;

        /// <summary>
        /// 变动ID
        /// </summary>
        public string BD_ID
        {
            set { _bd_id = value; }
            get { return _bd_id; }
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
        /// 职数总计
        /// </summary>
        public int? ZSZJ
        {
            set { _zszj = value; }
            get { return _zszj; }
        }
        /// <summary>
        /// 领导职数小计
        /// </summary>
        public int? LDZSXJ
        {
            set { _ldzsxj = value; }
            get { return _ldzsxj; }
        }
        /// <summary>
        /// 领导职数
        /// </summary>
        public int? LDZS
        {
            set { _ldzs = value; }
            get { return _ldzs; }
        }
        /// <summary>
        /// BMLDZZBZ
        /// </summary>
        public int? BMLDZZBZ
        {
            set { _bmldzzbz = value; }
            get { return _bmldzzbz; }
        }
        /// <summary>
        /// BMLDFZBZ
        /// </summary>
        public int? BMLDFZBZ
        {
            set { _bmldfzbz = value; }
            get { return _bmldfzbz; }
        }
        /// <summary>
        /// BMQTLDBZ
        /// </summary>
        public int? BMQTLDBZ
        {
            set { _bmqtldbz = value; }
            get { return _bmqtldbz; }
        }
        /// <summary>
        /// SZSBZ
        /// </summary>
        public int? SZSBZ
        {
            set { _szsbz = value; }
            get { return _szsbz; }
        }
        /// <summary>
        /// NSLDZZBZ
        /// </summary>
        public int? NSLDZZBZ
        {
            set { _nsldzzbz = value; }
            get { return _nsldzzbz; }
        }
        /// <summary>
        /// NSLDFZBZ
        /// </summary>
        public int? NSLDFZBZ
        {
            set { _nsldfzbz = value; }
            get { return _nsldfzbz; }
        }
        /// <summary>
        /// HDLDZSZJ
        /// </summary>
        public int? HDLDZSZJ
        {
            set { _hdldzszj = value; }
            get { return _hdldzszj; }
        }
        /// <summary>
        /// SBJZZBZ
        /// </summary>
        public int? SBJZZBZ
        {
            set { _sbjzzbz = value; }
            get { return _sbjzzbz; }
        }
        /// <summary>
        /// SBJFZBZ
        /// </summary>
        public int? SBJFZBZ
        {
            set { _sbjfzbz = value; }
            get { return _sbjfzbz; }
        }
        /// <summary>
        /// TJJZZBZ
        /// </summary>
        public int? TJJZZBZ
        {
            set { _tjjzzbz = value; }
            get { return _tjjzzbz; }
        }
        /// <summary>
        /// TJJFZBZ
        /// </summary>
        public int? TJJFZBZ
        {
            set { _tjjfzbz = value; }
            get { return _tjjfzbz; }
        }
        /// <summary>
        /// XCJZZBZ
        /// </summary>
        public int? XCJZZBZ
        {
            set { _xcjzzbz = value; }
            get { return _xcjzzbz; }
        }
        /// <summary>
        /// XCJFZBZ
        /// </summary>
        public int? XCJFZBZ
        {
            set { _xcjfzbz = value; }
            get { return _xcjfzbz; }
        }
        /// <summary>
        /// XKJZZBZ
        /// </summary>
        public int? XKJZZBZ
        {
            set { _xkjzzbz = value; }
            get { return _xkjzzbz; }
        }
        /// <summary>
        /// XKJFZBZ
        /// </summary>
        public int? XKJFZBZ
        {
            set { _xkjfzbz = value; }
            get { return _xkjfzbz; }
        }
        /// <summary>
        /// GJZZBZ
        /// </summary>
        public int? GJZZBZ
        {
            set { _gjzzbz = value; }
            get { return _gjzzbz; }
        }
        /// <summary>
        /// LDZSGPZJ
        /// </summary>
        public int? LDZSGPZJ
        {
            set { _ldzsgpzj = value; }
            get { return _ldzsgpzj; }
        }
        /// <summary>
        /// BMLDZSGPS
        /// </summary>
        public int? BMLDZSGPS
        {
            set { _bmldzsgps = value; }
            get { return _bmldzsgps; }
        }
        /// <summary>
        /// NSLDZSGPS
        /// </summary>
        public int? NSLDZSGPS
        {
            set { _nsldzsgps = value; }
            get { return _nsldzsgps; }
        }
        /// <summary>
        /// 非领导职数
        /// </summary>
        public int? FLDZS
        {
            set { _fldzs = value; }
            get { return _fldzs; }
        }
        /// <summary>
        /// 非领导职数总计
        /// </summary>
        public int? FLDZSZJ
        {
            set { _fldzszj = value; }
            get { return _fldzszj; }
        }
        /// <summary>
        /// XSYBZ
        /// </summary>
        public int? XSYBZ
        {
            set { _xsybz = value; }
            get { return _xsybz; }
        }
        /// <summary>
        /// FXSYBZ
        /// </summary>
        public int? FXSYBZ
        {
            set { _fxsybz = value; }
            get { return _fxsybz; }
        }
        /// <summary>
        /// DYYBZ
        /// </summary>
        public int? DYYBZ
        {
            set { _dyybz = value; }
            get { return _dyybz; }
        }
        /// <summary>
        /// FDYYBZ
        /// </summary>
        public int? FDYYBZ
        {
            set { _fdyybz = value; }
            get { return _fdyybz; }
        }
        /// <summary>
        /// ZRKYBZ
        /// </summary>
        public int? ZRKYBZ
        {
            set { _zrkybz = value; }
            get { return _zrkybz; }
        }
        /// <summary>
        /// FZRKYBZ
        /// </summary>
        public int? FZRKYBZ
        {
            set { _fzrkybz = value; }
            get { return _fzrkybz; }
        }
        /// <summary>
        /// KYBZ
        /// </summary>
        public int? KYBZ
        {
            set { _kybz = value; }
            get { return _kybz; }
        }
        /// <summary>
        /// BSYBZ
        /// </summary>
        public int? BSYBZ
        {
            set { _bsybz = value; }
            get { return _bsybz; }
        }
        /// <summary>
        /// BDJBZ
        /// </summary>
        public int? BDJBZ
        {
            set { _bdjbz = value; }
            get { return _bdjbz; }
        }
        /// <summary>
        /// 备用字段1
        /// </summary>
        public int? STANDBY1
        {
            set { _standby1 = value; }
            get { return _standby1; }
        }
        /// <summary>
        /// 备用字段2
        /// </summary>
        public int? STANDBY2
        {
            set { _standby2 = value; }
            get { return _standby2; }
        }
        /// <summary>
        /// GJFZBZ
        /// </summary>
        public int? GJFZBZ
        {
            set { _gjfzbz = value; }
            get { return _gjfzbz; }
        }
        /// <summary>
        /// NSLDZZBZ2
        /// </summary>
        public int? NSLDZZBZ2
        {
            set { _nsldzzbz2 = value; }
            get { return _nsldzzbz2; }
        }
        /// <summary>
        /// NSLDFZBZ2
        /// </summary>
        public int? NSLDFZBZ2
        {
            set { _nsldfzbz2 = value; }
            get { return _nsldfzbz2; }
        }
        /// <summary>
        /// GJJZZBZ
        /// </summary>
        public int? GJJZZBZ
        {
            set { _gjjzzbz = value; }
            get { return _gjjzzbz; }
        }
        /// <summary>
        /// GJJFZBZ
        /// </summary>
        public int? GJJFZBZ
        {
            set { _gjjfzbz = value; }
            get { return _gjjfzbz; }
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
        /// WDJBZS
        /// </summary>
        public int? WDJBZS
        {
            set { _wdjbzs = value; }
            get { return _wdjbzs; }
        }
        /// <summary>
        /// QTBZS
        /// </summary>
        public int? QTBZS
        {
            set { _qtbzs = value; }
            get { return _qtbzs; }
        }
        /// <summary>
        /// FLDQTBZS
        /// </summary>
        public int? FLDQTBZS
        {
            set { _fldqtbzs = value; }
            get { return _fldqtbzs; }
        }
    }
}
