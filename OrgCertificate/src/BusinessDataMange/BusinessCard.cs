/*
 * Lists the business record rows for the parameter's ID alone, ignoring its institution and tab
 * name.
 */
using System.Data;
using Mimeza.OrgCertificate.BLL;

namespace OrgCertificate.BusinessDataMange
{
    /// <summary>
    /// 业务单：业务编号对应的业务记录
    /// </summary>
    public class BusinessCard : BLDataList
    {
        protected override DataTable GetData(DSHParameter par)
        {
            return new BUSINESSService().GetList(par.ID);
        }
    }
}
