/*
 * Builds the next organization code under a parent code: it takes the last dash-separated segment
 * of the highest known code, adds one and pads the result to five digits. Set_SYDW_Value picks the
 * path. If Get_NSJG_Code returns rows, SetJGSYCODEValue starts from the first row and lets a
 * higher code from the DSH service win. Otherwise SetJgsyCodeOfNonNS uses the DSH service alone or
 * starts at 0001. In both paths a short number gets the leading digit 6 when jgsyType equals
 * Constant.JGLX_SYDW, and 1 otherwise.
 */
using System;
using System.Data;
using Mimeza.OrgCertificate.BLL;
using Mimeza.OrgCertificate.Model;

namespace OrgCertificate.CommonCtrl
{
    class CreatNewJgsyInfo
    {
        JGSY_COMMONService jgsy_common_service = new JGSY_COMMONService();
        JGSY_COMMON_DSHService jgsy_common_dsh_Service = new JGSY_COMMON_DSHService();
        /// <summary>
        /// Returns a full dash-joined code whose earlier segments are copied from the code the
        /// number was taken from.
        /// </summary>
        public string SetCodeValue( string JgsyCode, string jgsyType)
        {
            return Set_SYDW_Value(JgsyCode, jgsyType);
        }

        /// 内设机构获取机构代码规则
        /// <summary>
        /// 内设机构获取机构代码规则
        /// </summary>
        /// <param name="JgsyCode"></param>
        /// <param name="jgsyType"></param>
        /// <returns></returns>
        private string Set_SYDW_Value(string JgsyCode, string jgsyType)
        {
            string value = string.Empty;
            //如果为内设机构，获取startNumber-max（sid）的记录集
            DataTable _Source = jgsy_common_service.Get_NSJG_Code(JgsyCode, jgsyType).Tables[0];
            // An empty result from Get_NSJG_Code sends the work to the fallback, which reads only
            // the DSH service.
            if (_Source.Rows.Count == 0)
            {
                value = SetJgsyCodeOfNonNS( JgsyCode, jgsyType);
            }
            else
            {
                value = SetJGSYCODEValue( _Source, JgsyCode, jgsyType);
            }
            return value;
        }

        /// 内设机构获取机构代码规则
        /// <summary>
        /// 内设机构获取机构代码规则
        /// </summary>
        /// <param name="dtSource"></param>
        /// <returns></returns>
        private string SetJGSYCODEValue(DataTable dtSource, string jgsyCode, string jgsyType)
        {
            string _old_value = string.Empty; //旧机构代码
            string _new_value = string.Empty; //新机构代码
            string _stype = string.Empty;
            if (jgsyType == Constant.JGLX_SYDW)
                _stype = "6";
            else
                _stype = "1";

            int i = 0; //记录代码下一个机构代码的数量
            // Only the first column of the first row is read, so Get_NSJG_Code's row order decides
            // the base code; int.Parse throws if the base code's last segment is not digits.
            string JGSY = dtSource.Rows[0][0].ToString();
            string[] segments = JGSY.Split('-');
            int code = int.Parse(segments[segments.Length - 1]) + 1;
            // A null from GetMaxCode becomes empty, which skips the comparison. For example, base
            // 130100-10012 gives 10013, and a max code of 130100-10020 (at or above 10013) raises
            // the number to 10021.
            string maxCode = jgsy_common_dsh_Service.GetMaxCode(jgsyCode, jgsyType) == null ? "" : jgsy_common_dsh_Service.GetMaxCode(jgsyCode, jgsyType);
            if (maxCode != "")
            {
                string[] maxSegments = maxCode.Split('-');
                int maxNumber = int.Parse(maxSegments[maxSegments.Length - 1]);
                if (maxNumber >= code)
                {
                    code = maxNumber + 1;
                }
            }

            _new_value = code.ToString();

            i = _new_value.Length;
            string _temp_str = string.Empty;
            // Pads the number to five characters. With type SYDW, 13 becomes 6 + 00 + 13 = 60013,
            // while a five-digit value such as 10021 is kept as it is, along with its own leading
            // digit.
            switch (i)
            {
                case 1:
                    _temp_str = _stype + "000" + _new_value;
                    break;
                case 2:
                    _temp_str = _stype + "00" + _new_value;
                    break;
                case 3:
                    _temp_str = _stype + "0" + _new_value;
                    break;
                case 4:
                    _temp_str = _stype + _new_value;
                    break;
                case 5:
                    _temp_str = _new_value;
                    break;
            }

            int codelenth = segments.Length;
            // Every segment except the last is copied back with its dash, so 130100-10012 yields
            // 130100- in front of the new number.
            for (int j = 0; j < codelenth - 1; j++)
            {
                _old_value += segments[j] + "-";
            }
            _old_value = _old_value + _temp_str;
            return _old_value;
        }



        private string SetJgsyCodeOfNonNS(string jgsyCode, string jgsyType)
        {
            string strCode = string.Empty; //旧机构代码
            string _stype = string.Empty;
            if (jgsyType == Constant.JGLX_SYDW)
                _stype = "6";
            else
                _stype = "1";

            //根据传入的机构代码查询最大的机构代码
            string maxCode = jgsy_common_dsh_Service.GetMaxCode(jgsyCode, jgsyType);
            
            // Without a max code the first child is numbered 0001 under the parent; for example,
            // 130100 with type SYDW gives 130100-60001.
            if (!string.IsNullOrEmpty(maxCode))
            {
                string[] str = maxCode.Split('-');
                int i = int.Parse(str[str.Length - 1]);
                i++;
                string _new_value = i.ToString();
                int c = _new_value.Length;
                string _temp_str = string.Empty;
                switch (c)
                {
                    case 1:
                        _temp_str = _stype + "000" + _new_value;
                        break;
                    case 2:
                        _temp_str = _stype + "00" + _new_value;
                        break;
                    case 3:
                        _temp_str = _stype + "0" + _new_value;
                        break;
                    case 4:
                        _temp_str = _stype + _new_value;
                        break;
                    case 5:
                        _temp_str = _new_value;
                        break;
                }

                // The leading segments come from the max code, not from the jgsyCode argument.
                for (int j = 0; j < str.Length - 1; j++)
                {
                    strCode += str[j] + "-";
                }
                strCode += _temp_str;
            }
            else
            {
                strCode = jgsyCode + "-" + _stype + "0001";
            }
            

            return strCode;
        }


    }
}
