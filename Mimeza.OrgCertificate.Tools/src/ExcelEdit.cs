/*
 * Edits an .xls workbook in memory through NPOI: Open loads the file and must precede SetCellValue
 * and Save, which both work on the loaded workbook. Save can write to a different path, so a
 * template can be filled and stored under a new name, and DisposeExcel closes the workbook and
 * clears it so Open can load another.
 */
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Mimeza.OrgCertificate.Tools
{
    /// <summary>
    /// Excel(.xls) 编辑：打开模板、写单元格、另存（NPOI）。行、列、工作表序号均从 1 开始
    /// </summary>
    public class ExcelEdit
    {
        private IWorkbook workbook;

        /// <summary>
        /// 打开Excel文件
        /// </summary>
        public void Open(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                workbook = new HSSFWorkbook(stream);
            }
        }

        /// <summary>
        /// 设置单元格的值
        /// </summary>
        public void SetCellValue(int sheetIndex, int row, int column, string value)
        {
            // One-based indexes become NPOI's zero-based ones, e.g. sheet 1, row 3, column 2
            // writes cell B3 of the first sheet; missing rows and cells are created.
            ISheet sheet = workbook.GetSheetAt(sheetIndex - 1);
            IRow sheetRow = sheet.GetRow(row - 1) ?? sheet.CreateRow(row - 1);
            ICell cell = sheetRow.GetCell(column - 1) ?? sheetRow.CreateCell(column - 1);
            cell.SetCellValue(value);
        }

        /// <summary>
        /// 另存为
        /// </summary>
        public void Save(string fileName)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void DisposeExcel()
        {
            if (workbook != null)
            {
                workbook.Close();
                workbook = null;
            }
        }
    }
}
