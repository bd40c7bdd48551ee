/*
 * Walks through the SDK against the server named in appSettings. It uploads the image given as the
 * first argument and sets two home-page menus, the second using the uploaded image URL as its
 * icon. It reads the menus back, then places an order and queries it through ZhongxinPayUtils.
 * Each SOP call's outcome goes through Print, which shows the error messages instead of the result
 * text when the call failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SopSDK;
using SopSDK.BizContent;
using SopSDK.Request;
using SopSDK.Response;
using SopSDK.Utils;

namespace Example
{
    /// <summary>
    /// SopSDK示例：上传图片，设置并读取主页菜单，支付下单并查询
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // Without a file argument it prints usage and exits before any request is made.
            if (args.Length == 0)
            {
                Console.WriteLine("用法：mono Example.exe <图片文件>");
                return;
            }
            SopClient client = new SopClient();

            CommonImageUploadResponse image = client.Execute(new CommonImageUploadRequest { AppNo = "APP_DEMO", UploadImage = new FileItem(args[0]) });
            // The result is passed as a lambda so ImageUrl is only read when the upload succeeded.
            Print("图片上传", image, () => image.ImageUrl);

            List<OrghomeMenuItem> menus = new List<OrghomeMenuItem>
            {
                new OrghomeMenuItem { menu_no = 1, menu_name = "首页", menu_url = "http://localhost:8090/home", language_flag = "1000000" },
                new OrghomeMenuItem { menu_no = 2, menu_name = "活动", menu_url = "http://localhost:8090/events", icon_url = image.ImageUrl, language_flag = "1000000" }
            };
            OrghomeMenuSetResponse set = client.Execute(new OrghomeMenuSetRequest { AppNo = "APP_DEMO", Menus = menus });
            Print("菜单设置", set, () => "成功");
            OrghomeMenuGetResponse get = client.Execute(new OrghomeMenuGetRequest { AppNo = "APP_DEMO" });
            // The menus are read only on success; each one prints as number, name and URL, and
            // entries are joined by "; ".
            Print("菜单读取", get, () => string.Join("; ", get.Menus.Select(m => m.menu_no + " " + m.menu_name + " " + m.menu_url)));

            // The id is "DEMO" plus 14 digits of year, month, day, hour, minute and second, so a
            // run in a new second gets a new order id.
            string orderid = "DEMO" + DateTime.Now.ToString("yyyyMMddHHmmss");
            Console.WriteLine("支付下单：" + ZhongxinPayUtils.PushOrder(orderid, "9.90", "示例订单", "M001").ToString(Newtonsoft.Json.Formatting.None));
            Console.WriteLine("订单查询：" + ZhongxinPayUtils.QueryOrder(orderid, "M001").ToString(Newtonsoft.Json.Formatting.None));
        }

        static void Print(string what, SopResponse response, Func<string> result)
        {
            // On error it prints "失败 " followed by Msg and SubMsg, and the result callback is
            // never invoked.
            Console.WriteLine(what + "：" + (response.IsError ? "失败 " + response.Msg + "，" + response.SubMsg : result()));
        }
    }
}
