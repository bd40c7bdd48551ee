/*
 * Holds the login credentials and the resolved user name in one lazily created instance that is
 * reached through getInstance. Callers fill Account, Pwd and CosNum and then call login. It looks
 * up the organization's server URL from a central service, whose URL comes from the CosCenterUrl
 * app setting or a built-in default. It then posts the credentials to that server and, on success,
 * stores the returned user name.
 */
using Newtonsoft.Json.Linq;
using SopSDK.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace CloudDisk
{
    class UserInfo
    {
        private static UserInfo info;
        private UserInfo() { }
        public static UserInfo getInstance()
        {
            if (info == null)
            {
                info = new UserInfo();
            }
            return info;
        }
        public string Account { get; set; }
        public string Pwd { get; set; }
        public string CosNum { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// Returns true only when the server's "ret" is "1". Otherwise msg carries the server's
        /// "msg". A WebException puts its own message in msg. Any other failure, such as a lookup
        /// reply without F_CosUrl, reports the organization-number error text.
        /// </summary>
        public bool login(out string msg)
        {
            bool r = false;
            msg = string.Empty;
            IDictionary<string, string> parameter = new Dictionary<string, string>();
            parameter.Add("userName", Account);
            parameter.Add("passWord", Pwd);
            parameter.Add("cosNum", CosNum);
            string urlHost = string.Empty;
            WebUtils webUtils = new WebUtils();
            try
            {
                urlHost = Json.ToJObject(webUtils.DoGet((ConfigurationManager.AppSettings["CosCenterUrl"] ?? "https://center.cloudhub.example/CosCenter.aspx") + "?method=getCosByCosNum&cosNum=" + CosNum, null, "utf-8")).GetValue("F_CosUrl").ToString();
                // On the shared host each organization has its own path: CosNum 123 appends
                // "COS123/". Other hosts are used exactly as returned.
                if (urlHost.Contains("shared.cloudhub.example"))
                {
                    urlHost = urlHost + "COS" + CosNum + "/";
                }
                JObject response = Json.ToJObject(webUtils.DoPost(urlHost + "m_IntegratedMenu/CosApp.aspx?cosNum=" + CosNum + "&method=login", parameter, "utf-8"));
                if (response.GetValue("ret").ToString() == "1")
                {
                    this.UserName = response.GetValue("userName").ToString();
                    r = true;
                }
                else
                {
                    msg = response.GetValue("msg").ToString();
                }
            }
            catch (System.Net.WebException ex)
            {
                msg = ex.Message;
                return false;
            }
            catch (Exception)
            {
                msg = "机构编号（cos编号）错误。";
                return false;
            }
            return r;
        }
    }
}
