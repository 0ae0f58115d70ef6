/*
 * Prints the checked rows of a person table as a bordered grid in a print preview. The constructor
 * selects the rows whose IsChecked is true. ShowPreview wires up the document events. PrintPage
 * draws a title, a header row and as many person rows as fit, and keeps its position in the next
 * field between pages.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.Report
{
    /// <summary>
    /// 人员信息打印：选中人员的列表，打印预览
    /// </summary>
    public class RptRyPrint
    {
        private static readonly string[] Columns = { "姓名", "性别", "民族", "出生年月", "身份证号", "政治面貌", "学历", "所在机构" };
        private readonly DataRow[] rows;
        private readonly string title;
        private int next;

        public RptRyPrint(DataTable dt, JGSYTree jgsyTree, string title)
        {
            // The filter needs a boolean IsChecked column in the table; with no checked rows the
            // preview shows only the title and the header row.
            rows = dt.Select("IsChecked = true");
            this.title = title + "人员信息";
        }

        /// <summary>
        /// 打印预览
        /// </summary>
        public void ShowPreview()
        {
            using (PrintDocument document = new PrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog { Document = document, Width = 800, Height = 600 })
            {
                // Resetting next at the start of every print pass makes each pass begin at the
                // first row; without it a second pass, such as printing from the preview, would
                // start past the end and show only headers.
                document.BeginPrint += (s, e) => next = 0;
                document.PrintPage += PrintPage;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// 一页：标题、表头，再接着上一页的人员
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            using (Font font = new Font("宋体", 10), titleFont = new Font("宋体", 14, FontStyle.Bold))
            {
                Rectangle bounds = e.MarginBounds;
                // Columns share the margin width equally, so a 640-unit width over 8 columns gives
                // 80 units per cell; the row height is the font line height plus 8.
                float width = bounds.Width / (float)Columns.Length, height = font.GetHeight(e.Graphics) + 8, y = bounds.Top;
                e.Graphics.DrawString(title, titleFont, Brushes.Black, bounds.Left, y);
                y += titleFont.GetHeight(e.Graphics) * 2;
                Action<Func<int, object>> drawRow = value =>
                {
                    for (int j = 0; j < Columns.Length; j++)
                    {
                        RectangleF cell = new RectangleF(bounds.Left + j * width, y, width, height);
                        e.Graphics.DrawRectangle(Pens.Black, cell.X, cell.Y, cell.Width, cell.Height);
                        object text = value(j);
                        // DateTime values print as short dates and everything else uses ToString,
                        // so a DBNull cell prints empty.
                        e.Graphics.DrawString(text is DateTime ? ((DateTime)text).ToShortDateString() : text.ToString(), font, Brushes.Black, cell);
                    }
                    y += height;
                };
                drawRow(j => Columns[j]);
                // A row is drawn only if it fits above the bottom margin; next is not reset here,
                // so the following page resumes at the first row not yet drawn.
                for (; next < rows.Length && y + height <= bounds.Bottom; next++)
                {
                    drawRow(j => rows[next][Columns[j]]);
                }
                e.HasMorePages = next < rows.Length;
            }
        }
    }
}
