namespace NetworkMoniteringnitWellatia7 {
    partial class Form_SettingDownload {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.txtWebAccessPasswd = new System.Windows.Forms.TextBox();
            this.txtWebUserName = new System.Windows.Forms.TextBox();
            this.txtWellatiaHttpPort = new System.Windows.Forms.TextBox();
            this.lblWebAccessPasswd = new System.Windows.Forms.Label();
            this.lblWebUserName = new System.Windows.Forms.Label();
            this.lblWellatiaHttpPort = new System.Windows.Forms.Label();
            this.lblWellatiaIpAddress = new System.Windows.Forms.Label();
            this.btnSettingDownload = new System.Windows.Forms.Button();
            this.wellatiaSettingSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.pnlDownloadWait = new System.Windows.Forms.Panel();
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.lblDownloadPleaseWait = new System.Windows.Forms.Label();
            this.wellatiaIpInputControl = new NetworkMoniteringnitWellatia7.IPInputControl();
            this.pnlDownloadWait.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtWebAccessPasswd
            // 
            this.txtWebAccessPasswd.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.txtWebAccessPasswd.Location = new System.Drawing.Point(170, 109);
            this.txtWebAccessPasswd.MaxLength = 32;
            this.txtWebAccessPasswd.Name = "txtWebAccessPasswd";
            this.txtWebAccessPasswd.PasswordChar = '*';
            this.txtWebAccessPasswd.Size = new System.Drawing.Size(335, 27);
            this.txtWebAccessPasswd.TabIndex = 103;
            // 
            // txtWebUserName
            // 
            this.txtWebUserName.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.txtWebUserName.Location = new System.Drawing.Point(170, 77);
            this.txtWebUserName.MaxLength = 32;
            this.txtWebUserName.Name = "txtWebUserName";
            this.txtWebUserName.Size = new System.Drawing.Size(335, 27);
            this.txtWebUserName.TabIndex = 102;
            this.txtWebUserName.Text = "01234567890123456789012345678901";
            // 
            // txtWellatiaHttpPort
            // 
            this.txtWellatiaHttpPort.Font = new System.Drawing.Font("メイリオ", 9.75F);
            this.txtWellatiaHttpPort.Location = new System.Drawing.Point(170, 45);
            this.txtWellatiaHttpPort.MaxLength = 5;
            this.txtWellatiaHttpPort.Name = "txtWellatiaHttpPort";
            this.txtWellatiaHttpPort.Size = new System.Drawing.Size(73, 27);
            this.txtWellatiaHttpPort.TabIndex = 101;
            this.txtWellatiaHttpPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtWellatiaHttpPort.TextChanged += new System.EventHandler(this.txtWellatiaHttpPort_TextChanged);
            this.txtWellatiaHttpPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtWellatiaHttpPort_KeyDown);
            this.txtWellatiaHttpPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtWellatiaHttpPort_KeyPress);
            // 
            // lblWebAccessPasswd
            // 
            this.lblWebAccessPasswd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblWebAccessPasswd.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblWebAccessPasswd.Location = new System.Drawing.Point(12, 112);
            this.lblWebAccessPasswd.Name = "lblWebAccessPasswd";
            this.lblWebAccessPasswd.Size = new System.Drawing.Size(150, 20);
            this.lblWebAccessPasswd.TabIndex = 104;
            this.lblWebAccessPasswd.Text = "パスワード";
            // 
            // lblWebUserName
            // 
            this.lblWebUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblWebUserName.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblWebUserName.Location = new System.Drawing.Point(12, 80);
            this.lblWebUserName.Name = "lblWebUserName";
            this.lblWebUserName.Size = new System.Drawing.Size(150, 20);
            this.lblWebUserName.TabIndex = 105;
            this.lblWebUserName.Text = "ユーザー名";
            // 
            // lblWellatiaHttpPort
            // 
            this.lblWellatiaHttpPort.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblWellatiaHttpPort.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblWellatiaHttpPort.Location = new System.Drawing.Point(12, 48);
            this.lblWellatiaHttpPort.Name = "lblWellatiaHttpPort";
            this.lblWellatiaHttpPort.Size = new System.Drawing.Size(150, 20);
            this.lblWellatiaHttpPort.TabIndex = 106;
            this.lblWellatiaHttpPort.Text = "HTTPポート";
            // 
            // lblWellatiaIpAddress
            // 
            this.lblWellatiaIpAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblWellatiaIpAddress.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblWellatiaIpAddress.Location = new System.Drawing.Point(12, 16);
            this.lblWellatiaIpAddress.Name = "lblWellatiaIpAddress";
            this.lblWellatiaIpAddress.Size = new System.Drawing.Size(150, 20);
            this.lblWellatiaIpAddress.TabIndex = 107;
            this.lblWellatiaIpAddress.Text = "IPアドレス";
            // 
            // btnSettingDownload
            // 
            this.btnSettingDownload.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnSettingDownload.Location = new System.Drawing.Point(214, 147);
            this.btnSettingDownload.Name = "btnSettingDownload";
            this.btnSettingDownload.Size = new System.Drawing.Size(99, 23);
            this.btnSettingDownload.TabIndex = 108;
            this.btnSettingDownload.Text = "ダウンロード";
            this.btnSettingDownload.UseVisualStyleBackColor = true;
            this.btnSettingDownload.Click += new System.EventHandler(this.btnSettingDownload_Click);
            // 
            // wellatiaSettingSaveFileDialog
            // 
            this.wellatiaSettingSaveFileDialog.DefaultExt = "zip";
            this.wellatiaSettingSaveFileDialog.FileName = "wellatia_7.zip";
            this.wellatiaSettingSaveFileDialog.Filter = "zipファイル|*.zip;*.ZIP|すべてのファイル|*.*";
            this.wellatiaSettingSaveFileDialog.RestoreDirectory = true;
            // 
            // pnlDownloadWait
            // 
            this.pnlDownloadWait.Controls.Add(this.downloadProgressBar);
            this.pnlDownloadWait.Controls.Add(this.lblDownloadPleaseWait);
            this.pnlDownloadWait.Location = new System.Drawing.Point(176, 47);
            this.pnlDownloadWait.Name = "pnlDownloadWait";
            this.pnlDownloadWait.Size = new System.Drawing.Size(175, 69);
            this.pnlDownloadWait.TabIndex = 110;
            this.pnlDownloadWait.Visible = false;
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Location = new System.Drawing.Point(11, 35);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(152, 23);
            this.downloadProgressBar.TabIndex = 111;
            // 
            // lblDownloadPleaseWait
            // 
            this.lblDownloadPleaseWait.AutoSize = true;
            this.lblDownloadPleaseWait.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDownloadPleaseWait.Location = new System.Drawing.Point(17, 10);
            this.lblDownloadPleaseWait.Name = "lblDownloadPleaseWait";
            this.lblDownloadPleaseWait.Size = new System.Drawing.Size(140, 18);
            this.lblDownloadPleaseWait.TabIndex = 110;
            this.lblDownloadPleaseWait.Text = "しばらくお待ちください";
            // 
            // wellatiaIpInputControl
            // 
            this.wellatiaIpInputControl.Location = new System.Drawing.Point(170, 11);
            this.wellatiaIpInputControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wellatiaIpInputControl.Name = "wellatiaIpInputControl";
            this.wellatiaIpInputControl.Size = new System.Drawing.Size(347, 30);
            this.wellatiaIpInputControl.TabIndex = 100;
            // 
            // Form_SettingDownload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 185);
            this.Controls.Add(this.pnlDownloadWait);
            this.Controls.Add(this.btnSettingDownload);
            this.Controls.Add(this.txtWebAccessPasswd);
            this.Controls.Add(this.txtWebUserName);
            this.Controls.Add(this.txtWellatiaHttpPort);
            this.Controls.Add(this.wellatiaIpInputControl);
            this.Controls.Add(this.lblWebAccessPasswd);
            this.Controls.Add(this.lblWebUserName);
            this.Controls.Add(this.lblWellatiaHttpPort);
            this.Controls.Add(this.lblWellatiaIpAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SettingDownload";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "設定ファイルダウンロード";
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Form_SettingDownload_KeyPress);
            this.pnlDownloadWait.ResumeLayout(false);
            this.pnlDownloadWait.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox txtWebAccessPasswd;
        private System.Windows.Forms.TextBox txtWebUserName;
        private System.Windows.Forms.TextBox txtWellatiaHttpPort;
        private NetworkMoniteringnitWellatia7.IPInputControl wellatiaIpInputControl;
        private System.Windows.Forms.Label lblWebAccessPasswd;
        private System.Windows.Forms.Label lblWebUserName;
        private System.Windows.Forms.Label lblWellatiaHttpPort;
        private System.Windows.Forms.Label lblWellatiaIpAddress;
        private System.Windows.Forms.Button btnSettingDownload;
        private System.Windows.Forms.SaveFileDialog wellatiaSettingSaveFileDialog;
        private System.Windows.Forms.Panel pnlDownloadWait;
        private System.Windows.Forms.Label lblDownloadPleaseWait;
        private System.Windows.Forms.ProgressBar downloadProgressBar;

        #endregion
    }
}
