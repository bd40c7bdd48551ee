/*
 * Builds the request for /orghome/create/status, which sends one organization number.
 * GetParameters wraps OrghomeNo as orghome_no in a JSON BizContent, but only while BizContent is
 * still empty.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeCreateStatusRequest : SopRequest<OrghomeCreateStatusResponse>
    {
        /// <summary>
        /// 机构id
        /// </summary>
        private string orghome_no;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeCreateStatusRequest(){
            Method = "/orghome/create/status";

        }
        /// <summary>
        /// 机构id
        /// </summary>
        public string OrghomeNo {
            get { return orghome_no; }
            set { orghome_no = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // A BizContent set by the caller takes precedence over OrghomeNo. Once built, the JSON
            // is kept, so OrghomeNo must be set before the first call to count.
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("orghome_no", OrghomeNo);
                this.BizContent = SopSDK.Utils.Json.ToJson(dic);
            }
            return GetBaseParameters();
        }
    }
}
