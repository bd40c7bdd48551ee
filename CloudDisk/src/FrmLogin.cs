/*
 * Login dialog: it fills in the organisation number and account saved under the current user's
 * registry key, and on login copies the three fields into the shared UserInfo instance and calls
 * login. On success it saves the number and account (never the password) and sets DialogResult to
 * OK. On failure it shows the returned message and stays open for another try.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;

namespace CloudDisk
{
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            //读取上次登录的机构编号和账号
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(CommonConst.REGISTRY_KEY))
            {
                // OpenSubKey gives null when the key does not exist yet, such as before the first
                // successful login, so the fields stay empty.
                if (key != null)
                {
                    // The "" default covers a missing value, so ToString is never called on null.
                    tbCosNum.Text = key.GetValue("CosNum", "").ToString();
                    tbAccount.Text = key.GetValue("Account", "").ToString();
                }
            }
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            UserInfo.getInstance().CosNum = tbCosNum.Text;
            UserInfo.getInstance().Account = tbAccount.Text;
            UserInfo.getInstance().Pwd = tbPwd.Text;
            string msg;
            if (UserInfo.getInstance().login(out msg))
            {
                //保存机构编号和账号，不保存密码
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(CommonConst.REGISTRY_KEY))
                {
                    // The key is only written after a successful login, so a failed attempt leaves
                    // the saved values as they were.
                    key.SetValue("CosNum", tbCosNum.Text);
                    key.SetValue("Account", tbAccount.Text);
                }
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(msg, "登录");
            }
        }
    }
}
