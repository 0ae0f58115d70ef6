/*
 * Draws a 16×16 ImageList of tree-node state icons at run time, one image for each
 * TreeNodeCheckImage value from zero through DisChecked, so an enum value can be used directly as
 * an image index.
 */
using System.Drawing;
using System.Windows.Forms;

namespace OrgCertificate
{
    /// <summary>
    /// 树节点状态图标（下标即 TreeNodeCheckImage 的值）
    /// </summary>
    public static class TreeListImageState
    {
        /// <summary>
        /// 状态图标：勾选、未勾选、加载中、问号可区分，其余为空白
        /// </summary>
        public static ImageList GetImageList()
        {
            ImageList imageList = new ImageList { ImageSize = new Size(16, 16) };
            // This assumes the enum values run contiguously from 0 to DisChecked; any value beyond
            // DisChecked gets no image.
            for (int i = 0; i <= (int)TreeNodeCheckImage.DisChecked; i++)
            {
                Bitmap bmp = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    TreeNodeCheckImage state = (TreeNodeCheckImage)i;
                    // This depends on enum order: every state at or before UnCheckedLeaf gets a
                    // box outline.
                    if (state <= TreeNodeCheckImage.UnCheckedLeaf)
                    {
                        g.DrawRectangle(Pens.Black, 2, 2, 11, 11);
                    }
                    // Both checked states get a green tick, Loading gets a clock face and
                    // QuestionMark a red "?"; the remaining states keep only their box, if they
                    // have one, or stay blank.
                    if (state == TreeNodeCheckImage.CheckedBranch || state == TreeNodeCheckImage.CheckedLeaf)
                    {
                        g.DrawLines(new Pen(Color.Green, 2), new[] { new Point(4, 8), new Point(7, 11), new Point(12, 4) });
                    }
                    else if (state == TreeNodeCheckImage.Loading)
                    {
                        g.DrawEllipse(Pens.Gray, 2, 2, 11, 11);
                        g.DrawLines(Pens.Gray, new[] { new Point(8, 4), new Point(8, 8), new Point(11, 8) });
                    }
                    else if (state == TreeNodeCheckImage.QuestionMark)
                    {
                        g.DrawString("?", new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), Brushes.Red, 2, 1);
                    }
                }
                imageList.Images.Add(bmp);
            }
            return imageList;
        }
    }
}
