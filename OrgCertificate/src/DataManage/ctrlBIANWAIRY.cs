using System.Collections;
using System.Collections.Generic;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.DataManage
{
    /// <summary>
    /// 编外人员：当前机构的编外人员列表及导出
    /// </summary>
    public class ctrlBIANWAIRY : ctrlBIANWAIBase
    {
        /// <summary>
        /// Filled by GetList and read by GetExcelList, so an export uses the last list loaded by
        /// InitData.
        /// </summary>
        private List<BIANWRY> listBianWRY = new List<BIANWRY>();

        /// <summary>
        /// The prefix bianwry binds the grid columns to bianwry_name, bianwry_sfzh and
        /// bianwry_csny.
        /// </summary>
        public ctrlBIANWAIRY()
            : base("编外人员", "bianwry")
        {
        }

        /// <summary>
        /// 机构的编外人员
        /// </summary>
        protected override IList GetList(string jgsyCode)
        {
            listBianWRY = new BIANWRYService().GetList(jgsyCode);
            return listBianWRY;
        }

        /// <summary>
        /// 编外人员转为导出行
        /// </summary>
        protected override List<ExcelGongwy> GetExcelList(ExportBianWRY export, bool isSydw)
        {
            // The branch chooses between the public-institution (isSydw) conversion and the
            // supervising-department conversion of the same stored list.
            return isSydw ? export.GetExcelSYDWBWRYList(listBianWRY) : export.GetExcelZGBMBWRYList(listBianWRY);
        }
    }
}
