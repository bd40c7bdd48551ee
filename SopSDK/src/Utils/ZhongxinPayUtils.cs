/*
 * Static helpers that call a payment service over HTTP. Each method names a remote action and
 * builds a form of string parameters from its own arguments plus the fixed sysCode "sup" and a
 * fixed token. It posts that form with WebUtils.DoPostZhongxin in UTF-8 to the base URL plus the
 * action name, then parses the reply into a JObject. The four actions place orders, query orders,
 * refund orders and query refunds. All of them share one WebUtils instance and a base URL read
 * once when the class is first used.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace SopSDK.Utils
{
    public  class ZhongxinPayUtils
    {
        /// <summary>
        /// The URL comes from the ZhongxinPayUrl app setting at type initialization, with a
        /// built-in address used when the setting is missing. The action name is appended directly,
        /// so the value must end with a slash: a base ending in "/pay" would produce
        /// ".../paypushOrder".
        /// </summary>
        private static string base_url = System.Configuration.ConfigurationManager.AppSettings["ZhongxinPayUrl"] ?? "https://paycenter.example/zhongxin/";
        /// <summary>
        /// A single instance is shared by all four methods.
        /// </summary>
        private static  WebUtils webUtils = new WebUtils();

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="orderid"></param>
        /// <param name="amount"></param>
        /// <param name="title"></param>
        /// <param name="mchId"></param>
        /// <returns></returns>
        public static JObject PushOrder(string orderid, string amount, string title,string mchId)
        {
            var method = "pushOrder";
            // amount and the other arguments are sent exactly as the caller passes them, with no
            // formatting or checks here.
            var parameters = new Dictionary<string, string>() {
                {"orderid", orderid },
                {"sysCode", "sup" },
                { "amount",amount},
                { "title",title},
                {"mchId",mchId },
                {"token","YOUR_ZHONGXIN_TOKEN" }
            };
            // The reply is returned as parsed, with no check of its content. Callers must inspect
            // the JObject for the outcome.
            string responseData = webUtils.DoPostZhongxin(base_url+method, parameters, "utf-8");
            return Json.ToJObject(responseData);
        }


        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="orderid"></param>
        /// <param name="mchId"></param>
        /// <returns></returns>
        public static JObject QueryOrder(string orderid, string mchId)
        {
            var method = "queryOrder";
            // Unlike pushOrder, this form carries no amount or title, only the order id and
            // merchant id alongside the fixed fields.
            var parameters = new Dictionary<string, string>() {
                {"orderid", orderid },
                   {"sysCode", "sup" },

                {"mchId",mchId },
                {"token","YOUR_ZHONGXIN_TOKEN" }
            };
            string responseData = webUtils.DoPostZhongxin(base_url + method, parameters, "utf-8");
            return Json.ToJObject(responseData);
        }

        /// <summary>
        /// 订单退款
        /// </summary>
        /// <param name="orderid"></param>
        /// <param name="refundid"></param>
        /// <param name="amount"></param>
        /// <param name="refundAmount"></param>
        /// <param name="mchId"></param>
        /// <returns></returns>
        public static JObject RefundOrder(string orderid, string refundid,
            string amount, string refundAmount, string mchId)
        {
            var method = "refundOrder";
            // Both the original order amount and the refund amount are sent, as strings the caller
            // supplies, together with the refundid that later identifies this refund.
            var parameters = new Dictionary<string, string>() {
                {"orderid", orderid },
                {"refundid", refundid},
                { "amount",amount},
                { "refundAmount",refundAmount},
                   {"sysCode", "sup" },

                {"mchId",mchId },
                {"token","YOUR_ZHONGXIN_TOKEN" }
            };
            string responseData = webUtils.DoPostZhongxin(base_url + method, parameters, "utf-8");
            return Json.ToJObject(responseData);
        }

        /// <summary>
        /// 退款查询
        /// </summary>
        /// <param name="refundid"></param>
        /// <param name="mchId"></param>
        /// <returns></returns>
        public static JObject QueryRefund(string refundid, string mchId)
        {
            var method = "queryRefund";
            // A refund is looked up by refundid and merchant id alone; no order id is sent.
            var parameters = new Dictionary<string, string>() {
                {"refundid", refundid },
                   {"sysCode", "sup" },
                {"mchId",mchId },
                {"token","YOUR_ZHONGXIN_TOKEN" }
            };
            string responseData = webUtils.DoPostZhongxin(base_url + method, parameters, "utf-8");
            return Json.ToJObject(responseData);
        }
    }
}
