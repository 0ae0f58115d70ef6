using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// BIANWAIUSE:编外使用人员
    /// </summary>
    [Serializable]
    public class BIANWAIUSE
    {
        /// <summary>人员主键</summary>
        public string bianwaiuse_id { get; set; }
        /// <summary>机构编码</summary>
        public string jgsy_code { get; set; }
        /// <summary>机构类型</summary>
        public string jgsy_type { get; set; }
        /// <summary>姓名</summary>
        public string bianwaiuse_name { get; set; }
        /// <summary>曾用名</summary>
        public string bianwaiuse_former { get; set; }
        /// <summary>性别</summary>
        public string bianwaiuse_xb { get; set; }
        /// <summary>民族</summary>
        public string bianwaiuse_mz { get; set; }
        /// <summary>籍贯</summary>
        public string bianwaiuse_jiguan { get; set; }
        /// <summary>出生年月</summary>
        public DateTime? bianwaiuse_csny { get; set; }
        /// <summary>身份证号</summary>
        public string bianwaiuse_sfzh { get; set; }
        /// <summary>政治面貌</summary>
        public string bianwaiuse_zhzmm { get; set; }
        /// <summary>入党时间</summary>
        public DateTime? bianwaiuse_rdsj { get; set; }
        /// <summary>参加工作时间</summary>
        public DateTime? bianwaiuse_cjgzsj { get; set; }
        /// <summary>进入本单位时间</summary>
        public DateTime? bianwaiuse_zjsj { get; set; }
        /// <summary>进入本单位原因</summary>
        public string bianwaiuse_zjyy { get; set; }
        /// <summary>人员编号</summary>
        public string bianwaiuse_rybh { get; set; }
        /// <summary>入编文号</summary>
        public string bianwaiuse_rbwh { get; set; }
        /// <summary>所在机构</summary>
        public string bianwaiuse_szjg { get; set; }
        /// <summary>人员身份</summary>
        public string bianwaiuse_rysf { get; set; }
        /// <summary>编制类别</summary>
        public string bianwaiuse_bzlb { get; set; }
        /// <summary>编制经费形式</summary>
        public string bianwaiuse_bzjfxs { get; set; }
        /// <summary>是否公务员登记</summary>
        public string bianwaiuse_isgwy { get; set; }
        /// <summary>人员分类</summary>
        public string bianwaiuse_ryfl { get; set; }
        /// <summary>职务级别</summary>
        public string bianwaiuse_zsjb { get; set; }
        /// <summary>职务级别2</summary>
        public string bianwaiuse_zsjb2 { get; set; }
        /// <summary>行政职务</summary>
        public string bianwaiuse_xzzw { get; set; }
        /// <summary>是否高配</summary>
        public string bianwaiuse_isgp { get; set; }
        /// <summary>任现职时间</summary>
        public DateTime? bianwaiuse_renxianzhisj { get; set; }
        /// <summary>职务</summary>
        public string bianwaiuse_zw { get; set; }
        /// <summary>养老保险</summary>
        public string bianwaiuse_ylbx { get; set; }
        /// <summary>医疗保险</summary>
        public string bianwaiuse_yilbx { get; set; }
        /// <summary>生育保险</summary>
        public string bianwaiuse_shengybx { get; set; }
        /// <summary>失业保险</summary>
        public string bianwaiuse_sybx { get; set; }
        /// <summary>工伤保险</summary>
        public string bianwaiuse_gsbx { get; set; }
        /// <summary>学历</summary>
        public string bianwaiuse_xl { get; set; }
        /// <summary>专业</summary>
        public string bianwaiuse_zhuanye { get; set; }
        /// <summary>毕业时间</summary>
        public DateTime? bianwaiuse_bysj { get; set; }
        /// <summary>学位</summary>
        public string bianwaiuse_xw { get; set; }
        /// <summary>学历2</summary>
        public string bianwaiuse_xl2 { get; set; }
        /// <summary>专业2</summary>
        public string bianwaiuse_zhuanye2 { get; set; }
        /// <summary>毕业时间2</summary>
        public DateTime? bianwaiuse_bysj2 { get; set; }
        /// <summary>学位2</summary>
        public string bianwaiuse_xw2 { get; set; }
        /// <summary>是否在岗</summary>
        public string bianwaiuse_sfzg { get; set; }
        /// <summary>岗位</summary>
        public string bianwaiuse_post { get; set; }
        /// <summary>入编登记时间</summary>
        public DateTime? bianwaiuse_rubiandjsj { get; set; }
        /// <summary>资金来源</summary>
        public string bianwaiuse_zjly { get; set; }
        /// <summary>是否聘用</summary>
        public string bianwaiuse_ispy { get; set; }
        /// <summary>岗位类别</summary>
        public string bianwaiuse_gw { get; set; }
        /// <summary>备注</summary>
        public string bianwaiuse_bz { get; set; }
    }
}
