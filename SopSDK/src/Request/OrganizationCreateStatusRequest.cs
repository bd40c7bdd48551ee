/*
 * Builds the status query for an organization application. The OrgNo is wrapped under the key
 * org_no in BizContent JSON on the first GetParameters call.
 */
using SopSDK.Response;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class OrganizationCreateStatusRequest:SopRequest<OrganizationCreateStatusResponse>
    {
        private string org_no;
        public OrganizationCreateStatusRequest()
        {
            Method = "/organization/create/status";
        }
        public string OrgNo
        {
            get { return org_no; }
            set { org_no = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            // OrgNo must be set before the first call, because the JSON is not rebuilt once
            // BizContent has text.
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                bizContent.Add("org_no", OrgNo);
                
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }
    }
}
