using System;

namespace SopSDK
{
    /// <summary>
    /// 公开API响应基类
    /// </summary>
    [Serializable]
    public abstract class SopResponse
    {
        /// <summary>
        /// code不为"0"时为true
        /// </summary>
        public bool IsError { get; set; }

        public string Msg { get; set; }

        public string SubMsg { get; set; }

        /// <summary>
        /// biz_result的JSON文本
        /// </summary>
        public string BizResult { get; set; }

        /// <summary>
        /// 从BizResult读取业务字段
        /// </summary>
        public abstract void BuildBizResult();
    }
}
