/*
 * Builds the recall request for one content item. The single ContentID is put under the key
 * content_id in BizContent JSON the first time GetParameters runs.
 */
using SopSDK.Response;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class MessageContentRecallRequest:SopRequest<MessageContentRecallResponse>
    {
        private string content_id;
        public MessageContentRecallRequest()
        {
            Method = "/message/content/recall";
        }
        public string ContentID
        {
            get { return content_id; }
            set { content_id = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            // This is skipped when BizContent already has text, so setting ContentID after the
            // first call has no effect.
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                bizContent.Add("content_id", ContentID);
                
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }
    }
}
