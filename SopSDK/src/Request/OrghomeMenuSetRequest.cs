/*
 * Builds the request for /orghome/menu/set, which sends the list of OrghomeMenuItem entries held
 * in Menus. GetParameters serializes the list into BizContent when BizContent is empty.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeMenuSetRequest : SopRequest<OrghomeMenuSetResponse>
    {
        private List<OrghomeMenuItem> menus;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeMenuSetRequest(){
            Method = "/orghome/menu/set";

        }
        /// <summary>
        /// 菜单集合
        /// </summary>
        public List<OrghomeMenuItem> Menus {
            get { return menus; }
            set { menus = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                // The list is first turned into a JSON string and then stored as a string value
                // under menus. The outer JSON therefore carries the menus as quoted text, not as a
                // nested array.
                dic.Add("menus", SopSDK.Utils.Json.ToJson(menus));
                this.BizContent = SopSDK.Utils.Json.ToJson(dic);
            }
            return GetBaseParameters();
        }
    }
}
