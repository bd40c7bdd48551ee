/*
 * Builds the application to create an org home page. The organization number, page name and
 * introduction go into BizContent JSON, while the back and head pictures are returned separately
 * by GetFileParameters as FileItem uploads.
 */
using SopSDK.Response;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class OrghomeCreateApplyRequest:SopRequest<OrghomeCreateApplyResponse>
    {
        private string org_no;
        private string orghome_name;
        private FileItem back_pic_file;
        private FileItem head_pic_file;
        private string introduction;
        public OrghomeCreateApplyRequest()
        {
            Method = "/orghome/create/apply";
        }
        public string OrgNo
        {
            get { return org_no; }
            set { org_no = value; }
        }

        public string OrghomeName
        {
            get { return orghome_name; }
            set { orghome_name = value; }
        }

        public FileItem BackPicFile
        {
            get { return back_pic_file; }
            set { back_pic_file = value; }
        }

        public FileItem HeadPicFile
        {
            get { return head_pic_file; }
            set { head_pic_file = value; }
        }

        public string Introduction
        {
            get { return introduction; }
            set { introduction = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            // The text fields are serialized only while BizContent is empty, so they must be set
            // before the first call. The pictures are deliberately left out of the JSON.
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                bizContent.Add("org_no", org_no);
                
                bizContent.Add("orghome_name", orghome_name);
                
                bizContent.Add("introduction", introduction);
                
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }

        public override IDictionary<string, FileItem> GetFileParameters()
        {
            // A new dictionary is built on every call with both keys present. A picture that was
            // never set appears with a null value.
            IDictionary<string, FileItem> fileParams = new Dictionary<string, FileItem>();
                fileParams.Add("back_pic_file",back_pic_file);
                fileParams.Add("head_pic_file",head_pic_file);
            return fileParams;
        }
    }
}
