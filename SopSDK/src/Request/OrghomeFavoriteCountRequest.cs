/*
 * Request for /orghome/favorite/count with no fields of its own. GetParameters returns the base
 * parameters unchanged, so any business content comes only from a BizContent set directly.
 */
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeFavoriteCountRequest : SopRequest<OrghomeFavoriteCountResponse>
    {
        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeFavoriteCountRequest(){
            Method = "/orghome/favorite/count";

        }
        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            return GetBaseParameters();
        }
    }
}
