/*
 * Reads the orghome_no of a newly applied org home page from the BizResult JSON into OrghomeNo.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrghomeCreateApplyResponse : SopResponse
    {
        private string orghome_no;
        public string OrghomeNo
        {
            get{ return orghome_no;}
            set{ orghome_no=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // If orghome_no is missing, GetValue returns null and ToString throws.
            OrghomeNo=jsonObj.GetValue("orghome_no").ToString();
        }
    }
}
