/*
 * Helpers for the disk client that work on local folders and remote URLs: they list files, give
 * the built-in Users group full control over a folder tree, delete zero-length or pattern-matched
 * files, hash strings to hex MD5, post a fixed SOAP envelope, probe a URL with HEAD and name the
 * running Windows release. The methods share no state and need no call order. The permission and
 * deletion helpers catch their own errors and show them in a message box. The file listing and the
 * SOAP post let exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.IO;   
using System.Security.AccessControl;
using System.Security.Principal;   
using System.Windows.Forms;
using System.Net;
using System.Security.Cryptography;
using System.Text;


namespace CloudDisk
{
    class ToolFunctions
    {
        /// <summary>
        /// Returns bare names, with no directory part, of the files directly in the folder.
        /// Subfolders are not searched, and a missing folder throws to the caller.
        /// </summary>
        public List<string> GetAllFileNames(string directoryPath)
        {
            List<string> fileList = new List<string>();

            // 获取所有文件名
            foreach (string file in Directory.GetFiles(directoryPath))
            {
                string fileName = Path.GetFileName(file);
                fileList.Add(fileName);
            }

            return fileList;
        }

        // 赋予Users组完全控制权限
        public static int SetFullControlForUsers(string path, bool isRecursion)
        {
            // Returns 0 when this folder's own rule was written, or -1 after the error has been
            // shown.
            try
            {
                // 获取文件夹的访问控制权限
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                // Reads the current ACL first so the new rule is added beside the existing entries
                // rather than replacing them.
                DirectorySecurity security = directoryInfo.GetAccessControl();

                // 创建Users组的标识符
                SecurityIdentifier identity = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);

                // 添加完全控制权限
                security.AddAccessRule(new FileSystemAccessRule(identity, FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.None, AccessControlType.Allow));

                // 更新文件夹的访问权限
                directoryInfo.SetAccessControl(security);
                // Each subfolder also gets its own explicit rule. The -1 from a nested call is
                // ignored, so a failure deep in the tree shows its message and the walk carries on
                // with the next subfolder.
                if(isRecursion)
                {
                    DirectoryInfo[] directories = directoryInfo.GetDirectories();
                    for (int i = 0; i < directories.Length; i++)
                    {
                        SetFullControlForUsers(directories[i].FullName, isRecursion);
                    }
                }
             }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
            return 0;
        }
        public static string GetReturnedTextFromWebservice(string url)
        {
            // Posts the fixed SOAP body below to url as UTF-8 and returns the whole reply as text.
            // Nothing here catches, so HTTP error statuses and network failures reach the caller
            // as exceptions.
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST"; // 根据Web服务的接口定义，可能是GET或POST方法
            request.ContentType = "text/xml;charset=utf-8"; // 根据Web服务的接口定义，可能是"text/xml; charset=utf-8"或"application/json"等格式

            // 构建请求参数
            string requestData = @"<?xml version=""1.0"" encoding=""utf-8""?>
                <soap:Envelope xmlns:soap=""http://schemas.xmlsoap.org/soap/envelope/"">
                    <soap:Body>
                        <GetData xmlns=""http://www.example.com/"">
                            <param1>value1</param1>
                            <param2>value2</param2>
                        </GetData>
                    </soap:Body>
                </soap:Envelope>";

            byte[] requestBytes = Encoding.UTF8.GetBytes(requestData);
            // ContentLength has to be the byte count of the UTF-8 body, not the character count,
            // and it must be set before GetRequestStream opens the body.
            request.ContentLength = requestBytes.Length;

            using (Stream requestStream = request.GetRequestStream())
            {
                requestStream.Write(requestBytes, 0, requestBytes.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            {
                using (Stream responseStream = response.GetResponseStream())
                {
                    StreamReader reader = new StreamReader(responseStream, Encoding.UTF8);
                    return reader.ReadToEnd(); // 返回接口返回来的文本数据
                }
            }
        }
        /// <summary>
        /// Asks for headers only, with HEAD. It returns true only for status 200, so another
        /// success code such as 204 gives false.
        /// </summary>
        public bool IsServerFileExist(string url)
        {
            try

            {
                WebRequest webRequest = WebRequest.Create(url);
                webRequest.Method = "HEAD";
                // This using statement governs the if that follows, so the response is disposed on
                // either return.
                using (HttpWebResponse httpResponse = (HttpWebResponse)webRequest.GetResponse())
                if (httpResponse.StatusCode == HttpStatusCode.OK)

                {
                    return true;
                }
                else

                {
                    return false;

                }

            }

            catch (Exception ex)

            {

                (ex as WebException)?.Response?.Close();
                // Reached for 4xx/5xx replies, a bad URL and network failures alike. The
                // WebException's response is closed just before this so its connection is
                // released.
                return false;

            }

        }
        // 计算MD5
        public static  string CalculateMD5(string input)
        {
            // Hashes the UTF-8 bytes of input. The 16-byte digest is written as lowercase hex, and
            // "x2" pads each byte to two digits (0x0A becomes "0a"), so the result is always 32
            // characters.
            using (MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = Encoding.UTF8.GetBytes(input);
                byte[] hashBytes = md5.ComputeHash(inputBytes);

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < hashBytes.Length; i++)
                {
                    sb.Append(hashBytes[i].ToString("x2"));
                }

                return sb.ToString();
            }
        }
        // 删除空文件
        public static void DeleteEmptyFiles(string directoryPath)
        {
            // Deletes zero-length files here, then repeats depth-first in every subfolder. Folders
            // are kept even if they are left empty. An exception shows a message and ends the walk
            // of that folder only, so the caller's loop goes on with sibling folders.
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(directoryPath);

                // 删除当前目录下的空文件
                foreach (FileInfo fileInfo in directoryInfo.GetFiles())
                {
                    if (fileInfo.Length == 0)
                    {
                        fileInfo.Delete();
                    }
                }

                // 递归遍历子目录并删除空文件
                foreach (DirectoryInfo subdirectoryInfo in directoryInfo.GetDirectories())
                {
                    DeleteEmptyFiles(subdirectoryInfo.FullName);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        // 删除匹配通配符的文件
        public static void DeleteFilesWithWildCards(string directoryPath, string fileWildCards)
        {
            // Works in this folder only, using GetFiles pattern syntax such as "*.tmp". The first
            // failure shows a message and leaves the remaining matches undeleted.
            try
            {
                DirectoryInfo info = new DirectoryInfo(directoryPath);

                // 删除匹配通配符的文件
                foreach (FileInfo fileInfo in info.GetFiles(fileWildCards))
                {
                    fileInfo.Delete();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        public static string GetWindowsVersion()
        {
            OperatingSystem os = Environment.OSVersion;
            // Maps the NT version to a release name: 10.x gives "10", 6.3 "8.1", 6.2 "8", 6.1 "7",
            // 6.0 "Vista", 5.2 "Server 2003", 5.1 "XP" and 5.0 "2000". Any other platform or
            // version pair returns an empty string.
            if (os.Platform == PlatformID.Win32NT)
            {
                Version version = os.Version;
                if (version.Major == 10)
                {
                    return "10";
                }
                else if (version.Major == 6)
                {
                    if (version.Minor == 3)
                    {
                        return "8.1";
                    }
                    else if (version.Minor == 2)
                    {
                        return "8";
                    }
                    else if (version.Minor == 1)
                    {
                        return "7";
                    }
                    else if (version.Minor == 0)
                    {
                        return "Vista";
                    }
                }
                else if (version.Major == 5)
                {
                    if (version.Minor == 2)
                    {
                        return "Server 2003";
                    }
                    else if (version.Minor == 1)
                    {
                        return "XP";
                    }
                    else if (version.Minor == 0)
                    {
                        return "2000";
                    }
                }
            }
            return "";
        }
    }
}
