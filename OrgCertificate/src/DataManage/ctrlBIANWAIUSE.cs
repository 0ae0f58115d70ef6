using System.Collections;
using System.Collections.Generic;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 编外使用：当前机构的编外使用人员列表及导出
    /// </summary>
    public class ctrlBIANWAIUSE : ctrlBIANWAIBase
    {
        /// <summary>
        /// Filled by GetList and read by GetExcelList, so an export uses the last list loaded by
        /// InitData.
        /// </summary>
        private List<BIANWAIUSE> listBianWaiUse = new List<BIANWAIUSE>();

        /// <summary>
        /// The prefix bianwaiuse binds the grid columns to bianwaiuse_name, bianwaiuse_sfzh and
        /// bianwaiuse_csny.
        /// </summary>
        public ctrlBIANWAIUSE()
            : base("编外使用人员", "bianwaiuse")
        {
        }

        /// <summary>
        /// 机构的编外使用人员
        /// </summary>
        protected override IList GetList(string jgsyCode)
        {
            listBianWaiUse = new BIANWAIUSEService().GetList(jgsyCode);
            return listBianWaiUse;
        }

        /// <summary>
        /// 编外使用人员转为导出行
        /// </summary>
        protected override List<ExcelGongwy> GetExcelList(ExportBianWRY export, bool isSydw)
        {
            // The base export still passes ExportBianWRY here, but these methods handle the 编外使用
            // list.
            return isSydw ? export.GetExcelSYDWBWPYList(listBianWaiUse) : export.GetExcelZGBMBWPYList(listBianWaiUse);
        }
    }
}
