/*
 * Reads the org_no assigned to a new organization application from the BizResult JSON into OrgNo.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrganizationCreateApplyResponse : SopResponse
    {
        private string org_no;
        public string OrgNo
        {
            get{ return org_no;}
            set{ org_no=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // If org_no is missing, GetValue returns null and ToString throws.
            OrgNo=jsonObj.GetValue("org_no").ToString();
        }
    }
}
