using System.Collections.Generic;
using SopSDK.Utils;

namespace SopSDK
{
    /// <summary>
    /// 公开API请求基类
    /// </summary>
    /// <typeparam name="T">对应的Response</typeparam>
    public abstract class SopRequest<T> where T : SopResponse
    {
        /// <summary>
        /// 应用编号
        /// </summary>
        public string AppNo { get; set; }

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public string Method { get; set; }

        /// <summary>
        /// 业务参数（JSON）
        /// </summary>
        public string BizContent { get; set; }

        /// <summary>
        /// 请求参数
        /// </summary>
        public abstract IDictionary<string, string> GetParameters();

        /// <summary>
        /// 公共参数：app_no 和 biz_content
        /// </summary>
        public IDictionary<string, string> GetBaseParameters()
        {
            IDictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("app_no", AppNo);
            dic.Add("biz_content", BizContent);
            return dic;
        }

        /// <summary>
        /// 文件参数，没有文件的请求返回null
        /// </summary>
        public virtual IDictionary<string, FileItem> GetFileParameters()
        {
            return null;
        }
    }
}
