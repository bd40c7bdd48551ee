/*
 * Request for /orghome/debark/apply with no fields of its own. GetParameters returns the base
 * parameters unchanged, so business content comes only from a BizContent set directly.
 */
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeDebarkApplyRequest : SopRequest<OrghomeDebarkApplyResponse>
    {
        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeDebarkApplyRequest(){
            Method = "/orghome/debark/apply";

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
