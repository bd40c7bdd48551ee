/*
 * Builds the request for /orghome/reveal/set with two display switches, CmblifeShow and
 * CmbappShow. GetParameters writes them into a JSON BizContent while it is empty. Both are plain
 * bools, so an unset switch is false.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeRevealSetRequest : SopRequest<OrghomeRevealSetResponse>
    {
        /// <summary>
        /// 生活圈展示设置
        /// </summary>
        private bool cmblife_show;

        /// <summary>
        /// app展示设置
        /// </summary>
        private bool cmbapp_show;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeRevealSetRequest(){
            Method = "/orghome/reveal/set";

        }
        /// <summary>
        /// 生活圈展示设置
        /// </summary>
        public bool CmblifeShow {
            get { return cmblife_show; }
            set { cmblife_show = value; }
        }

        /// <summary>
        /// app展示设置
        /// </summary>
        public bool CmbappShow {
            get { return cmbapp_show; }
            set { cmbapp_show = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                // bool.ToString yields "True" or "False" with a capital first letter, and that
                // text is sent as a string, not as a JSON boolean. For example, setting only
                // CmbappShow sends cmblife_show "False" and cmbapp_show "True".
                dic.Add("cmblife_show", cmblife_show.ToString());
                dic.Add("cmbapp_show", cmbapp_show.ToString());
                this.BizContent = SopSDK.Utils.Json.ToJson(dic);
            }
            return GetBaseParameters();
        }
    }
}
