/*
 * Builds the request for the content-creation endpoint, which is fixed in the constructor. Callers
 * set the title, image URL, link URL and send time. GetParameters then packs these into a JSON
 * BizContent string before returning the base parameters.
 */
using SopSDK.Response;
using System;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class MessageContentCreateRequest:SopRequest<MessageContentCreateResponse>
    {
        private string title_text;
        private string message_image_url;
        private string link_url;
        private DateTime send_time;

        public MessageContentCreateRequest()
        {
            Method = "/message/content/create";
        }
        public string TitleText
        {
            get { return title_text; }
            set { title_text = value; }
        }

        public string MessageImageUrl
        {
            get { return message_image_url; }
            set { message_image_url = value; }
        }

        public string LinkUrl
        {
            get { return link_url; }
            set { link_url = value; }
        }

        public DateTime SendTime
        {
            get { return send_time; }
            set { send_time = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            // The JSON is built only while BizContent is null or empty. Once it holds text, later
            // changes to the properties are not reflected, and a BizContent set directly by the
            // caller is sent as it is.
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                bizContent.Add("title_text", title_text);
                
                bizContent.Add("message_image_url", message_image_url);
                
                bizContent.Add("link_url", link_url);
                
                // If SendTime is never set it is DateTime.MinValue, which goes out as "0001-01-01
                // 00:00:00". It is written in the invariant culture.
                bizContent.Add("send_time", SendTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                
                // Storing the JSON here also makes every later call skip the block above.
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }
    }
}
