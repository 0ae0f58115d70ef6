/*
 * Writes a DataTable of staff into the first sheet of an open Excel template using a fixed list of
 * column names for each organisation type. Each row is written cell by cell, and progress goes
 * back to the owning ctrlSYRY as a percentage after each person. The caller opens and saves the
 * workbook.
 */
using System;
using System.Data;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Tools;

namespace OrgCertificate
{
    /// <summary>
    /// 实有人员导出到 Excel 模板：第 1、2 行为模板的标题和表头，第 i 个人员写在第 i+2 行
    /// </summary>
    public class ExportRY
    {
        /// <summary>
        /// 主管部门人员模板的列
        /// </summary>
        private static readonly string[] ZGBMColumns = { "单位名称", "姓名", "性别", "民族", "出生年月", "身份证号", "政治面貌", "学历", "所在机构", "人员分类", "职务1", "编制类别", "参加工作时间", "进入本单位形式", "入编文号", "备注" };
        /// <summary>
        /// 事业单位人员模板的列
        /// </summary>
        private static readonly string[] SYDWColumns = { "单位名称", "姓名", "性别", "民族", "出生年月", "身份证号", "政治面貌", "学历", "所在机构", "人员分类", "职务1", "经费形式", "参加工作时间", "进入本单位形式", "入编文号", "备注" };
        private readonly DataManage.ctrlSYRY owner;

        public ExportRY(DataManage.ctrlSYRY owner, Constant.ExportRyType exportType)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 人员列表写入事业单位人员模板
        /// </summary>
        public void ExportSYDWGongwyExcel(DataTable dt, ExcelEdit excelEdit)
        {
            Export(dt, excelEdit, SYDWColumns);
        }

        /// <summary>
        /// 人员列表写入主管部门人员模板
        /// </summary>
        public void ExportZGBMGongwyExcel(DataTable dt, ExcelEdit excelEdit)
        {
            Export(dt, excelEdit, ZGBMColumns);
        }

        private void Export(DataTable dt, ExcelEdit excelEdit, string[] columns)
        {
            // An empty table writes nothing and sends no progress, so the count division below
            // never divides by zero.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                for (int j = 0; j < columns.Length; j++)
                {
                    // Each template column has to exist in the table; the DataRow name indexer
                    // throws on a missing one.
                    object value = dt.Rows[i][columns[j]];
                    // Sheet 1; zero-based row i goes to Excel row i+3 below the two template rows,
                    // and column j to Excel column j+1, so the first person fills A3:P3.
                    excelEdit.SetCellValue(1, i + 3, j + 1, value is DateTime ? ((DateTime)value).ToShortDateString() : value.ToString());
                }
                // The progress bar gets a whole percentage; with 3 people the positions are 33, 66
                // and 100.
                owner.BackSetProgress("第" + (i + 1) + "个人员导出成功", (i + 1) * 100 / dt.Rows.Count);
            }
        }
    }
}
