/*
 * Carries positional arguments to a module's InitData; the array given to the constructor is kept
 * as is.
 */
namespace OrgCertificate
{
    /// <summary>
    /// 模块参数
    /// </summary>
    public class ModuleArgs
    {
        public ModuleArgs(params object[] parameters)
        {
            Parameters = parameters;
        }

        /// <summary>
        /// 参数列表
        /// </summary>
        public object[] Parameters { get; private set; }
    }
}
