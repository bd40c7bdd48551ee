/*
 * Reads an organization application's status_code and reason_text from the BizResult JSON. Both
 * are kept as their token text.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrganizationCreateStatusResponse : SopResponse
    {
        private string status_code;
        private string reason_text;
        public string StatusCode
        {
            get{ return status_code;}
            set{ status_code=value;}
        }
        public string ReasonText
        {
            get{ return reason_text;}
            set{ reason_text=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // Both keys must be present: a missing one makes GetValue return null, and ToString
            // then throws before the second field is set.
            StatusCode=jsonObj.GetValue("status_code").ToString();
            ReasonText=jsonObj.GetValue("reason_text").ToString();
        }
    }
}
