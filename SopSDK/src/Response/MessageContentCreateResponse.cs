/*
 * Reads the content_id of newly created content from the BizResult JSON into ContentID.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class MessageContentCreateResponse : SopResponse
    {
        private string content_id;
        public string ContentID
        {
            get{ return content_id;}
            set{ content_id=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // A missing content_id key makes GetValue return null, so ToString throws.
            ContentID=jsonObj.GetValue("content_id").ToString();
        }
    }
}
