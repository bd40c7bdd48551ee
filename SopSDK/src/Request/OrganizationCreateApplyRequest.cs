/*
 * Builds the application to create an organization. Callers fill the text, date and flag
 * properties plus two FileItem uploads. GetParameters serializes every non-file field, read
 * straight from the backing fields, into BizContent JSON. GetFileParameters returns the two files
 * under their own keys, so the files are never written into the JSON. No field is checked or
 * required in this class, so unset strings go into the dictionary as null.
 */
using SopSDK.Response;
using System;
using System.Collections.Generic;
using SopSDK.Utils;
namespace SopSDK.Request
{
    public class OrganizationCreateApplyRequest:SopRequest<OrganizationCreateApplyResponse>
    {
        /// <summary>
        /// All string fields are stored exactly as given; no format or allowed values are enforced
        /// here.
        /// </summary>
        private string org_type;
        private string org_name;
        private string province_code;
        private string city_code;
        private string area_code;
        private string contact_name;
        private string contact_email;
        private string contact_mobile;
        private string remark_text;
        private string agent_no;
        private string org_code;
        /// <summary>
        /// This file reaches the request only through GetFileParameters; GetParameters leaves it
        /// out of the JSON.
        /// </summary>
        private FileItem org_code_file;
        private string non_org_code;
        private FileItem non_org_code_file;
        private string address_text;
        private string scope_text;
        private DateTime limit_date;
        /// <summary>
        /// Defaults to false, so "0" is sent unless the caller sets it.
        /// </summary>
        private bool long_term_flag;
        private string bank_name;
        private string bank_accout_name;
        private string bank_accout;
        private string contract_products;
        private string net_address;

        /// <summary>
        /// Only the method path is set at construction. Every other field starts at its default:
        /// null strings, DateTime.MinValue and false.
        /// </summary>
        public OrganizationCreateApplyRequest()
        {
            Method = "/organization/create/apply";
        }
        public string OrgType
        {
            get { return org_type; }
            set { org_type = value; }
        }

        public string OrgName
        {
            get { return org_name; }
            set { org_name = value; }
        }

        public string ProvinceCode
        {
            get { return province_code; }
            set { province_code = value; }
        }

        public string CityCode
        {
            get { return city_code; }
            set { city_code = value; }
        }

        public string AreaCode
        {
            get { return area_code; }
            set { area_code = value; }
        }

        public string ContactName
        {
            get { return contact_name; }
            set { contact_name = value; }
        }

        public string ContactEmail
        {
            get { return contact_email; }
            set { contact_email = value; }
        }

        public string ContactMobile
        {
            get { return contact_mobile; }
            set { contact_mobile = value; }
        }

        public string RemarkText
        {
            get { return remark_text; }
            set { remark_text = value; }
        }

        public string AgentNo
        {
            get { return agent_no; }
            set { agent_no = value; }
        }

        public string OrgCode
        {
            get { return org_code; }
            set { org_code = value; }
        }

        public FileItem OrgCodeFile
        {
            get { return org_code_file; }
            set { org_code_file = value; }
        }

        public string NonOrgCode
        {
            get { return non_org_code; }
            set { non_org_code = value; }
        }

        public FileItem NonOrgCodeFile
        {
            get { return non_org_code_file; }
            set { non_org_code_file = value; }
        }

        public string AddressText
        {
            get { return address_text; }
            set { address_text = value; }
        }

        public string ScopeText
        {
            get { return scope_text; }
            set { scope_text = value; }
        }

        public DateTime LimitDate
        {
            get { return limit_date; }
            set { limit_date = value; }
        }

        public bool LongTermFlag
        {
            get { return long_term_flag; }
            set { long_term_flag = value; }
        }

        public string BankName
        {
            get { return bank_name; }
            set { bank_name = value; }
        }

        public string BankAccoutName
        {
            get { return bank_accout_name; }
            set { bank_accout_name = value; }
        }

        public string BankAccout
        {
            get { return bank_accout; }
            set { bank_accout = value; }
        }

        public string ContractProducts
        {
            get { return contract_products; }
            set { contract_products = value; }
        }

        public string NetAddress
        {
            get { return net_address; }
            set { net_address = value; }
        }


        public override IDictionary<string, string> GetParameters()
        {
            // BizContent is rebuilt only while empty, so all properties must be set before the
            // first call, and later edits are not picked up. GetFileParameters has no such guard
            // and reads the current files on every call.
            if (string.IsNullOrEmpty(this.BizContent))
            {
                IDictionary<string, string> bizContent = new Dictionary<string, string>();
                
                // Each key is added once under a fixed name, so Add cannot hit a duplicate key.
                // Null values are accepted by the Dictionary and handed to Json.ToJson as they
                // are.
                bizContent.Add("org_type", org_type);
                
                bizContent.Add("org_name", org_name);
                
                bizContent.Add("province_code", province_code);
                
                bizContent.Add("city_code", city_code);
                
                bizContent.Add("area_code", area_code);
                
                bizContent.Add("contact_name", contact_name);
                
                bizContent.Add("contact_email", contact_email);
                
                bizContent.Add("contact_mobile", contact_mobile);
                
                bizContent.Add("remark_text", remark_text);
                
                bizContent.Add("agent_no", agent_no);
                
                bizContent.Add("org_code", org_code);
                
                bizContent.Add("non_org_code", non_org_code);
                
                bizContent.Add("address_text", address_text);
                
                bizContent.Add("scope_text", scope_text);
                
                // limit_date is always sent, even when long_term_flag is true. If it is never set,
                // it goes out as "0001-01-01 00:00:00". It is written in the invariant culture.
                bizContent.Add("limit_date", limit_date.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                
                // The flag is sent as the string "1" or "0", not as a JSON boolean. For example,
                // LongTermFlag = true gives long_term_flag = "1".
                bizContent.Add("long_term_flag", long_term_flag?"1":"0");
                
                bizContent.Add("bank_name", bank_name);
                
                bizContent.Add("bank_accout_name", bank_accout_name);
                
                bizContent.Add("bank_accout", bank_accout);
                
                bizContent.Add("contract_products", contract_products);
                
                bizContent.Add("net_address", net_address);
                
                // Filling BizContent here makes later calls skip this block and reuse the stored
                // JSON.
                this.BizContent = Json.ToJson(bizContent);
            }

            return GetBaseParameters();
        }

        public override IDictionary<string, FileItem> GetFileParameters()
        {
            // A new dictionary is built on each call, so it reflects the files currently set. Both
            // keys are always present, even when a file was never set and its value is null. Add
            // cannot throw here because the two keys differ.
            IDictionary<string, FileItem> fileParams = new Dictionary<string, FileItem>();
                fileParams.Add("org_code_file",org_code_file);
                fileParams.Add("non_org_code_file",non_org_code_file);
            return fileParams;
        }
    }
}
