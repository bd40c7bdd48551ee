/*
 * Reads file_url from the BizResult JSON into FileUrl when BuildBizResult runs.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class CommonFileUploadResponse : SopResponse
    {
        private string file_url;
        public string FileUrl
        {
            get{ return file_url;}
            set{ file_url=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // If file_url is absent, GetValue returns null and ToString throws.
            FileUrl=jsonObj.GetValue("file_url").ToString();
        }
    }
}
