/*
 * Reads image_url from the BizResult JSON into ImageUrl when BuildBizResult runs.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class CommonImageUploadResponse : SopResponse
    {
        private string image_url;
        public string ImageUrl
        {
            get{ return image_url;}
            set{ image_url=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // If image_url is absent, GetValue returns null and ToString throws.
            ImageUrl=jsonObj.GetValue("image_url").ToString();
        }
    }
}
