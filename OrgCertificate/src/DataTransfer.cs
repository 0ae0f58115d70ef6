/*
 * Wraps calls to the provincial WebService. TestConnect reports reachability as a bool, and the
 * three data calls go through Call. Call turns a null reply into "" and any exception into the
 * text "error" after logging it. A caller has to check for "error" before splitting a reply into
 * records and fields.
 */
using System;
using Mimeza.OrgCertificate.Tools;
using OrgCertificate.WebReference;

namespace OrgCertificate
{
    /// <summary>
    /// 与省级服务器的数据交换（WebService）；调用失败时返回 "error"
    /// </summary>
    public static class DataTransfer
    {
        /// <summary>
        /// 测试WebService连接
        /// </summary>
        public static bool TestConnect()
        {
            try
            {
                // Each call creates a new DataService proxy, so the wrapper keeps no connection
                // state between calls.
                new DataService().test();
                return true;
            }
            catch (Exception ex)
            {
                LogAccess.LogAppException("WebService连接失败:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 机构待接收的业务单：记录以 ';' 分隔，字段（办理人编码,数据包编号,类型）以 ',' 分隔；无数据为空字符串
        /// </summary>
        public static string SendData(string jgsyCode)
        {
            return Call(() => new DataService().sendData(jgsyCode));
        }

        /// <summary>
        /// 机构待接收的核编单：记录以 ';' 分隔，字段（数据包编号,tybh）以 ',' 分隔；无数据为空字符串
        /// </summary>
        public static string sendBzhzData(string jgsyCode)
        {
            return Call(() => new DataService().sendBzhzData(jgsyCode));
        }

        /// <summary>
        /// 确认机构已接收下发的数据包
        /// </summary>
        public static string SetFKState(string jgsyCode)
        {
            return Call(() => new DataService().setFkState(jgsyCode));
        }

        private static string Call(Func<string> call)
        {
            try
            {
                // A null reply becomes "", so callers can split the result without a null check.
                return call() ?? "";
            }
            catch (Exception ex)
            {
                LogAccess.LogAppException("WebService调用失败:" + ex.Message);
                // This sentinel can't be told apart from a service that really replies "error".
                return "error";
            }
        }
    }
}
