/*
 * Request for /orghome/menu/get with no fields of its own. GetParameters returns the base
 * parameters unchanged, so business content comes only from a BizContent set directly.
 */
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeMenuGetRequest : SopRequest<OrghomeMenuGetResponse>
    {
        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeMenuGetRequest(){
            Method = "/orghome/menu/get";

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
