/*
 * Builds HttpWebRequests for a GET with a query string, a urlencoded POST and a multipart POST.
 * All three read the whole reply as a string, decoded with the given charset, through
 * GetResponseAsString. Parameters with a null value are left out of both the query text and the
 * multipart text parts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace SopSDK.Utils
{
    /// <summary>
    /// HTTP请求：GET、表单POST和multipart/form-data POST
    /// </summary>
    public class WebUtils
    {
        public string DoGet(string url, IDictionary<string, string> parameters, string charset)
        {
            if (parameters != null && parameters.Count > 0)
            {
                url += (url.Contains("?") ? "&" : "?") + BuildQuery(parameters);
            }
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            return GetResponseAsString(req, charset);
        }

        public string DoPost(string url, IDictionary<string, string> parameters, string charset)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded;charset=" + charset;
            // EscapeDataString percent-encodes non-ASCII characters as UTF-8, so the body is plain
            // ASCII whatever the charset; "a b" is sent as "a%20b".
            byte[] body = Encoding.GetEncoding(charset).GetBytes(BuildQuery(parameters));
            using (Stream stream = req.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            return GetResponseAsString(req, charset);
        }

        public string DoPostZhongxin(string url, IDictionary<string, string> parameters, string charset)
        {
            return DoPost(url, parameters, charset);
        }

        /// <summary>
        /// multipart/form-data POST；值为null的文件不发送
        /// </summary>
        public string DoPost(string url, IDictionary<string, string> textParams, IDictionary<string, FileItem> fileParams, string charset)
        {
            Encoding encoding = Encoding.GetEncoding(charset);
            // The boundary comes from the current tick count in hex, so it changes from call to
            // call.
            string boundary = "----SopBoundary" + DateTime.Now.Ticks.ToString("x");
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "multipart/form-data;charset=" + charset + ";boundary=" + boundary;
            using (Stream stream = req.GetRequestStream())
            {
                // Text parts are encoded with the charset, while file contents below are written
                // as raw bytes.
                foreach (KeyValuePair<string, string> p in textParams)
                {
                    if (p.Value == null) continue;
                    Write(stream, encoding, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + p.Key + "\"\r\nContent-Type: text/plain\r\n\r\n" + p.Value + "\r\n");
                }
                foreach (KeyValuePair<string, FileItem> f in fileParams)
                {
                    if (f.Value == null) continue;
                    Write(stream, encoding, "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + f.Key + "\"; filename=\"" + f.Value.GetFileName() + "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
                    // Each file is read into memory whole before it is written.
                    byte[] content = f.Value.GetContent();
                    stream.Write(content, 0, content.Length);
                    Write(stream, encoding, "\r\n");
                }
                // The closing boundary with a trailing "--" ends the body, and the stream is
                // disposed before GetResponse sends the request.
                Write(stream, encoding, "--" + boundary + "--\r\n");
            }
            return GetResponseAsString(req, charset);
        }

        private static void Write(Stream stream, Encoding encoding, string text)
        {
            byte[] bytes = encoding.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string BuildQuery(IDictionary<string, string> parameters)
        {
            StringBuilder query = new StringBuilder();
            foreach (KeyValuePair<string, string> p in parameters)
            {
                // Pairs with a null value are dropped, but an empty string is kept: {a:"1",
                // b:null, c:""} gives "a=1&c=".
                if (p.Value == null) continue;
                if (query.Length > 0) query.Append("&");
                query.Append(Uri.EscapeDataString(p.Key)).Append("=").Append(Uri.EscapeDataString(p.Value));
            }
            return query.ToString();
        }

        private static string GetResponseAsString(HttpWebRequest req, string charset)
        {
            // GetResponse throws a WebException for error status codes. The body is decoded with
            // the charset argument, not the charset in the reply's header.
            using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.GetEncoding(charset)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
