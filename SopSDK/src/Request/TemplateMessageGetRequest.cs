/*
 * Builds the request for /template/message/get, which sends one message template number.
 * GetParameters places MessageTemplateNo under the key messageTemplate_no in BizContent, unless
 * BizContent already holds a value.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class TemplateMessageGetRequest : SopRequest<TemplateMessageGetResponse>
    {
        /// <summary>
        /// 消息模板编号
        /// </summary>
        private string messageTemplate_no;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public TemplateMessageGetRequest(){
            Method = "/template/message/get";

        }
        /// <summary>
        /// 消息模板编号
        /// </summary>
        public string MessageTemplateNo {
            get { return messageTemplate_no; }
            set { messageTemplate_no = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // Once BizContent is built it is reused, so a MessageTemplateNo changed after the
            // first call is not sent. A BizContent set by the caller replaces this key entirely.
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("messageTemplate_no", MessageTemplateNo);
                this.BizContent = SopSDK.Utils.Json.ToJson(dic);
            }
            return GetBaseParameters();
        }
    }
}
