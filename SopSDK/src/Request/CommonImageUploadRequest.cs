/*
 * Builds the request for /common/image/upload, which carries only an image file. GetParameters
 * adds no fields of its own, and GetFileParameters returns the image under the key upload_image.
 */
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class CommonImageUploadRequest : SopRequest<CommonImageUploadResponse>
    {
        /// <summary>
        /// 上传图片
        /// </summary>
        private FileItem upload_image;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public CommonImageUploadRequest(){
            Method = "/common/image/upload";

        }
        /// <summary>
        /// 上传图片
        /// </summary>
        public FileItem UploadImage {
            get { return upload_image; }
            set { upload_image = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // No BizContent is built from fields here, unlike the file upload request. Only a
            // BizContent set directly on the instance goes along.
            return GetBaseParameters();
        }

        /// <summary>
        /// 文件参数
        /// </summary>
        public override IDictionary<string, FileItem> GetFileParameters()
        {
            IDictionary<string, FileItem> dic = new Dictionary<string, FileItem>();
            // The upload_image key is added even if UploadImage was never set, leaving a null
            // entry.
            dic.Add("upload_image", upload_image);
            return dic;
        }
    }
}
