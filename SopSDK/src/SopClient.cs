/*
 * Sends one SopRequest to the configured server and turns the JSON reply into the typed response.
 * A request with file parameters goes as multipart/form-data, and any other as a urlencoded form.
 * Response fields are filled from code, msg and sub_msg, and the business part is parsed only on
 * success.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using Newtonsoft.Json.Linq;
using SopSDK.Utils;

namespace SopSDK
{
    /// <summary>
    /// SOP实例：把请求发往appSettings中SopServerUrl指定的服务器
    /// </summary>
    public class SopClient : ISopClient
    {
        /// <summary>
        /// This is read once per client instance, and request.Method is appended with no separator
        /// added.
        /// </summary>
        private string serverUrl = ConfigurationManager.AppSettings["SopServerUrl"];
        private WebUtils webUtils = new WebUtils();

        public T Execute<T>(SopRequest<T> request) where T : SopResponse
        {
            IDictionary<string, string> parameters = request.GetParameters();
            IDictionary<string, FileItem> fileParameters = request.GetFileParameters();
            string url = serverUrl + request.Method;
            // The base GetFileParameters returns null, so only requests that override it go
            // multipart. Any non-null dictionary, even an empty one, does.
            string body = fileParameters == null
                ? webUtils.DoPost(url, parameters, "utf-8")
                : webUtils.DoPost(url, parameters, fileParameters, "utf-8");

            JObject json = Json.ToJObject(body);
            // T has no new() constraint, so a response type without a public parameterless
            // constructor fails here at run time.
            T response = Activator.CreateInstance<T>();
            // Any code other than the string "0" counts as an error, including a missing code.
            response.IsError = (string)json["code"] != "0";
            response.Msg = (string)json["msg"];
            response.SubMsg = (string)json["sub_msg"];
            // On success a reply without biz_result throws a NullReferenceException on the next
            // line. On error, BuildBizResult is not called.
            if (!response.IsError)
            {
                response.BizResult = json["biz_result"].ToString();
                response.BuildBizResult();
            }
            return response;
        }
    }
}
