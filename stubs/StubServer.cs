// Stand-in server, not the real services: the COS center and COS sign-in, the open platform
// and the payment gateway, which can't be had here, answered by one HttpListener as
// shared/PROTOCOL.md fixes. State is kept in memory per app_no, uploads on disk under the temp
// folder; accounts, templates and followers come from data.json beside it. The gateway part is
// a billing stand-in: every order stays unpaid.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace Stubs
{
    public class StubServer
    {
        private class App
        {
            public Dictionary<string, JObject> Contents = new Dictionary<string, JObject>();
            public List<JObject> Sent = new List<JObject>();
            public Dictionary<string, JObject> Orgs = new Dictionary<string, JObject>();
            public Dictionary<string, JObject> Homes = new Dictionary<string, JObject>();
            public JObject Home;
            public bool Online;
            public JObject Reveal;
            public JArray Menus = new JArray();
        }

        private readonly string baseUrl;
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly string fileRoot = Path.Combine(Path.GetTempPath(), "sop-stub-files");
        private readonly Dictionary<string, App> apps = new Dictionary<string, App>();
        private readonly Dictionary<string, JObject> orders = new Dictionary<string, JObject>();
        private int nextId = 1000;

        public static void Main(string[] args)
        {
            StubServer server = new StubServer(args.Length > 0 ? args[0] : "http://localhost:8090/");
            server.Start();
            Console.WriteLine("Stand-in server listening on " + server.baseUrl);
            Thread.Sleep(Timeout.Infinite);
        }

        public StubServer(string baseUrl)
        {
            this.baseUrl = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
            data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json")));
            listener.Prefixes.Add(this.baseUrl);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch (HttpListenerException) { return; }
                    try { Handle(ctx); }
                    catch (Exception ex) { Console.Error.WriteLine(ex); ctx.Response.StatusCode = 500; }
                    ctx.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            NameValueCollection query = ctx.Request.QueryString;
            if (path.StartsWith("/files/") && ctx.Request.HttpMethod == "GET")
            {
                string file = Path.Combine(fileRoot, path.Substring(7).Replace('/', Path.DirectorySeparatorChar));
                if (!File.Exists(file)) { ctx.Response.StatusCode = 404; return; }
                byte[] bytes = File.ReadAllBytes(file);
                ctx.Response.ContentType = "application/octet-stream";
                ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                return;
            }
            NameValueCollection form = new NameValueCollection();
            Dictionary<string, KeyValuePair<string, byte[]>> files = new Dictionary<string, KeyValuePair<string, byte[]>>();
            if (ctx.Request.HasEntityBody) ReadBody(ctx.Request, form, files);

            JObject reply;
            if (path == "/CosCenter.aspx" && query["method"] == "getCosByCosNum")
            {
                reply = new JObject();
                if (!string.IsNullOrEmpty(query["cosNum"]) && data["cos"][query["cosNum"]] != null) reply["F_CosUrl"] = baseUrl;
            }
            else if (path == "/m_IntegratedMenu/CosApp.aspx" && query["method"] == "login")
            {
                JToken account = data["cos"][query["cosNum"] ?? ""]?[form["userName"] ?? ""];
                reply = account != null && (string)account["password"] == form["passWord"]
                    ? new JObject { { "ret", "1" }, { "userName", account["userName"] } }
                    : new JObject { { "ret", "0" }, { "msg", "用户名或密码错误。" } };
            }
            else if (path.StartsWith("/sop/"))
            {
                string appNo = form["app_no"] ?? "";
                if (!apps.ContainsKey(appNo)) apps[appNo] = new App();
                string biz = form["biz_content"];
                reply = Sop(path.Substring(4), appNo, apps[appNo], string.IsNullOrEmpty(biz) ? new JObject() : JObject.Parse(biz), files);
            }
            else if (path.StartsWith("/zhongxin/"))
            {
                reply = Gateway(path.Substring(10), form);
            }
            else
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            byte[] body = Encoding.UTF8.GetBytes(reply.ToString());
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(body, 0, body.Length);
        }

        private static void ReadBody(HttpListenerRequest request, NameValueCollection form, Dictionary<string, KeyValuePair<string, byte[]>> files)
        {
            StreamContent content = new StreamContent(request.InputStream);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType);
            if (!content.IsMimeMultipartContent())
            {
                form.Add(content.ReadAsFormDataAsync().Result);
                return;
            }
            foreach (HttpContent part in content.ReadAsMultipartAsync().Result.Contents)
            {
                string name = part.Headers.ContentDisposition.Name.Trim('"');
                string fileName = part.Headers.ContentDisposition.FileName;
                if (fileName == null)
                {
                    form[name] = part.ReadAsStringAsync().Result;
                    continue;
                }
                files[name] = new KeyValuePair<string, byte[]>(fileName.Trim('"'), part.ReadAsByteArrayAsync().Result);
            }
        }

        private JObject Sop(string method, string appNo, App app, JObject biz, Dictionary<string, KeyValuePair<string, byte[]>> files)
        {
            string id;
            switch (method)
            {
                case "/common/file/upload":
                case "/common/image/upload":
                    string kind = method == "/common/file/upload" ? "file" : "image";
                    if (!files.ContainsKey("upload_" + kind)) return Error("缺少文件参数upload_" + kind);
                    return Ok(new JObject { { kind + "_url", Save(appNo, (string)biz["folder_name"], files["upload_" + kind]) } });
                case "/message/content/create":
                    id = "C" + nextId++;
                    app.Contents[id] = biz;
                    return Ok(new JObject { { "content_id", id } });
                case "/message/content/recall":
                    return app.Contents.Remove((string)biz["content_id"] ?? "") ? Ok(new JObject()) : Error("消息内容不存在");
                case "/template/message/get":
                    JToken template = data["templates"][(string)biz["messageTemplate_no"] ?? ""];
                    return template == null ? Error("消息模板不存在") : Ok((JObject)template.DeepClone());
                case "/template/message/send":
                    if (!data["templates"].Children<JProperty>().Any(t => (string)t.Value["template_id"] == (string)biz["template_id"])) return Error("模板ID不存在");
                    if (string.IsNullOrEmpty((string)biz["to_user_id"])) return Error("接收用户不能为空");
                    app.Sent.Add(biz);
                    return Ok(new JObject());
                case "/organization/create/apply":
                    id = "ORG" + nextId++;
                    app.Orgs[id] = biz;
                    return Ok(new JObject { { "org_no", id } });
                case "/organization/create/status":
                    return Status(app.Orgs, (string)biz["org_no"], "org_name", "机构名称");
                case "/orghome/create/apply":
                    if (!app.Orgs.ContainsKey((string)biz["org_no"] ?? "")) return Error("机构编号不存在");
                    id = "OH" + nextId++;
                    SavePictures(appNo, biz, files);
                    app.Homes[id] = app.Home = biz;
                    return Ok(new JObject { { "orghome_no", id } });
                case "/orghome/create/status":
                    return Status(app.Homes, (string)biz["orghome_no"], "orghome_name", "主页名称");
                case "/orghome/info/modify":
                    if (app.Home == null) return Error("主页不存在");
                    app.Home["orghome_name"] = biz["orghome_name"];
                    app.Home["introduction"] = biz["introduction"];
                    SavePictures(appNo, app.Home, files);
                    return Ok(new JObject());
                case "/orghome/aboard/apply":
                case "/orghome/debark/apply":
                    bool online = method == "/orghome/aboard/apply";
                    if (app.Home == null) return Error("主页不存在");
                    if (app.Online == online) return Error(online ? "主页已上线" : "主页已下线");
                    app.Online = online;
                    return Ok(new JObject());
                case "/orghome/reveal/set":
                    app.Reveal = biz;
                    return Ok(new JObject());
                case "/orghome/menu/set":
                    app.Menus = JArray.Parse((string)biz["menus"] ?? "[]");
                    return Ok(new JObject());
                case "/orghome/menu/get":
                    return Ok(new JObject { { "menus", app.Menus.DeepClone() } });
                case "/orghome/favorite/count":
                    IEnumerable<JToken> followers = data["followers"][appNo] ?? new JArray();
                    int life = followers.Count(f => (string)f["channel"] == "cmblife");
                    int cmbapp = followers.Count(f => (string)f["channel"] == "cmbapp");
                    return Ok(new JObject { { "cmblife_favorite", life }, { "cmbapp_favorite", cmbapp }, { "favorite_total", life + cmbapp } });
                default:
                    return Error("接口不存在：" + method);
            }
        }

        private static JObject Status(Dictionary<string, JObject> applications, string no, string nameKey, string nameText)
        {
            JObject application;
            if (no == null || !applications.TryGetValue(no, out application)) return Error("申请编号不存在");
            bool named = !string.IsNullOrEmpty((string)application[nameKey]);
            return Ok(new JObject { { "status_code", named ? "1" : "2" }, { "reason_text", named ? "审核中" : "缺少" + nameText } });
        }

        private void SavePictures(string appNo, JObject home, Dictionary<string, KeyValuePair<string, byte[]>> files)
        {
            foreach (string key in new[] { "back_pic_file", "head_pic_file" })
            {
                if (files.ContainsKey(key)) home[key.Replace("_file", "_url")] = Save(appNo, "orghome", files[key]);
            }
        }

        private string Save(string appNo, string folder, KeyValuePair<string, byte[]> file)
        {
            string relative = appNo + "/" + (string.IsNullOrEmpty(folder) ? "" : folder.Trim('/') + "/") + file.Key;
            string path = Path.Combine(fileRoot, relative.Replace('/', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, file.Value);
            return baseUrl + "files/" + string.Join("/", relative.Split('/').Select(Uri.EscapeDataString));
        }

        private JObject Gateway(string method, NameValueCollection form)
        {
            string orderid = form["orderid"] ?? "";
            JObject order;
            orders.TryGetValue(orderid, out order);
            switch (method)
            {
                case "pushOrder":
                    if (orderid == "" || order != null) return new JObject { { "code", "1" }, { "msg", orderid == "" ? "订单号不能为空" : "订单号重复" } };
                    orders[orderid] = new JObject { { "orderid", orderid }, { "amount", form["amount"] }, { "title", form["title"] }, { "mchId", form["mchId"] }, { "status", "UNPAID" } };
                    return new JObject { { "code", "0" }, { "msg", "下单成功" }, { "orderid", orderid }, { "status", "UNPAID" } };
                case "queryOrder":
                    if (order == null) return new JObject { { "code", "1" }, { "msg", "订单不存在" } };
                    JObject reply = new JObject { { "code", "0" }, { "msg", "查询成功" } };
                    reply.Merge(order);
                    return reply;
                case "refundOrder":
                    return new JObject { { "code", "1" }, { "msg", order == null ? "订单不存在" : "订单未支付，不能退款" } };
                case "queryRefund":
                    return new JObject { { "code", "1" }, { "msg", "退款记录不存在" } };
                default:
                    return new JObject { { "code", "1" }, { "msg", "接口不存在：" + method } };
            }
        }

        private static JObject Ok(JObject bizResult)
        {
            return new JObject { { "code", "0" }, { "msg", "success" }, { "biz_result", bizResult } };
        }

        private static JObject Error(string subMsg)
        {
            return new JObject { { "code", "40004" }, { "msg", "业务处理失败" }, { "sub_msg", subMsg } };
        }
    }
}
