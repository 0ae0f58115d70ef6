using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// ExcelGongwy:导出到Excel的人员（代码已转为名称，日期为短日期文本，标志为“是”/“否”）
    /// </summary>
    [Serializable]
    public class ExcelGongwy
    {
        /// <summary>人员主键</summary>
        public string GONGWY_ID { get; set; }
        /// <summary>单位名称</summary>
        public string JGSY_NAME { get; set; }
        /// <summary>姓名</summary>
        public string GONGWY_NAME { get; set; }
        /// <summary>曾用名</summary>
        public string GONGWY_FORMER { get; set; }
        /// <summary>性别</summary>
        public string GONGWY_XB { get; set; }
        /// <summary>民族</summary>
        public string GONGWY_MZ { get; set; }
        /// <summary>籍贯</summary>
        public string GONGWY_JIGUAN { get; set; }
        /// <summary>出生年月</summary>
        public string GONGWY_CSNY { get; set; }
        /// <summary>身份证号</summary>
        public string GONGWY_SFZH { get; set; }
        /// <summary>政治面貌</summary>
        public string GONGWY_ZHZMM { get; set; }
        /// <summary>入党时间</summary>
        public string GONGWY_RDSJ { get; set; }
        /// <summary>参加工作时间</summary>
        public string GONGWY_CJGZSJ { get; set; }
        /// <summary>进入本单位时间</summary>
        public string GONGWY_ZJSJ { get; set; }
        /// <summary>进入本单位原因</summary>
        public string GONGWY_ZJYY { get; set; }
        /// <summary>人员编号</summary>
        public string GONGWY_RYBH { get; set; }
        /// <summary>入编文号</summary>
        public string GONGWY_RBWH { get; set; }
        /// <summary>所在机构</summary>
        public string GONGWY_SZJG { get; set; }
        /// <summary>人员身份</summary>
        public string GONGWY_RYSF { get; set; }
        /// <summary>编制类别</summary>
        public string GONGWY_BZLB { get; set; }
        /// <summary>编制经费形式</summary>
        public string GONGWY_BZJFXS { get; set; }
        /// <summary>是否公务员登记</summary>
        public string GONGWY_ISGWY { get; set; }
        /// <summary>人员分类</summary>
        public string GONGWY_RYFL { get; set; }
        /// <summary>职务级别</summary>
        public string GONGWY_ZSJB { get; set; }
        /// <summary>职务级别2</summary>
        public string GONGWY_ZSJB2 { get; set; }
        /// <summary>行政职务</summary>
        public string GONGWY_XZZW { get; set; }
        /// <summary>是否高配</summary>
        public string GONGWY_ISGP { get; set; }
        /// <summary>任现职时间</summary>
        public string GONGWY_RENXIANZHISJ { get; set; }
        /// <summary>职务</summary>
        public string GONGWY_ZW { get; set; }
        /// <summary>养老保险</summary>
        public string GONGWY_YLBX { get; set; }
        /// <summary>医疗保险</summary>
        public string GONGWY_YILBX { get; set; }
        /// <summary>生育保险</summary>
        public string GONGWY_SHENGYBX { get; set; }
        /// <summary>失业保险</summary>
        public string GONGWY_SYBX { get; set; }
        /// <summary>工伤保险</summary>
        public string GONGWY_GSBX { get; set; }
        /// <summary>学历</summary>
        public string GONGWY_XL { get; set; }
        /// <summary>专业</summary>
        public string GONGWY_ZHUANYE { get; set; }
        /// <summary>毕业时间</summary>
        public string GONGWY_BYSJ { get; set; }
        /// <summary>学位</summary>
        public string GONGWY_XW { get; set; }
        /// <summary>学历2</summary>
        public string GONGWY_XL2 { get; set; }
        /// <summary>专业2</summary>
        public string GONGWY_ZHUANYE2 { get; set; }
        /// <summary>毕业时间2</summary>
        public string GONGWY_BYSJ2 { get; set; }
        /// <summary>学位2</summary>
        public string GONGWY_XW2 { get; set; }
        /// <summary>是否在岗</summary>
        public string GONGWY_SFZG { get; set; }
        /// <summary>岗位</summary>
        public string GONGWY_POST { get; set; }
        /// <summary>入编登记时间</summary>
        public string GONGWY_RUBIANDJSJ { get; set; }
        /// <summary>资金来源</summary>
        public string GONGWY_ZJLY { get; set; }
        /// <summary>是否聘用</summary>
        public string GONGWY_ISPY { get; set; }
        /// <summary>岗位类别</summary>
        public string GONGWY_GW { get; set; }
        /// <summary>上年度考核情况</summary>
        public string GONGWY_QNQK { get; set; }
        /// <summary>备注</summary>
        public string GONGWY_BZ { get; set; }
    }
}
