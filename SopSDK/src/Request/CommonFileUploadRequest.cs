/*
 * Builds the request for /common/file/upload. GetParameters serializes the folder name into a JSON
 * BizContent, and GetFileParameters returns the file under the key upload_file. Set both
 * properties before calling these methods.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class CommonFileUploadRequest : SopRequest<CommonFileUploadResponse>
    {
        /// <summary>
        /// 上传文件
        /// </summary>
        private FileItem upload_file;

        /// <summary>
        /// 文件夹名称
        /// </summary>
        private string folder_name;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public CommonFileUploadRequest(){
            Method = "/common/file/upload";

        }
        /// <summary>
        /// 上传文件
        /// </summary>
        public FileItem UploadFile {
            get { return upload_file; }
            set { upload_file = value; }
        }

        /// <summary>
        /// 文件夹名称
        /// </summary>
        public string FolderName {
            get { return folder_name; }
            set { folder_name = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // The JSON is built only while BizContent is empty. A BizContent the caller set
            // beforehand wins, and folder_name is then ignored. After the first call the JSON is
            // kept, so later changes to FolderName are not sent.
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("folder_name", folder_name);
                this.BizContent = SopSDK.Utils.Json.ToJson(dic);
            }
            return GetBaseParameters();
        }

        /// <summary>
        /// 文件参数
        /// </summary>
        public override IDictionary<string, FileItem> GetFileParameters()
        {
            IDictionary<string, FileItem> dic = new Dictionary<string, FileItem>();
            // The file travels in its own dictionary, apart from the string parameters. The key is
            // added even when no file was set, so its value may be null.
            dic.Add("upload_file", upload_file);
            return dic;
        }
    }
}
