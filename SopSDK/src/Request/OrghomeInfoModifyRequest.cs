/*
 * Builds the request for /orghome/info/modify, which mixes text and files. GetParameters
 * serializes the organization name and introduction into a JSON BizContent. GetFileParameters
 * returns the background and head pictures in a separate dictionary. Set all four properties
 * before either method is called.
 */
using System;
using System.Collections.Generic;
using SopSDK.Utils;
using SopSDK.Response;
using SopSDK.BizContent;
namespace SopSDK.Request
{
    public class OrghomeInfoModifyRequest : SopRequest<OrghomeInfoModifyResponse>
    {
        /// <summary>
        /// 机构名称
        /// </summary>
        private string orghome_name;

        /// <summary>
        /// 背景图片文件
        /// </summary>
        private FileItem back_pic_file;

        /// <summary>
        /// 头像文件
        /// </summary>
        private FileItem head_pic_file;

        /// <summary>
        /// 简介
        /// </summary>
        private string introduction;

        /// <summary>
        /// 接口访问路径
        /// </summary>
        public OrghomeInfoModifyRequest(){
            Method = "/orghome/info/modify";

        }
        /// <summary>
        /// 机构名称
        /// </summary>
        public string OrghomeName {
            get { return orghome_name; }
            set { orghome_name = value; }
        }

        /// <summary>
        /// 背景图片文件
        /// </summary>
        public FileItem BackPicFile {
            get { return back_pic_file; }
            set { back_pic_file = value; }
        }

        /// <summary>
        /// 头像文件
        /// </summary>
        public FileItem HeadPicFile {
            get { return head_pic_file; }
            set { head_pic_file = value; }
        }

        /// <summary>
        /// 简介
        /// </summary>
        public string Introduction {
            get { return introduction; }
            set { introduction = value; }
        }

        /// <summary>
        /// 请求参数
        /// </summary>
        public override IDictionary<string, string> GetParameters()
        {
            // Both text keys are written even when their values are null, provided BizContent is
            // empty. A BizContent set earlier skips this block, including one built by a previous
            // call. Later edits to OrghomeName or Introduction are then not picked up.
            if(String.IsNullOrEmpty(this.BizContent)){
                IDictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("orghome_name", orghome_name);
                dic.Add("introduction", introduction);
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
            // Both picture keys are always added, whether or not a file was set. With only
            // HeadPicFile set, the result holds back_pic_file as null and head_pic_file as the
            // file.
            dic.Add("back_pic_file", back_pic_file);
            dic.Add("head_pic_file", head_pic_file);
            return dic;
        }
    }
}
