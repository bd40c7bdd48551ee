/*
 * Turns the menus array in the BizResult JSON into a list of OrghomeMenuItem objects stored in
 * Menus.
 */
using SopSDK.Utils;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrghomeMenuGetResponse : SopResponse
    {
        private List<SopSDK.BizContent.OrghomeMenuItem> menus;
        public List<SopSDK.BizContent.OrghomeMenuItem> Menus
        {
            get{ return menus;}
            set{ menus=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // The menus token is written back to JSON text and then deserialized by Json.ToObject
            // into the list type. A missing menus key makes GetValue return null, and ToString
            // then throws.
            Menus=SopSDK.Utils.Json.ToObject<List<SopSDK.BizContent.OrghomeMenuItem>>(jsonObj.GetValue("menus").ToString());
        }
    }
}
