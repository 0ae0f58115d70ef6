using System;

namespace Mimeza.OrgCertificate.Model
{
    /// <summary>
    /// DATA_TAG_DEFINE:数据包XML节点定义
    /// </summary>
    [Serializable]
    public class DATA_TAG_DEFINE
    {
        /// <summary>
        /// 节点名
        /// </summary>
        public string TAG_NAME { get; set; }
        /// <summary>
        /// 节点层级（"1" 为根节点）
        /// </summary>
        public string CLASS_LEVEL { get; set; }
        /// <summary>
        /// 节点路径，如 "/root/item"
        /// </summary>
        public string TAG_PATH { get; set; }
    }
}
