/*
 * Reads template_id and template_message from the BizResult JSON into TemplateID and
 * TemplateMessage.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class TemplateMessageGetResponse : SopResponse
    {
        private string template_id;
        private string template_message;
        public string TemplateID
        {
            get{ return template_id;}
            set{ template_id=value;}
        }
        public string TemplateMessage
        {
            get{ return template_message;}
            set{ template_message=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // Both keys must be present: a missing one makes GetValue return null and ToString
            // throw, leaving TemplateMessage unset.
            TemplateID=jsonObj.GetValue("template_id").ToString();
            TemplateMessage=jsonObj.GetValue("template_message").ToString();
        }
    }
}
