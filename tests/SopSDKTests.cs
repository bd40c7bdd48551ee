/*
 * Sends each SopSDK request type through one SopClient to the local HTTP server that the
 * collection fixture starts, and also calls the static payment helpers. Every request goes through
 * Execute, which sets its AppNo. Uploads are checked by downloading the returned URL. Recall,
 * aboard and debark are checked by repeating a call and expecting the second call to fail.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using SopSDK;
using SopSDK.BizContent;
using SopSDK.Request;
using SopSDK.Response;
using SopSDK.Utils;
using Xunit;

namespace Tests
{
    [Collection("stand-in")]
    public class SopSDKTests
    {
        private readonly SopClient client = new SopClient();

        /// <summary>
        /// The generic constraint ties each request to its own response type, so callers get the
        /// concrete response without a cast.
        /// </summary>
        private T Execute<T>(SopRequest<T> request, string appNo) where T : SopResponse
        {
            request.AppNo = appNo;
            return client.Execute(request);
        }

        /// <summary>
        /// Each call makes a new GUID-named directory, so tests can reuse a file name without
        /// clashing.
        /// </summary>
        private static string TempFile(string name, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void FileAndImageUploadServeTheFileBack()
        {
            // The returned URL contains the folder as a path segment. Downloading it as UTF-8
            // gives back the exact body.
            CommonFileUploadResponse file = Execute(new CommonFileUploadRequest { FolderName = "COS3/20261214", UploadFile = new FileItem(TempFile("报告.txt", "file body")) }, "APP_UP");
            Assert.False(file.IsError);
            Assert.Contains("/COS3/20261214/", file.FileUrl);
            Assert.Equal("file body", new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(file.FileUrl));

            CommonImageUploadResponse image = Execute(new CommonImageUploadRequest { UploadImage = new FileItem(TempFile("logo.png", "png bytes")) }, "APP_UP");
            Assert.Equal("png bytes", new WebClient().DownloadString(image.ImageUrl));
        }

        [Fact]
        public void UploadWithoutFileIsAnErrorWithMsgAndSubMsg()
        {
            // With UploadFile unset, Msg carries the generic business-failure text, SubMsg names
            // upload_file, and FileUrl stays null.
            CommonFileUploadResponse response = Execute(new CommonFileUploadRequest { FolderName = "x" }, "APP_UP");
            Assert.True(response.IsError);
            Assert.Equal("业务处理失败", response.Msg);
            Assert.Contains("upload_file", response.SubMsg);
            Assert.Null(response.FileUrl);
        }

        [Fact]
        public void MessageContentCreateThenRecallOnce()
        {
            MessageContentCreateResponse created = Execute(new MessageContentCreateRequest { TitleText = "通知", LinkUrl = "http://localhost/a", SendTime = DateTime.Now }, "APP_MSG");
            Assert.False(created.IsError);
            Assert.False(string.IsNullOrEmpty(created.ContentID));

            // The first recall succeeds. A second recall of the same ContentID reports that the
            // content does not exist, so recalling removes it.
            Assert.False(Execute(new MessageContentRecallRequest { ContentID = created.ContentID }, "APP_MSG").IsError);
            MessageContentRecallResponse again = Execute(new MessageContentRecallRequest { ContentID = created.ContentID }, "APP_MSG");
            Assert.True(again.IsError);
            Assert.Equal("消息内容不存在", again.SubMsg);
        }

        [Fact]
        public void TemplateGetThenSend()
        {
            // Template number TM0002 resolves to ID T10002, and its text carries the value1
            // placeholder. An unknown number is an error.
            TemplateMessageGetResponse template = Execute(new TemplateMessageGetRequest { MessageTemplateNo = "TM0002" }, "APP_MSG");
            Assert.Equal("T10002", template.TemplateID);
            Assert.Contains("{{value1.DATA}}", template.TemplateMessage);
            Assert.True(Execute(new TemplateMessageGetRequest { MessageTemplateNo = "TM9999" }, "APP_MSG").IsError);

            MessageSingleSendRequest send = new MessageSingleSendRequest { TemplateID = template.TemplateID, ToUserID = "u1001", FirstValue = "您好" };
            send.ValueList.Add("A-1");
            Assert.False(Execute(send, "APP_MSG").IsError);
            // A send without ToUserID and a send with an unknown template ID each fail with their
            // own SubMsg.
            Assert.Equal("接收用户不能为空", Execute(new MessageSingleSendRequest { TemplateID = template.TemplateID }, "APP_MSG").SubMsg);
            Assert.Equal("模板ID不存在", Execute(new MessageSingleSendRequest { TemplateID = "T0", ToUserID = "u1" }, "APP_MSG").SubMsg);
        }

        [Fact]
        public void OrganizationAndHomePageApplyAndStatus()
        {
            OrganizationCreateApplyResponse org = Execute(new OrganizationCreateApplyRequest { OrgName = "示例机构", ContactName = "王芳", LongTermFlag = true }, "APP_ORG");
            OrganizationCreateStatusResponse orgStatus = Execute(new OrganizationCreateStatusRequest { OrgNo = org.OrgNo }, "APP_ORG");
            Assert.Equal("1", orgStatus.StatusCode);
            Assert.Equal("审核中", orgStatus.ReasonText);
            Assert.True(Execute(new OrganizationCreateStatusRequest { OrgNo = "ORG0" }, "APP_ORG").IsError);

            // Both picture FileItems are null: the request goes as multipart without file parts.
            Assert.Equal("机构编号不存在", Execute(new OrghomeCreateApplyRequest { OrgNo = "ORG0", OrghomeName = "主页" }, "APP_ORG").SubMsg);
            // With a valid org but no home-page name, the apply call is accepted. The missing name
            // shows up only later, as status 2 with a reason.
            OrghomeCreateApplyResponse home = Execute(new OrghomeCreateApplyRequest { OrgNo = org.OrgNo }, "APP_ORG");
            OrghomeCreateStatusResponse homeStatus = Execute(new OrghomeCreateStatusRequest { OrghomeNo = home.OrghomeNo }, "APP_ORG");
            Assert.Equal("2", homeStatus.StatusCode);
            Assert.Equal("缺少主页名称", homeStatus.ReasonText);
        }

        [Fact]
        public void HomePageModifyAboardDebarkAndReveal()
        {
            // Until a home page exists for APP_HOME, aboarding fails. The later modify, aboard,
            // debark and reveal requests carry no org or home number, so the page is found by app
            // number alone.
            Assert.Equal("主页不存在", Execute(new OrghomeAboardApplyRequest(), "APP_HOME").SubMsg);
            string orgNo = Execute(new OrganizationCreateApplyRequest { OrgName = "机构" }, "APP_HOME").OrgNo;
            // The result is unchecked. Only the home page it creates matters to the steps below.
            Execute(new OrghomeCreateApplyRequest { OrgNo = orgNo, OrghomeName = "旧名" }, "APP_HOME");

            Assert.False(Execute(new OrghomeInfoModifyRequest { OrghomeName = "新名", HeadPicFile = new FileItem(TempFile("head.png", "h")) }, "APP_HOME").IsError);
            Assert.False(Execute(new OrghomeAboardApplyRequest(), "APP_HOME").IsError);
            // Aboard and debark each succeed once and then report the page as already in that
            // state.
            Assert.Equal("主页已上线", Execute(new OrghomeAboardApplyRequest(), "APP_HOME").SubMsg);
            Assert.False(Execute(new OrghomeDebarkApplyRequest(), "APP_HOME").IsError);
            Assert.Equal("主页已下线", Execute(new OrghomeDebarkApplyRequest(), "APP_HOME").SubMsg);
            Assert.False(Execute(new OrghomeRevealSetRequest { CmblifeShow = true }, "APP_HOME").IsError);
        }

        [Fact]
        public void MenuSetThenGetReturnsTheMenus()
        {
            List<OrghomeMenuItem> menus = new List<OrghomeMenuItem>
            {
                new OrghomeMenuItem { menu_no = 1, menu_name = "首页", menu_url = "http://localhost/home", language_flag = "1000000" },
                new OrghomeMenuItem { menu_no = 2, menu_name = "活动", icon_url = "http://localhost/i.png" }
            };
            // APP_MENU starts with no menus, so the later read of two shows exactly what the set
            // call stored, in order, with each item's optional fields intact.
            Assert.Empty(Execute(new OrghomeMenuGetRequest(), "APP_MENU").Menus);
            Assert.False(Execute(new OrghomeMenuSetRequest { Menus = menus }, "APP_MENU").IsError);

            List<OrghomeMenuItem> read = Execute(new OrghomeMenuGetRequest(), "APP_MENU").Menus;
            Assert.Equal(2, read.Count);
            Assert.Equal("首页", read[0].menu_name);
            Assert.Equal("1000000", read[0].language_flag);
            Assert.Equal("http://localhost/i.png", read[1].icon_url);
        }

        [Fact]
        public void FavoriteCountCountsTheAppsFollowers()
        {
            OrghomeFavoriteCountResponse count = Execute(new OrghomeFavoriteCountRequest(), "APP_DEMO");
            // Counts come back as strings. The total of 4 is the sum of 1 and 3, and an app with
            // no followers reads 0.
            Assert.Equal("1", count.CmblifeFavorite);
            Assert.Equal("3", count.CmbappFavorite);
            Assert.Equal("4", count.FavoriteTotal);
            Assert.Equal("0", Execute(new OrghomeFavoriteCountRequest(), "APP_NONE").FavoriteTotal);
        }

        [Fact]
        public void PayOrderStaysUnpaidAndCannotBeRefunded()
        {
            // A GUID-based order ID makes each run push a new order.
            string orderid = "T" + Guid.NewGuid().ToString("N");
            Assert.Equal("0", (string)ZhongxinPayUtils.PushOrder(orderid, "12.50", "会员费", "M01")["code"]);
            Newtonsoft.Json.Linq.JObject order = ZhongxinPayUtils.QueryOrder(orderid, "M01");
            Assert.Equal("UNPAID", (string)order["status"]);
            Assert.Equal("12.50", (string)order["amount"]);
            Assert.Equal("订单不存在", (string)ZhongxinPayUtils.QueryOrder("NONE", "M01")["msg"]);
            // The order is pushed but never paid, so the refund is refused, and querying refund R1
            // returns code 1.
            Assert.Equal("订单未支付，不能退款", (string)ZhongxinPayUtils.RefundOrder(orderid, "R1", "12.50", "12.50", "M01")["msg"]);
            Assert.Equal("1", (string)ZhongxinPayUtils.QueryRefund("R1", "M01")["code"]);
        }
    }
}
