/*
 * Queues local file paths in a list box, uploads them one at a time through SopClient, and records
 * each outcome as a row in the results grid. On first show the form hides itself and runs the
 * login dialog. After OK it builds targetFolder from the user's CosNum; for CosNum "3" it also
 * reveals the target path box and the log checkbox, and on cancel the application exits. The
 * upload button copies tbTarget into targetFolder and runs uploadFiles on the UI thread, pumping
 * messages with DoEvents; writeLog makes each result append to the CSV picked in sfdLog. Grid rows
 * feed CSV export, re-queuing of failures and a right-click menu that copies a row's URL or saves
 * it as a QR code PNG.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SopSDK;
using SopSDK.Request;
using SopSDK.Response;
using SopSDK.Utils;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using QRCoder;

namespace CloudDisk
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Limit in megabytes passed to fileSizeGt; files whose length reaches maxFileSize *
        /// 1048576 bytes are marked skipped and never uploaded.
        /// </summary>
        long maxFileSize = 100;
        /// <summary>
        /// Starts as today's date in yyyyMMdd form; Shown prefixes it with "COS" + CosNum + "/",
        /// and btnUploadFiles_Click replaces it with whatever tbTarget holds.
        /// </summary>
        string targetFolder = DateTime.Now.ToString("yyyyMMdd");
        private void FrmMain_Load(object sender, EventArgs e)
        {
            // Only a -1 return is treated as failure; any other return value passes without a
            // message.
            if (ToolFunctions.SetFullControlForUsers(AppDomain.CurrentDomain.BaseDirectory, true) == -1)//执行SetFullControlForUsers()方法 当返回值为-1时说明权限设置失败
            {
                MessageBox.Show("SetFullControlForUsers()执行时发生了错误，首次启动时请请尝试从鼠标右键菜单选择以管理员身份运行！如果仍然不能解决问题，那么需要手动设置目录权限。");
            }
        }

        /// <summary>
        /// Returns true when the file reaches maxsize MB, and always fills fileSize with a
        /// whole-number size and unit. A missing file counts as length 0, giving "0B" and false.
        /// Example: 1536 bytes is 1.5 K, which "F0" rounds to "2K"; 5242880 bytes gives "5M" and
        /// false; 104857600 bytes with maxsize 100 equals the limit, so it falls to the last branch
        /// and returns "&gt;100M" and true.
        /// </summary>
        public bool fileSizeGt(string sFullName, long maxsize, out string fileSize)
        {
            long length = 0;
            if (File.Exists(sFullName))
            {
                length = new FileInfo(sFullName).Length;
            }

            fileSize = "";

            double tmpSize = length;
            if (tmpSize < 1024)
            {
                fileSize = tmpSize.ToString("F0") + "B";
                return false;
            }
            else if (tmpSize >= 1024 && tmpSize < (1048576))
            {
                fileSize = (tmpSize / 1024).ToString("F0") + "K";
                return false;
            }
            else if (tmpSize >= (1048576) && tmpSize < (maxsize * 1048576.0))
            {
                fileSize = (tmpSize / 1024 / 1024).ToString("F0") + "M";
                return false;
            }
            else {
                fileSize = ">" + maxsize + "M";
                return true;
            }
        }

        /// <summary>
        /// Layout baseline recorded once in Shown, before login; FrmMain_Resize scales from it, and
        /// formWidth stays 0 until then so earlier resize events do nothing.
        /// </summary>
        int g1width;
        int g2width;
        int g1left;
        int formWidth;
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            //Mono在每次Show()时都会触发Shown，这里只处理第一次
            this.Shown -= FrmMain_Shown;
            // Only the login dialog is visible until it returns; the main window reappears only on
            // OK.
            this.Hide();
            g1width = g1.Width;
            g2width = g2.Width;
            g1left = g1.Left;
            formWidth = this.Width;

            FrmLogin frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() == DialogResult.OK)
            {
                this.Show();
                listBox1.HorizontalScrollbar = true;
                // With CosNum "3" this becomes "COS3/" followed by the date folder. The prefix is
                // added once because the handler removed itself above.
                targetFolder = "COS" + UserInfo.getInstance().CosNum + "/" + targetFolder;
                tbTarget.Text = targetFolder;
                // tbTarget, lbTarge and ckLog sit inside the area pictureBox1 covers, so the
                // picture is hidden whenever those controls are shown.
                if (UserInfo.getInstance().CosNum == "3")
                {
                    lbTarge.Visible = true;
                    tbTarget.Visible = true;
                    lbTip.Visible = false;

                    if (UserInfo.getInstance().Account == "testuser") {
                        fileDialog.Filter = "所有文件|*.*";
                    }
                    pictureBox1.Visible = false;
                    ckLog.Visible = true;
                }

                toolStripStatusLabel1.Text = "注意：本工具只能上传小于100M的文件。上传过程中若文件过大，程序会出现假死现象，请耐心等待。";
                toolStripStatusLabel2.Text = "登录人：" + UserInfo.getInstance().UserName;

                string[] vs = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                this.Text += " " + vs[0] + "." + vs[1] + "." + vs[2];
            }
            else
            {
                // Removes the closing handler first so Application.Exit is not stopped by the
                // "exit?" prompt, whose No answer would cancel the close.
                this.FormClosing -= FrmMain_FormClosing;
                Application.Exit();
            }
        }
        #region 关闭窗口
        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No cancels the close; Yes ends the message loop of this thread through ExitThread.
            if (MessageBox.Show("是否退出？", "提示", MessageBoxButtons.YesNo) == DialogResult.No)
                e.Cancel = true;
            else
                Application.ExitThread();
        }
        #endregion

        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
        }

        private void FrmMain_Resize(object sender, EventArgs e)
        {
            //窗体显示前（字体自动缩放时）尚未记录初始宽度，不调整
            if (formWidth == 0) return;
            // One sixth of the width change goes to g1 and the rest to g2, using integer division.
            // For example, a form 120 px wider gives g1 +20 and g2 +100, while -7 px gives g1 -1
            // and g2 -6. g2 is then placed 8 px right of g1.
            int flx = this.Width - formWidth;
            g1.Width = g1width + flx / 6;
            g2.Width = g2width + (flx - flx / 6);
            g1.Left = g1left;
            g2.Left = g1left + g1.Width + 8;
        }

        private void btnAddFile_Click(object sender, EventArgs e)
        {
            // Selected paths are appended without a duplicate check, so the same file can be
            // queued more than once.
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                foreach (string fileName in fileDialog.FileNames)
                {
                    listBox1.Items.Add(fileName);
                }
                fileListChanged();
            }
        }

        /// <summary>
        /// Must run after every change to listBox1: upload is enabled only while the queue is
        /// non-empty, and the status bar shows the count or the default notice.
        /// </summary>
        private void fileListChanged()
        {
            if (listBox1.Items.Count > 0)
            {
                btnUploadFiles.Enabled = true;
            }
            else
            {
                btnUploadFiles.Enabled = false;
            }
            if (listBox1.Items.Count == 0)
            {
                toolStripStatusLabel1.Text = "注意：本工具只能上传小于100M的文件。上传过程中若文件过大，程序会出现假死现象，请耐心等待。";
            }
            else
            {
                toolStripStatusLabel1.Text = "待上传" + listBox1.Items.Count + "个文件";
            }
        }

        private void btnRemoveFile_Click(object sender, EventArgs e)
        {
            if (listBox1.SelectedItems.Count > 0)
            {
                if (MessageBox.Show("是否删除选中文件？", "删除文件", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // Removes one item, the first selected, whatever the number of selected items.
                    listBox1.Items.Remove(listBox1.SelectedItem);
                    fileListChanged();
                }
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (listBox1.Items.Count > 0)
            {
                if (MessageBox.Show("是否清空待上传文件列表？", "清空文件", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    listBox1.Items.Clear();
                    fileListChanged();
                }
            }
        }

        /// <summary>
        /// Runs the whole batch synchronously on the UI thread; Refresh and DoEvents keep the
        /// window painting between steps. One request object is reused, and UploadFile and
        /// FolderName are overwritten for each file.
        /// </summary>
        private void uploadFiles()
        {
            SopClient client = new SopClient();
            CommonFileUploadRequest req = new CommonFileUploadRequest
            {
                AppNo = "YOUR_APP_NO"
            };

            // This guard reads the open dialog's last selection, not the list box contents.
            if (fileDialog.FileNames.Length == 0)
            {
                return;
            }
            if (MessageBox.Show("是否开始上传文件？", "上传文件", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                return;

            }
            // 1-based progress counter shown on btnAddFile as "(i/count)".
            int i = 1;
            tbTarget.Enabled = false;
            ckLog.Enabled = false;
            btnAddFile.Enabled = false;
            btnAddFile.Text = "等待上传...";
            // Snapshot of the queue as strings, so items can be removed from listBox1 inside the
            // loop; Remove(file) matches by string equality.
            List<object> itemLt = new List<object>();
            foreach (object item in this.listBox1.Items)
            {
                itemLt.Add(item.ToString());
            }

            foreach (object file in itemLt)
            {
                string filePath = file.ToString();
                btnUploadFiles.Enabled = false;
                btnAddFile.Text = "上传中(" + i + "/" + itemLt.Count + ")";
                // Each file gets a new bottom row, and all later updates for this file go through
                // the row reference.
                dataGridView1.Rows.Add();
                DataGridViewRow row = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
                row.Cells["flieName"].Value = filePath;
                row.Cells["status"].Value = "上传中";
                listBox1.Items.Remove(file);
                toolStripStatusLabel1.Text = "待上传" + listBox1.Items.Count + "个文件";
                this.Refresh();
                DateTime startTime = DateTime.Now;

                Application.DoEvents();
                Thread.Sleep(200);
                string fileSize;
                // An oversized file gets a skipped row and continues at once, so it gets no log
                // line, no elapsed time and no increment of i.
                if(fileSizeGt(filePath, maxFileSize, out fileSize))
                {
                    row.Cells["clSize"].Value = fileSize;
                    row.Cells["status"].Value = "跳过";
                    row.Cells["s3FileName"].Value = "暂不支持文件大小超过" + maxFileSize + "M的文件。";
                    Application.DoEvents();
                    continue;
                }
                row.Cells["clSize"].Value = fileSize;
                Application.DoEvents();
                req.UploadFile = new FileItem(filePath);
                req.FolderName = targetFolder;
                string log = string.Empty;
                try
                {
                    // Blocks until the call returns. Both API errors and exceptions set status
                    // "失败", the value btnReupload_Click searches for.
                    CommonFileUploadResponse response = client.Execute<CommonFileUploadResponse>(req);

                    if (response.IsError)
                    {
                        row.Cells["status"].Value = "失败";
                        row.Cells["s3FileName"].Value = "上传失败原因：" + response.Msg + "," + response.SubMsg;
                        Application.DoEvents();
                    }
                    else
                    {
                        row.Cells["status"].Value = "成功";
                        row.Cells["s3FileName"].Value = response.FileUrl;
                        Application.DoEvents();
                    }
                }
                catch (Exception ex)
                {
                    row.Cells["status"].Value = "失败";
                    row.Cells["s3FileName"].Value = "上传失败原因：" + ex;
                    Application.DoEvents();
                }
                if (writeLog)
                {
                    // OpenOrCreate plus a seek to the end makes each result an appended line in
                    // the file chosen in ckLog_CheckedChanged; the file is opened and closed once
                    // per upload.
                    using (FileStream fs = new FileStream(sfdLog.FileName, FileMode.OpenOrCreate, FileAccess.Write))

                    using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8))

                    {

                        sw.BaseStream.Seek(0, SeekOrigin.End);
                        // Comma-separated line of label, path, label, status, label, URL or
                        // failure reason; fields are not quoted, so commas inside them add
                        // columns.
                        log = "源文件," + filePath + ",上传结果," + row.Cells["status"].Value + ",上传结果url(或失败原因)," + row.Cells["s3FileName"].Value;
                        sw.WriteLine("{0}", log);

                        sw.Flush();

                    }
                }


                i++;
                // Hours and minutes appear only when nonzero, seconds always, then hundredths.
                // Example: 1 min 5.237 s gives "1分钟5.23秒", 5.007 s gives "5.00秒", and exactly 5 s
                // gives "5.秒".
                TimeSpan elapsed = DateTime.Now - startTime;
                string splitTime = "";
                if (elapsed.Hours > 0) {
                    splitTime += elapsed.Hours + "小时";
                }
                if (elapsed.Minutes > 0)
                {
                    splitTime += elapsed.Minutes + "分钟";
                }
                splitTime += elapsed.Seconds + ".";
                if (elapsed.Milliseconds > 0) {
                    splitTime += (elapsed.Milliseconds / 10).ToString("D2");
                }
                splitTime += "秒";
                row.Cells["clTime"].Value = splitTime;
                Application.DoEvents();
                Thread.Sleep(200);
            }
            // btnUploadFiles stays disabled here; fileListChanged enables it again once files are
            // added.
            btnAddFile.Enabled = true;
            ckLog.Enabled = true;
            btnAddFile.Text = "选择上传文件";

            toolStripStatusLabel1.Text = "注意：本工具只能上传小于100M的文件。上传过程中若文件过大，程序会出现假死现象，请耐心等待。";
            this.Refresh();
        }

        private void btnUploadFiles_Click(object sender, EventArgs e)
        {
            // The box is hidden for users other than CosNum "3", but it still holds the value
            // Shown put there, so targetFolder keeps that value.
            targetFolder = tbTarget.Text;
            this.uploadFiles();

            tbTarget.Enabled = true;
        }

        private void btnExportCsv_Click(object sender, EventArgs e)
        {

            // Writes every grid row in the same line layout as the upload log. FileMode.Create
            // truncates the file, so the seek to the end stays at position 0.
            if (sfd.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(sfd.FileName))
            {
                using (FileStream fs = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write))

                using (StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8))

                {

                    sw.BaseStream.Seek(0, SeekOrigin.End);
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        DataGridViewRow row = dataGridView1.Rows[i];
                        string log = "源文件," + row.Cells["flieName"].Value + ",上传结果," + row.Cells["status"].Value + ",上传结果url(或失败原因)," + row.Cells["s3FileName"].Value;
                        sw.WriteLine("{0}", log);
                    }


                    sw.Flush();

                }
                MessageBox.Show("上传结果导出成功，文件路径：" + sfd.FileName);
            }
        }

        /// <summary>
        /// The index advances only when a row is kept, because RemoveAt shifts the later rows up.
        /// Example: rows [失败, 成功, 失败]: at i=0 the first row is removed, then 成功 is kept and i=1,
        /// then the last row is removed. Each failed path goes back into the queue.
        /// </summary>
        private void btnReupload_Click(object sender, EventArgs e)
        {
            int i = 0;
            while (i < dataGridView1.Rows.Count)
            {
                DataGridViewRow row = dataGridView1.Rows[i];
                if (row.Cells["status"].Value.ToString() == "失败")
                {
                    listBox1.Items.Add(row.Cells["flieName"].Value);

                    dataGridView1.Rows.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
            fileListChanged();
        }

        private void btnRemoveSelected_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("是否删除选中的已上传文件？", "清空文件", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (dataGridView1.SelectedRows.Count > 0)
                    {
                        // Indexes are copied out before any deletion because removing rows changes
                        // the SelectedRows collection.
                        List<int> rowIndexes = new List<int>();
                        for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
                        {
                            rowIndexes.Add(dataGridView1.SelectedRows[i].Index);
                        }
                        //行号排序，从小到大
                        rowIndexes.Sort();
                        //从索引最大值开始向上删除，防止下标出现问题
                        for (int k = rowIndexes.Count - 1; k >= 0; k--)
                        {
                            dataGridView1.Rows.RemoveAt(rowIndexes[k]);

                        }

                    }
                }
            }
        }

        /// <summary>
        /// True only after a log file has been picked; uploadFiles checks it once per file.
        /// </summary>
        private bool writeLog = false;
        private void ckLog_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {//create csv file
                // Cancelling the dialog unchecks the box, which raises this handler again through
                // the else branch and resets writeLog and the label.
                if (sfdLog.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(sfdLog.FileName))
                {
                    writeLog = true;
                    ckLog.Text = "写入日志：" + sfdLog.FileName;
                }
                else
                {
                    ((CheckBox)sender).Checked = false;
                }
            }
            else
            {
                writeLog = false;
                ckLog.Text = "写入日志";
            }
        }

        /// <summary>
        /// A right click selects only the row under the pointer and attaches a newly built menu
        /// whose items act on SelectedRows[0]. On a header or empty area RowIndex is negative, and
        /// the earlier menu stays attached.
        /// </summary>
        private void dataGridView1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                int selectedIndex = this.dataGridView1.HitTest(e.X, e.Y).RowIndex;
                if (selectedIndex >= 0)
                {
                    this.dataGridView1.ClearSelection();
                    this.dataGridView1.Rows[selectedIndex].Selected = true;

                    ContextMenuStrip vTempContextMenuStrip = new ContextMenuStrip();
                    ToolStripMenuItem vTempMenu1 = new ToolStripMenuItem("复制URL到剪切板");
                    ToolStripMenuItem vTempMenu2 = new ToolStripMenuItem("生成并下载150*150二维码");
                    ToolStripMenuItem vTempMenu3 = new ToolStripMenuItem("生成并下载200*200二维码");
                    ToolStripMenuItem vTempMenu4 = new ToolStripMenuItem("生成并下载300*300二维码");
                    ToolStripMenuItem vTempMenu5 = new ToolStripMenuItem("生成并下载400*400二维码");
                    vTempMenu1.Click += new EventHandler(copyUrlMenuItem_Click);
                    vTempMenu2.Click += new EventHandler(qrCodeMenuItem_Click);
                    vTempMenu3.Click += new EventHandler(qrCodeMenuItem_Click);
                    vTempMenu4.Click += new EventHandler(qrCodeMenuItem_Click);
                    vTempMenu5.Click += new EventHandler(qrCodeMenuItem_Click);
                    vTempContextMenuStrip.Items.Add(vTempMenu1);
                    vTempContextMenuStrip.Items.Add(new ToolStripSeparator());
                    vTempContextMenuStrip.Items.Add(vTempMenu2);

                    vTempContextMenuStrip.Items.Add(vTempMenu3);
                    vTempContextMenuStrip.Items.Add(vTempMenu4);
                    vTempContextMenuStrip.Items.Add(vTempMenu5);

                    dataGridView1.ContextMenuStrip = vTempContextMenuStrip;

                }

            }
        }

        private void copyUrlMenuItem_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                // Copies the result column, which for failed or skipped rows holds the reason text
                // instead of a URL.
                System.Windows.Forms.Clipboard.SetText(dataGridView1.SelectedRows[0].Cells["s3FileName"].Value.ToString());
                MessageBox.Show("已将URL成功复制到剪切板！", "提示");
            }
        }

        private void qrCodeMenuItem_Click(object sender, EventArgs e)
        {
            // ToolStripItem.ToString returns the item text, so "生成并下载300*300二维码" yields "300". If
            // no size matches, Convert.ToInt32 below throws and the catch shows the message.
            string size = sender.ToString();
            if (size.IndexOf("150") != -1)
            {
                size = "150";
            }
            else if (size.IndexOf("200") != -1)
            {
                size = "200";
            }
            else if (size.IndexOf("300") != -1)
            {
                size = "300";
            }
            else if (size.IndexOf("400") != -1)
            {
                size = "400";
            }
            else if (size.IndexOf("500") != -1)
            {
                size = "500";
            }
            string statusText = toolStripStatusLabel1.Text;
            try
            { 
            string contentToEncode = "";
            // The image is first saved under this fixed name in the working directory and then
            // moved to the path the user picks; if the user cancels, the file stays there.
            string vExportPath = "qrcode" + size + ".png";
            if (dataGridView1.SelectedRows.Count > 0)
            {
                contentToEncode = dataGridView1.SelectedRows[0].Cells["s3FileName"].Value.ToString();
            }
            else {
                MessageBox.Show("未找到有效URL！", "提示");
                return;
            }
            
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            //使用指定的纠错级别为给定的 Unicode 字符串创建矩阵。
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(contentToEncode, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);

            //转换为位图
            int vSize = Convert.ToInt32(size);
            // Rendered at 20 pixels per module and then scaled to vSize by vSize, so the saved
            // size does not depend on the URL length.
            Bitmap vGraphic = qrCode.GetGraphic(20);
            Bitmap vImage = new Bitmap(vGraphic, new System.Drawing.Size(vSize, vSize));
            vGraphic.Dispose(); qrCode.Dispose(); qrCodeData.Dispose(); qrGenerator.Dispose();
            toolStripStatusLabel1.Text = "正在保存二维码...";
            this.Refresh();
                //保存为PNG文件
                vImage.Save(vExportPath, System.Drawing.Imaging.ImageFormat.Png);
                vImage.Dispose();
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "PNG 图片|*.png";
                saveFileDialog1.FileName = "qrcode" + size + ".png";
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The existing target is deleted first because File.Move throws when the
                    // destination exists.
                    if (File.Exists(saveFileDialog1.FileName)) {
                        File.Delete(saveFileDialog1.FileName);
                    }
                    File.Move(vExportPath, saveFileDialog1.FileName);
                    MessageBox.Show("二维码下载成功！");
                }
                toolStripStatusLabel1.Text = statusText;
                this.Refresh();
            }
            catch (Exception ex)
            {
                // Any failure, including a bad size or an empty result cell, shows the exception
                // message and restores the earlier status text.
                MessageBox.Show(ex.Message);
                toolStripStatusLabel1.Text = statusText;
                this.Refresh();
            }
        }
    }
}
