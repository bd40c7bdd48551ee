/*
 * Builds a template message request for one user. GetParameters gathers the template ID, first and
 * remark values, send time, user ID and link into BizContent JSON. It also turns ValueList into
 * numbered entries, which are serialized to their own JSON string and nested as the paramValues
 * field. As in the other requests, the JSON is built only while BizContent is empty.
 */
using SopSDK.Response;
using System;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class MessageSingleSendRequest:SopRequest<MessageSingleSendResponse>
    {
        private string template_id;
        private string firstValue;
        private string remarkValue;
        private List<string> valueList;
        private DateTime send_time;
        private string to_user_id;
        private string link_url;

        public MessageSingleSendRequest()
        {
            Method = "/template/message/send";
        }
        public string TemplateID
        {
            get { return template_id; }
            set { template_id = value; }
        }

        public string FirstValue
        {
            get { return firstValue; }
            set { firstValue = value; }
        }

        public string RemarkValue
        {
            get { return remarkValue; }
            set { remarkValue = value; }
        }

        /// <summary>
        /// The getter creates an empty list on first read, and again after the setter stores null.
        /// Callers can therefore Add to it directly, and GetParameters never enumerates null.
        /// </summary>
        public List<string> ValueList
        {
            get
            {
                if (valueList == null)
                {
                    valueList = new List<string>();
                }
                return valueList;
            }
            set { valueList = value; }
        }

        public DateTime SendTime
        {
            get { return send_time; }
            set { send_time = value; }
        }

        public string ToUserID
        {
            get { return to_user_id; }
            set { to_user_id = value; }
        }

        public string LinkUrl
        {
            get { return link_url; }
            set { link_url = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                bizContent.Add("template_id", TemplateID);
                
                bizContent.Add("firstValue", FirstValue);
                
                bizContent.Add("remarkValue", RemarkValue);
                
                // An unset SendTime is DateTime.MinValue and goes out as "0001-01-01 00:00:00".
                // The invariant culture keeps the digits and separators the same on every machine.
                bizContent.Add("send_time", SendTime.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                
                bizContent.Add("to_user_id", ToUserID);
                
                bizContent.Add("link_url", LinkUrl);
                
                // Values are keyed by position, starting at one. A ValueList of ["A", "B"] yields
                // value1 = "A" and value2 = "B", so list order decides which key each value gets.
                IDictionary<string, string> paramValues = new Dictionary<string, string>();
                
                int i=1;

                foreach (string str in ValueList)
                {
                    paramValues.Add("value" + (i++), str);
                }
                
                // bizContent holds only strings, so paramValues goes in as JSON text. The
                // receiving side therefore gets JSON inside a string field, not a nested object.
                bizContent.Add("paramValues", Json.ToJson(paramValues));
                
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }
    }
}
