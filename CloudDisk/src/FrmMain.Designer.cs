namespace CloudDisk
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.btnUploadFiles = new System.Windows.Forms.Button();
            this.btnAddFile = new System.Windows.Forms.Button();
            this.fileDialog = new System.Windows.Forms.OpenFileDialog();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.flieName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.s3FileName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnRemoveFile = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnRemoveSelected = new System.Windows.Forms.Button();
            this.btnReupload = new System.Windows.Forms.Button();
            this.g1 = new System.Windows.Forms.GroupBox();
            this.g2 = new System.Windows.Forms.GroupBox();
            this.ckLog = new System.Windows.Forms.CheckBox();
            this.lbTip = new System.Windows.Forms.Label();
            this.tbTarget = new System.Windows.Forms.TextBox();
            this.btnExportCsv = new System.Windows.Forms.Button();
            this.lbTarge = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.sfdLog = new System.Windows.Forms.SaveFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.g1.SuspendLayout();
            this.g2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnUploadFiles
            // 
            this.btnUploadFiles.Enabled = false;
            this.btnUploadFiles.Location = new System.Drawing.Point(12, 28);
            this.btnUploadFiles.Name = "btnUploadFiles";
            this.btnUploadFiles.Size = new System.Drawing.Size(392, 23);
            this.btnUploadFiles.TabIndex = 2;
            this.btnUploadFiles.Text = "上传文件";
            this.btnUploadFiles.UseVisualStyleBackColor = true;
            this.btnUploadFiles.Click += new System.EventHandler(this.btnUploadFiles_Click);
            // 
            // btnAddFile
            // 
            this.btnAddFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddFile.Location = new System.Drawing.Point(7, 28);
            this.btnAddFile.Name = "btnAddFile";
            this.btnAddFile.Size = new System.Drawing.Size(197, 23);
            this.btnAddFile.TabIndex = 0;
            this.btnAddFile.Text = "添加上传文件";
            this.btnAddFile.UseVisualStyleBackColor = true;
            this.btnAddFile.Click += new System.EventHandler(this.btnAddFile_Click);
            // 
            // fileDialog
            // 
            this.fileDialog.Filter = "所有文件|*.*|视频|*.mp4|图片|*.bmp;*.ico;*.gif;*.jpeg;*.jpg;*.png;*.tif;*.tiff|文档|*.pdf;*.xls;*.xlsx" +
    ";*.doc;*.docx;*.ppt;*.pptx";
            this.fileDialog.Multiselect = true;
            this.fileDialog.Title = "请选择要上传的文件";
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 12;
            this.listBox1.Location = new System.Drawing.Point(7, 101);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(197, 364);
            this.listBox1.TabIndex = 3;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.flieName,
            this.clSize,
            this.status,
            this.s3FileName,
            this.clTime});
            this.dataGridView1.Location = new System.Drawing.Point(12, 101);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(688, 363);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseClick);
            // 
            // flieName
            // 
            this.flieName.HeaderText = "上传文件名";
            this.flieName.Name = "flieName";
            this.flieName.ReadOnly = true;
            this.flieName.Width = 150;
            // 
            // clSize
            // 
            this.clSize.HeaderText = "文件大小";
            this.clSize.Name = "clSize";
            this.clSize.ReadOnly = true;
            this.clSize.Width = 76;
            // 
            // status
            // 
            this.status.HeaderText = "状态";
            this.status.Name = "status";
            this.status.ReadOnly = true;
            this.status.Width = 60;
            // 
            // s3FileName
            // 
            this.s3FileName.HeaderText = "上传成功后的结果URL";
            this.s3FileName.Name = "s3FileName";
            this.s3FileName.ReadOnly = true;
            this.s3FileName.Width = 285;
            // 
            // clTime
            // 
            this.clTime.HeaderText = "上传耗时";
            this.clTime.Name = "clTime";
            this.clTime.ReadOnly = true;
            this.clTime.Width = 80;
            // 
            // btnRemoveFile
            // 
            this.btnRemoveFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveFile.Location = new System.Drawing.Point(7, 57);
            this.btnRemoveFile.Name = "btnRemoveFile";
            this.btnRemoveFile.Size = new System.Drawing.Size(91, 23);
            this.btnRemoveFile.TabIndex = 1;
            this.btnRemoveFile.Text = "删除选中";
            this.btnRemoveFile.UseVisualStyleBackColor = true;
            this.btnRemoveFile.Click += new System.EventHandler(this.btnRemoveFile_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.Location = new System.Drawing.Point(109, 57);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(95, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRemoveSelected
            // 
            this.btnRemoveSelected.Location = new System.Drawing.Point(313, 57);
            this.btnRemoveSelected.Name = "btnRemoveSelected";
            this.btnRemoveSelected.Size = new System.Drawing.Size(91, 23);
            this.btnRemoveSelected.TabIndex = 5;
            this.btnRemoveSelected.Text = "删除选中";
            this.btnRemoveSelected.UseVisualStyleBackColor = true;
            this.btnRemoveSelected.Click += new System.EventHandler(this.btnRemoveSelected_Click);
            // 
            // btnReupload
            // 
            this.btnReupload.Location = new System.Drawing.Point(133, 57);
            this.btnReupload.Name = "btnReupload";
            this.btnReupload.Size = new System.Drawing.Size(163, 23);
            this.btnReupload.TabIndex = 4;
            this.btnReupload.Text = "将所有失败上传移入上传区";
            this.btnReupload.UseVisualStyleBackColor = true;
            this.btnReupload.Click += new System.EventHandler(this.btnReupload_Click);
            // 
            // g1
            // 
            this.g1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.g1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.g1.Controls.Add(this.listBox1);
            this.g1.Controls.Add(this.btnAddFile);
            this.g1.Controls.Add(this.btnRemoveFile);
            this.g1.Controls.Add(this.btnClear);
            this.g1.Location = new System.Drawing.Point(12, 12);
            this.g1.Name = "g1";
            this.g1.Size = new System.Drawing.Size(210, 471);
            this.g1.TabIndex = 22;
            this.g1.TabStop = false;
            this.g1.Text = "上传区";
            // 
            // g2
            // 
            this.g2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.g2.Controls.Add(this.ckLog);
            this.g2.Controls.Add(this.dataGridView1);
            this.g2.Controls.Add(this.lbTip);
            this.g2.Controls.Add(this.btnUploadFiles);
            this.g2.Controls.Add(this.tbTarget);
            this.g2.Controls.Add(this.btnExportCsv);
            this.g2.Controls.Add(this.lbTarge);
            this.g2.Controls.Add(this.btnReupload);
            this.g2.Controls.Add(this.btnRemoveSelected);
            this.g2.Controls.Add(this.pictureBox1);
            this.g2.Location = new System.Drawing.Point(229, 12);
            this.g2.Name = "g2";
            this.g2.Size = new System.Drawing.Size(714, 471);
            this.g2.TabIndex = 23;
            this.g2.TabStop = false;
            this.g2.Text = "上传结果（文件名上点右键可导出二维码）";
            // 
            // ckLog
            // 
            this.ckLog.AutoSize = true;
            this.ckLog.Location = new System.Drawing.Point(421, 61);
            this.ckLog.Name = "ckLog";
            this.ckLog.Size = new System.Drawing.Size(72, 16);
            this.ckLog.TabIndex = 1;
            this.ckLog.Text = "写入日志";
            this.ckLog.UseVisualStyleBackColor = true;
            this.ckLog.Visible = false;
            this.ckLog.CheckedChanged += new System.EventHandler(this.ckLog_CheckedChanged);
            // 
            // lbTip
            // 
            this.lbTip.AutoSize = true;
            this.lbTip.Location = new System.Drawing.Point(249, 80);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(0, 12);
            this.lbTip.TabIndex = 21;
            // 
            // tbTarget
            // 
            this.tbTarget.Location = new System.Drawing.Point(501, 28);
            this.tbTarget.Name = "tbTarget";
            this.tbTarget.Size = new System.Drawing.Size(199, 21);
            this.tbTarget.TabIndex = 0;
            this.tbTarget.Visible = false;
            // 
            // btnExportCsv
            // 
            this.btnExportCsv.Location = new System.Drawing.Point(12, 57);
            this.btnExportCsv.Name = "btnExportCsv";
            this.btnExportCsv.Size = new System.Drawing.Size(104, 23);
            this.btnExportCsv.TabIndex = 3;
            this.btnExportCsv.Text = "导出上传结果";
            this.btnExportCsv.UseVisualStyleBackColor = true;
            this.btnExportCsv.Click += new System.EventHandler(this.btnExportCsv_Click);
            // 
            // lbTarge
            // 
            this.lbTarge.AutoSize = true;
            this.lbTarge.Location = new System.Drawing.Point(419, 33);
            this.lbTarge.Name = "lbTarge";
            this.lbTarge.Size = new System.Drawing.Size(77, 12);
            this.lbTarge.TabIndex = 22;
            this.lbTarge.Text = "上传目标路径";
            this.lbTarge.Visible = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(496, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(204, 79);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 23;
            this.pictureBox1.TabStop = false;
            // 
            // sfd
            // 
            this.sfd.FileName = "fennovexFileUpload.csv";
            this.sfd.Filter = "csv文件|*.csv";
            this.sfd.Title = "请选择文件或输入文件名创建新文件";
            // 
            // sfdLog
            // 
            this.sfdLog.FileName = "uploadLog.csv";
            this.sfdLog.Filter = "csv文件|*.csv";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 486);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(954, 22);
            this.statusStrip1.TabIndex = 24;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(808, 17);
            this.toolStripStatusLabel2.Spring = true;
            this.toolStripStatusLabel2.Text = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(954, 508);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.g2);
            this.Controls.Add(this.g1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(970, 500);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "telnevik";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.Resize += new System.EventHandler(this.FrmMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.g1.ResumeLayout(false);
            this.g2.ResumeLayout(false);
            this.g2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnUploadFiles;
        private System.Windows.Forms.Button btnAddFile;
        private System.Windows.Forms.OpenFileDialog fileDialog;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnRemoveFile;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnRemoveSelected;
        private System.Windows.Forms.Button btnReupload;
        private System.Windows.Forms.GroupBox g1;
        private System.Windows.Forms.GroupBox g2;
        private System.Windows.Forms.Button btnExportCsv;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.TextBox tbTarget;
        private System.Windows.Forms.Label lbTarge;
        private System.Windows.Forms.Label lbTip;
        private System.Windows.Forms.CheckBox ckLog;
        private System.Windows.Forms.SaveFileDialog sfdLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn flieName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn s3FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clTime;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
