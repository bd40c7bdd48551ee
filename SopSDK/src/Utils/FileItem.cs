/*
 * Holds only a path. The name and bytes are read from disk on each call, so the file must exist
 * when the request is sent.
 */
using System.IO;

namespace SopSDK.Utils
{
    /// <summary>
    /// 上传文件
    /// </summary>
    public class FileItem
    {
        private string filePath;

        public FileItem(string filePath)
        {
            this.filePath = filePath;
        }

        public string GetFileName()
        {
            return Path.GetFileName(filePath);
        }

        public byte[] GetContent()
        {
            return File.ReadAllBytes(filePath);
        }
    }
}
