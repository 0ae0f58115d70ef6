using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// BIANWRY:编外人员
    /// </summary>
    [Serializable]
    public class BIANWRY
    {
        /// <summary>人员主键</summary>
        public string bianwry_id { get; set; }
        /// <summary>机构编码</summary>
        public string jgsy_code { get; set; }
        /// <summary>机构类型</summary>
        public string jgsy_type { get; set; }
        /// <summary>姓名</summary>
        public string bianwry_name { get; set; }
        /// <summary>曾用名</summary>
        public string bianwry_former { get; set; }
        /// <summary>性别</summary>
        public string bianwry_xb { get; set; }
        /// <summary>民族</summary>
        public string bianwry_mz { get; set; }
        /// <summary>籍贯</summary>
        public string bianwry_jiguan { get; set; }
        /// <summary>出生年月</summary>
        public DateTime? bianwry_csny { get; set; }
        /// <summary>身份证号</summary>
        public string bianwry_sfzh { get; set; }
        /// <summary>政治面貌</summary>
        public string bianwry_zhzmm { get; set; }
        /// <summary>入党时间</summary>
        public DateTime? bianwry_rdsj { get; set; }
        /// <summary>参加工作时间</summary>
        public DateTime? bianwry_cjgzsj { get; set; }
        /// <summary>进入本单位时间</summary>
        public DateTime? bianwry_zjsj { get; set; }
        /// <summary>进入本单位原因</summary>
        public string bianwry_zjyy { get; set; }
        /// <summary>人员编号</summary>
        public string bianwry_rybh { get; set; }
        /// <summary>入编文号</summary>
        public string bianwry_rbwh { get; set; }
        /// <summary>所在机构</summary>
        public string bianwry_szjg { get; set; }
        /// <summary>人员身份</summary>
        public string bianwry_rysf { get; set; }
        /// <summary>编制类别</summary>
        public string bianwry_bzlb { get; set; }
        /// <summary>编制经费形式</summary>
        public string bianwry_bzjfxs { get; set; }
        /// <summary>是否公务员登记</summary>
        public string bianwry_isgwy { get; set; }
        /// <summary>人员分类</summary>
        public string bianwry_ryfl { get; set; }
        /// <summary>职务级别</summary>
        public string bianwry_zsjb { get; set; }
        /// <summary>职务级别2</summary>
        public string bianwry_zsjb2 { get; set; }
        /// <summary>行政职务</summary>
        public string bianwry_xzzw { get; set; }
        /// <summary>是否高配</summary>
        public string bianwry_isgp { get; set; }
        /// <summary>任现职时间</summary>
        public DateTime? bianwry_renxianzhisj { get; set; }
        /// <summary>职务</summary>
        public string bianwry_zw { get; set; }
        /// <summary>养老保险</summary>
        public string bianwry_ylbx { get; set; }
        /// <summary>医疗保险</summary>
        public string bianwry_yilbx { get; set; }
        /// <summary>生育保险</summary>
        public string bianwry_shengybx { get; set; }
        /// <summary>失业保险</summary>
        public string bianwry_sybx { get; set; }
        /// <summary>工伤保险</summary>
        public string bianwry_gsbx { get; set; }
        /// <summary>学历</summary>
        public string bianwry_xl { get; set; }
        /// <summary>专业</summary>
        public string bianwry_zhuanye { get; set; }
        /// <summary>毕业时间</summary>
        public DateTime? bianwry_bysj { get; set; }
        /// <summary>学位</summary>
        public string bianwry_xw { get; set; }
        /// <summary>学历2</summary>
        public string bianwry_xl2 { get; set; }
        /// <summary>专业2</summary>
        public string bianwry_zhuanye2 { get; set; }
        /// <summary>毕业时间2</summary>
        public DateTime? bianwry_bysj2 { get; set; }
        /// <summary>学位2</summary>
        public string bianwry_xw2 { get; set; }
        /// <summary>是否在岗</summary>
        public string bianwry_sfzg { get; set; }
        /// <summary>岗位</summary>
        public string bianwry_post { get; set; }
        /// <summary>入编登记时间</summary>
        public DateTime? bianwry_rubiandjsj { get; set; }
        /// <summary>资金来源</summary>
        public string bianwry_zjly { get; set; }
        /// <summary>是否聘用</summary>
        public string bianwry_ispy { get; set; }
        /// <summary>岗位类别</summary>
        public string bianwry_gw { get; set; }
        /// <summary>备注</summary>
        public string bianwry_bz { get; set; }
    }
}
