using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// ZJ_WJYS:证件文件（附件、照片）映射
    /// </summary>
    [Serializable]
    public class ZJ_WJYS
    {
        /// <summary>
        /// 映射编号
        /// </summary>
        private string _ysbh_pk;

        /// <summary>
        /// 存储类别编号
        /// </summary>
        private string _cclbbh_pk;

        /// <summary>
        /// 唯一标识
        /// </summary>
        private string _wybs;

        /// <summary>
        /// 文件名称
        /// </summary>
        private string _wjmc;

        /// <summary>
        /// 文件状态
        /// </summary>
        private string _wjzt;

        /// <summary>
        /// 存储路径
        /// </summary>
        private string _cclj;

        /// <summary>
        /// 创建时间
        /// </summary>
        private string _cjsj;

        /// <summary>
        /// 上次修改时间
        /// </summary>
        private string _scxgsj;

        /// <summary>
        /// 是否压缩
        /// </summary>
        private int? _iszip;

        /// <summary>
        /// 是否加密
        /// </summary>
        private int? _isencrypt;

        /// <summary>
        /// 备注
        /// </summary>
        private string _bz;

        /// <summary>
        /// 业务标志
        /// </summary>
        private string _ywbz;

        /// <summary>
        /// 项目外键
        /// </summary>
        private string _xm_fk;

        /// <summary>
        /// 映射编号
        /// </summary>
        public string YSBH_PK
        {
            // The type is marked Serializable, so binary serialization writes the private fields
            // by name, and renaming any of them breaks reading data saved earlier. Setters store
            // values as given, with no trimming or null check.
            set { _ysbh_pk = value; }
            get { return _ysbh_pk; }
        }
        /// <summary>
        /// 存储类别编号
        /// </summary>
        public string CCLBBH_PK
        {
            set { _cclbbh_pk = value; }
            get { return _cclbbh_pk; }
        }
        /// <summary>
        /// 唯一标识
        /// </summary>
        public string WYBS
        {
            set { _wybs = value; }
            get { return _wybs; }
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string WJMC
        {
            set { _wjmc = value; }
            get { return _wjmc; }
        }
        /// <summary>
        /// 文件状态
        /// </summary>
        public string WJZT
        {
            set { _wjzt = value; }
            get { return _wjzt; }
        }
        /// <summary>
        /// 存储路径
        /// </summary>
        public string CCLJ
        {
            set { _cclj = value; }
            get { return _cclj; }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CJSJ
        {
            // Kept as a string rather than a DateTime, so no format is enforced here. Any text,
            // including empty, is accepted, and sorting on it compares text, not time.
            set { _cjsj = value; }
            get { return _cjsj; }
        }
        /// <summary>
        /// 上次修改时间
        /// </summary>
        public string SCXGSJ
        {
            set { _scxgsj = value; }
            get { return _scxgsj; }
        }
        /// <summary>
        /// 是否压缩
        /// </summary>
        public int? ISZIP
        {
            // Nullable, so null (not set) stays distinct from 0, and no range is checked, so any
            // integer is kept as is.
            set { _iszip = value; }
            get { return _iszip; }
        }
        /// <summary>
        /// 是否加密
        /// </summary>
        public int? ISENCRYPT
        {
            // Like ISZIP, null is kept apart from 0 and any integer is accepted.
            set { _isencrypt = value; }
            get { return _isencrypt; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string BZ
        {
            set { _bz = value; }
            get { return _bz; }
        }
        /// <summary>
        /// 业务标志
        /// </summary>
        public string YWBZ
        {
            set { _ywbz = value; }
            get { return _ywbz; }
        }
        /// <summary>
        /// 项目外键
        /// </summary>
        public string XM_FK
        {
            set { _xm_fk = value; }
            get { return _xm_fk; }
        }
    }
}
