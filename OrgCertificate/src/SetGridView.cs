/*
 * Adds columns to a grid view from an XML file in the application's base directory. Each Column
 * under the GridView element whose key attribute matches becomes a visible field column with a
 * caption, a width, an edit flag and an optional hyperlink editor.
 */
using System;
using System.IO;
using System.Xml;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace OrgCertificate
{
    /// <summary>
    /// 按配置文件（如 DataConfig\SYRYGridView.xml）中 key 一节的 Column 依次建立列表的列
    /// </summary>
    public class SetGridView
    {
        public SetGridView(GridView gridView, string configFile, string key)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, configFile));
            foreach (XmlElement node in doc.SelectNodes("GridViews/GridView[@key='" + key + "']/Column"))
            {
                GridColumn column = gridView.Columns.AddField(node.GetAttribute("field"));
                column.Caption = node.GetAttribute("caption");
                // A missing or non-numeric width makes int.Parse throw, which leaves the columns
                // already added in place; editing is enabled only when the edit attribute is
                // exactly "true".
                column.Width = int.Parse(node.GetAttribute("width"));
                column.OptionsColumn.AllowEdit = node.GetAttribute("edit") == "true";
                if (node.GetAttribute("link") == "true")
                {
                    column.ColumnEdit = new RepositoryItemHyperLinkEdit();
                }
                column.Visible = true;
            }
        }
    }
}
