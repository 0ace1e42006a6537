using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace NetworkMoniteringnitWellatia7
{
    partial class CameraDetailsControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCameraMakerSettings = new System.Windows.Forms.Panel();
            this.cmbModelName = new System.Windows.Forms.ComboBox();
            this.cmbCameraMaker = new System.Windows.Forms.ComboBox();
            this.lblCameraType = new System.Windows.Forms.Label();
            this.lblCameraMaker = new System.Windows.Forms.Label();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlCameraStreamingSettings = new System.Windows.Forms.Panel();
            this.cmbRotation = new System.Windows.Forms.ComboBox();
            this.cmbUnitChannel = new System.Windows.Forms.ComboBox();
            this.cmbUnit = new System.Windows.Forms.ComboBox();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.cmbOverlay = new System.Windows.Forms.ComboBox();
            this.lblUnitChannel = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lblChannel = new System.Windows.Forms.Label();
            this.lblRotation = new System.Windows.Forms.Label();
            this.lblOverlay = new System.Windows.Forms.Label();
            this.cmbFramerate = new System.Windows.Forms.ComboBox();
            this.cmbResolution = new System.Windows.Forms.ComboBox();
            this.cmbDeliveryFormat = new System.Windows.Forms.ComboBox();
            this.lblFrameRate = new System.Windows.Forms.Label();
            this.lblDeliveryFormat = new System.Windows.Forms.Label();
            this.lblResolution = new System.Windows.Forms.Label();
            this.lblCameraStreamingSettings = new System.Windows.Forms.Label();
            this.pnlCameraNetworkSettings = new System.Windows.Forms.Panel();
            this.txtCameraHostAddress = new System.Windows.Forms.TextBox();
            this.txtMCPortNumber = new System.Windows.Forms.TextBox();
            this.MCIPInputControl = new IPInputControl();
            this.lblCameraNetworkSettings = new System.Windows.Forms.Label();
            this.txtCameraPortNumber = new System.Windows.Forms.TextBox();
            this.lblMulticastPortNumber = new System.Windows.Forms.Label();
            this.lblMulticastAddress = new System.Windows.Forms.Label();
            this.lblCameraPortNumber = new System.Windows.Forms.Label();
            this.lblCameraHostAddress = new System.Windows.Forms.Label();
            this.pnlCameraUserSettings = new System.Windows.Forms.Panel();
            this.lblCameraMac = new System.Windows.Forms.Label();
            this.txtCameraPassword = new System.Windows.Forms.TextBox();
            this.txtCameraUserName = new System.Windows.Forms.TextBox();
            this.lblCameraPassword = new System.Windows.Forms.Label();
            this.lblCameraUserName = new System.Windows.Forms.Label();
            this.txtCameraName = new System.Windows.Forms.TextBox();
            this.lblCameraName = new System.Windows.Forms.Label();
            this.lblCopyCameraPrefix = new System.Windows.Forms.Label();
            this.cmbCopyCameraCandidate = new System.Windows.Forms.ComboBox();
            this.lblCopyCameraPostfix = new System.Windows.Forms.Label();
            this.btnCopyCameraSetting = new System.Windows.Forms.Button();
            this.pnlCameraMakerSettings.SuspendLayout();
            this.pnlCameraStreamingSettings.SuspendLayout();
            this.pnlCameraNetworkSettings.SuspendLayout();
            this.pnlCameraUserSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCameraMakerSettings
            // 
            this.pnlCameraMakerSettings.BackColor = System.Drawing.Color.White;
            this.pnlCameraMakerSettings.Controls.Add(this.cmbModelName);
            this.pnlCameraMakerSettings.Controls.Add(this.cmbCameraMaker);
            this.pnlCameraMakerSettings.Controls.Add(this.lblCameraType);
            this.pnlCameraMakerSettings.Controls.Add(this.lblCameraMaker);
            this.pnlCameraMakerSettings.Location = new System.Drawing.Point(55, 4);
            this.pnlCameraMakerSettings.Name = "pnlCameraMakerSettings";
            this.pnlCameraMakerSettings.Size = new System.Drawing.Size(568, 66);
            this.pnlCameraMakerSettings.TabIndex = 1;
            // 
            // cmbModelName
            // 
            this.cmbModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelName.Enabled = false;
            this.cmbModelName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbModelName.FormattingEnabled = true;
            this.cmbModelName.Location = new System.Drawing.Point(169, 34);
            this.cmbModelName.Name = "cmbModelName";
            this.cmbModelName.Size = new System.Drawing.Size(157, 26);
            this.cmbModelName.TabIndex = 3;
            this.cmbModelName.SelectedIndexChanged += new System.EventHandler(this.cmbModelName_SelectedIndexChanged);
            // 
            // cmbCameraMaker
            // 
            this.cmbCameraMaker.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCameraMaker.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCameraMaker.FormattingEnabled = true;
            this.cmbCameraMaker.Items.AddRange(new object[] {
            "-",
            "Panasonic",
            "AXIS",
            "SONY(第5世代)",
            "SONY(第6世代)",
            "Canon",
            "JVCケンウッド",
            "ELMO"});
            this.cmbCameraMaker.Location = new System.Drawing.Point(169, 5);
            this.cmbCameraMaker.Name = "cmbCameraMaker";
            this.cmbCameraMaker.Size = new System.Drawing.Size(260, 26);
            this.cmbCameraMaker.TabIndex = 2;
            this.cmbCameraMaker.SelectedIndexChanged += new System.EventHandler(this.cmbCameraMaker_SelectedIndexChanged);
            // 
            // lblCameraType
            // 
            this.lblCameraType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraType.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCameraType.Location = new System.Drawing.Point(3, 36);
            this.lblCameraType.Name = "lblCameraType";
            this.lblCameraType.Size = new System.Drawing.Size(155, 20);
            this.lblCameraType.TabIndex = 99;
            this.lblCameraType.Text = "機種名";
            // 
            // lblCameraMaker
            // 
            this.lblCameraMaker.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraMaker.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCameraMaker.Location = new System.Drawing.Point(3, 7);
            this.lblCameraMaker.Name = "lblCameraMaker";
            this.lblCameraMaker.Size = new System.Drawing.Size(155, 20);
            this.lblCameraMaker.TabIndex = 99;
            this.lblCameraMaker.Text = "メーカー";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnConfirm.Location = new System.Drawing.Point(548, 437);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 28);
            this.btnConfirm.TabIndex = 19;
            this.btnConfirm.Text = "登録";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnBack
            // 
            this.btnBack.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnBack.Location = new System.Drawing.Point(467, 437);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 28);
            this.btnBack.TabIndex = 20;
            this.btnBack.Text = "戻る ";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlCameraStreamingSettings
            // 
            this.pnlCameraStreamingSettings.BackColor = System.Drawing.Color.White;
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbRotation);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbUnitChannel);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbUnit);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbChannel);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbOverlay);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblUnitChannel);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblUnit);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblChannel);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblRotation);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblOverlay);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbFramerate);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbResolution);
            this.pnlCameraStreamingSettings.Controls.Add(this.cmbDeliveryFormat);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblFrameRate);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblDeliveryFormat);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblResolution);
            this.pnlCameraStreamingSettings.Controls.Add(this.lblCameraStreamingSettings);
            this.pnlCameraStreamingSettings.Location = new System.Drawing.Point(55, 319);
            this.pnlCameraStreamingSettings.Name = "pnlCameraStreamingSettings";
            this.pnlCameraStreamingSettings.Size = new System.Drawing.Size(568, 112);
            this.pnlCameraStreamingSettings.TabIndex = 13;
            // 
            // cmbRotation
            // 
            this.cmbRotation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRotation.Enabled = false;
            this.cmbRotation.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbRotation.FormattingEnabled = true;
            this.cmbRotation.Items.AddRange(new object[] {
            "しない*",
            "する"});
            this.cmbRotation.Location = new System.Drawing.Point(425, 78);
            this.cmbRotation.Name = "cmbRotation";
            this.cmbRotation.Size = new System.Drawing.Size(121, 26);
            this.cmbRotation.TabIndex = 18;
            // 
            // cmbUnitChannel
            // 
            this.cmbUnitChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnitChannel.Enabled = false;
            this.cmbUnitChannel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUnitChannel.FormattingEnabled = true;
            this.cmbUnitChannel.Items.AddRange(new object[] {
            "しない",
            "する*"});
            this.cmbUnitChannel.Location = new System.Drawing.Point(425, 78);
            this.cmbUnitChannel.Name = "cmbUnitChannel";
            this.cmbUnitChannel.Size = new System.Drawing.Size(121, 26);
            this.cmbUnitChannel.TabIndex = 20;
            this.cmbUnitChannel.Visible = false;
            // 
            // cmbUnit
            // 
            this.cmbUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUnit.Enabled = false;
            this.cmbUnit.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbUnit.FormattingEnabled = true;
            this.cmbUnit.Items.AddRange(new object[] {
            "しない",
            "する*"});
            this.cmbUnit.Location = new System.Drawing.Point(169, 78);
            this.cmbUnit.Name = "cmbUnit";
            this.cmbUnit.Size = new System.Drawing.Size(177, 26);
            this.cmbUnit.TabIndex = 19;
            this.cmbUnit.Visible = false;
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.Enabled = false;
            this.cmbChannel.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Items.AddRange(new object[] {
            "しない",
            "する*"});
            this.cmbChannel.Location = new System.Drawing.Point(425, 22);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(121, 26);
            this.cmbChannel.TabIndex = 17;
            // 
            // cmbOverlay
            // 
            this.cmbOverlay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOverlay.Enabled = false;
            this.cmbOverlay.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbOverlay.FormattingEnabled = true;
            this.cmbOverlay.Items.AddRange(new object[] {
            "しない",
            "する*"});
            this.cmbOverlay.Location = new System.Drawing.Point(425, 50);
            this.cmbOverlay.Name = "cmbOverlay";
            this.cmbOverlay.Size = new System.Drawing.Size(121, 26);
            this.cmbOverlay.TabIndex = 17;
            // 
            // lblUnitChannel
            // 
            this.lblUnitChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblUnitChannel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnitChannel.Location = new System.Drawing.Point(355, 81);
            this.lblUnitChannel.Name = "lblUnitChannel";
            this.lblUnitChannel.Size = new System.Drawing.Size(64, 20);
            this.lblUnitChannel.TabIndex = 99;
            this.lblUnitChannel.Text = "カメラ";
            this.lblUnitChannel.Visible = false;
            // 
            // lblUnit
            // 
            this.lblUnit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblUnit.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblUnit.Location = new System.Drawing.Point(3, 81);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(155, 20);
            this.lblUnit.TabIndex = 99;
            this.lblUnit.Text = "ユニット";
            this.lblUnit.Visible = false;
            // 
            // lblChannel
            // 
            this.lblChannel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblChannel.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblChannel.Location = new System.Drawing.Point(355, 25);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(64, 20);
            this.lblChannel.TabIndex = 99;
            this.lblChannel.Text = "カメラ";
            // 
            // lblRotation
            // 
            this.lblRotation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblRotation.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRotation.Location = new System.Drawing.Point(355, 81);
            this.lblRotation.Name = "lblRotation";
            this.lblRotation.Size = new System.Drawing.Size(64, 20);
            this.lblRotation.TabIndex = 99;
            this.lblRotation.Text = "上下反転";
            // 
            // lblOverlay
            // 
            this.lblOverlay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblOverlay.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOverlay.Location = new System.Drawing.Point(355, 53);
            this.lblOverlay.Name = "lblOverlay";
            this.lblOverlay.Size = new System.Drawing.Size(64, 20);
            this.lblOverlay.TabIndex = 99;
            this.lblOverlay.Text = "日時表示";
            // 
            // cmbFramerate
            // 
            this.cmbFramerate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFramerate.Enabled = false;
            this.cmbFramerate.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbFramerate.FormattingEnabled = true;
            this.cmbFramerate.Items.AddRange(new object[] {
            "5",
            "10*",
            "15",
            "20",
            "25",
            "30"});
            this.cmbFramerate.Location = new System.Drawing.Point(169, 78);
            this.cmbFramerate.Name = "cmbFramerate";
            this.cmbFramerate.Size = new System.Drawing.Size(177, 26);
            this.cmbFramerate.TabIndex = 16;
            // 
            // cmbResolution
            // 
            this.cmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResolution.Enabled = false;
            this.cmbResolution.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbResolution.FormattingEnabled = true;
            this.cmbResolution.Items.AddRange(new object[] {
            "320 x 240",
            "640 x 480*",
            "1280 x 960",
            "640 x 368",
            "1280 x 720",
            "1920 x 1080"});
            this.cmbResolution.Location = new System.Drawing.Point(169, 50);
            this.cmbResolution.Name = "cmbResolution";
            this.cmbResolution.Size = new System.Drawing.Size(177, 26);
            this.cmbResolution.TabIndex = 15;
            // 
            // cmbDeliveryFormat
            // 
            this.cmbDeliveryFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeliveryFormat.Enabled = false;
            this.cmbDeliveryFormat.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbDeliveryFormat.FormattingEnabled = true;
            this.cmbDeliveryFormat.Items.AddRange(new object[] {
            "M-JPEG*",
            "H.264(インターネット)"});
            this.cmbDeliveryFormat.Location = new System.Drawing.Point(169, 22);
            this.cmbDeliveryFormat.Name = "cmbDeliveryFormat";
            this.cmbDeliveryFormat.Size = new System.Drawing.Size(177, 26);
            this.cmbDeliveryFormat.TabIndex = 14;
            this.cmbDeliveryFormat.SelectedIndexChanged += new System.EventHandler(this.cmbDeliveryFormat_SelectedIndexChanged);
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblFrameRate.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFrameRate.Location = new System.Drawing.Point(3, 81);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(155, 20);
            this.lblFrameRate.TabIndex = 99;
            this.lblFrameRate.Text = "フレームレート";
            // 
            // lblDeliveryFormat
            // 
            this.lblDeliveryFormat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblDeliveryFormat.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblDeliveryFormat.Location = new System.Drawing.Point(3, 25);
            this.lblDeliveryFormat.Name = "lblDeliveryFormat";
            this.lblDeliveryFormat.Size = new System.Drawing.Size(155, 20);
            this.lblDeliveryFormat.TabIndex = 99;
            this.lblDeliveryFormat.Text = "配信フォーマット";
            // 
            // lblResolution
            // 
            this.lblResolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblResolution.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblResolution.Location = new System.Drawing.Point(3, 53);
            this.lblResolution.Name = "lblResolution";
            this.lblResolution.Size = new System.Drawing.Size(155, 20);
            this.lblResolution.TabIndex = 99;
            this.lblResolution.Text = "画像サイズ";
            // 
            // lblCameraStreamingSettings
            // 
            this.lblCameraStreamingSettings.BackColor = System.Drawing.Color.White;
            this.lblCameraStreamingSettings.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraStreamingSettings.Location = new System.Drawing.Point(2, 2);
            this.lblCameraStreamingSettings.Name = "lblCameraStreamingSettings";
            this.lblCameraStreamingSettings.Size = new System.Drawing.Size(131, 19);
            this.lblCameraStreamingSettings.TabIndex = 99;
            this.lblCameraStreamingSettings.Text = "映像配信";
            // 
            // pnlCameraNetworkSettings
            // 
            this.pnlCameraNetworkSettings.BackColor = System.Drawing.Color.White;
            this.pnlCameraNetworkSettings.Controls.Add(this.txtCameraHostAddress);
            this.pnlCameraNetworkSettings.Controls.Add(this.txtMCPortNumber);
            this.pnlCameraNetworkSettings.Controls.Add(this.MCIPInputControl);
            this.pnlCameraNetworkSettings.Controls.Add(this.lblCameraNetworkSettings);
            this.pnlCameraNetworkSettings.Controls.Add(this.txtCameraPortNumber);
            this.pnlCameraNetworkSettings.Controls.Add(this.lblMulticastPortNumber);
            this.pnlCameraNetworkSettings.Controls.Add(this.lblMulticastAddress);
            this.pnlCameraNetworkSettings.Controls.Add(this.lblCameraPortNumber);
            this.pnlCameraNetworkSettings.Controls.Add(this.lblCameraHostAddress);
            this.pnlCameraNetworkSettings.Location = new System.Drawing.Point(55, 170);
            this.pnlCameraNetworkSettings.Name = "pnlCameraNetworkSettings";
            this.pnlCameraNetworkSettings.Size = new System.Drawing.Size(568, 146);
            this.pnlCameraNetworkSettings.TabIndex = 8;
            // 
            // txtCameraHostAddress
            // 
            this.txtCameraHostAddress.Enabled = false;
            this.txtCameraHostAddress.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCameraHostAddress.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCameraHostAddress.Location = new System.Drawing.Point(164, 20);
            this.txtCameraHostAddress.MaxLength = 253;
            this.txtCameraHostAddress.Name = "txtCameraHostAddress";
            this.txtCameraHostAddress.Size = new System.Drawing.Size(392, 25);
            this.txtCameraHostAddress.TabIndex = 9;
            this.txtCameraHostAddress.TextChanged += new EventHandler(txtCameraHostAddress_TextChanged);
            this.txtCameraHostAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCameraHostAddress_KeyDown);
            this.txtCameraHostAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraHostAddress_KeyPress);
            // 
            // txtMCPortNumber
            // 
            this.txtMCPortNumber.Enabled = false;
            this.txtMCPortNumber.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtMCPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtMCPortNumber.Location = new System.Drawing.Point(164, 114);
            this.txtMCPortNumber.MaxLength = 5;
            this.txtMCPortNumber.Name = "txtMCPortNumber";
            this.txtMCPortNumber.Size = new System.Drawing.Size(73, 27);
            this.txtMCPortNumber.TabIndex = 12;
            this.txtMCPortNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMCPortNumber.TextChanged += new EventHandler(txtMCPortNumber_TextChanged);
            this.txtMCPortNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMCPortNumber_KeyPress);
            // 
            // MCIPInputControl
            // 
            this.MCIPInputControl.Enabled = false;
            this.MCIPInputControl.Location = new System.Drawing.Point(164, 84);
            this.MCIPInputControl.Margin = new System.Windows.Forms.Padding(4);
            this.MCIPInputControl.Name = "MCIPInputControl";
            this.MCIPInputControl.Size = new System.Drawing.Size(338, 25);
            this.MCIPInputControl.TabIndex = 11;
            // 
            // lblCameraNetworkSettings
            // 
            this.lblCameraNetworkSettings.BackColor = System.Drawing.Color.White;
            this.lblCameraNetworkSettings.Font = new System.Drawing.Font("メイリオ", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraNetworkSettings.Location = new System.Drawing.Point(2, 2);
            this.lblCameraNetworkSettings.Name = "lblCameraNetworkSettings";
            this.lblCameraNetworkSettings.Size = new System.Drawing.Size(131, 19);
            this.lblCameraNetworkSettings.TabIndex = 99;
            this.lblCameraNetworkSettings.Text = "ネットワーク";
            // 
            // txtCameraPortNumber
            // 
            this.txtCameraPortNumber.Enabled = false;
            this.txtCameraPortNumber.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCameraPortNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCameraPortNumber.Location = new System.Drawing.Point(164, 51);
            this.txtCameraPortNumber.MaxLength = 5;
            this.txtCameraPortNumber.Name = "txtCameraPortNumber";
            this.txtCameraPortNumber.Size = new System.Drawing.Size(73, 25);
            this.txtCameraPortNumber.TabIndex = 10;
            this.txtCameraPortNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCameraPortNumber.TextChanged += new EventHandler(txtCameraPortNumber_TextChanged);
            this.txtCameraPortNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraPortNumber_KeyPress);
            // 
            // lblMulticastPortNumber
            // 
            this.lblMulticastPortNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblMulticastPortNumber.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMulticastPortNumber.Location = new System.Drawing.Point(3, 117);
            this.lblMulticastPortNumber.Name = "lblMulticastPortNumber";
            this.lblMulticastPortNumber.Size = new System.Drawing.Size(155, 20);
            this.lblMulticastPortNumber.TabIndex = 99;
            this.lblMulticastPortNumber.Text = "マルチキャストポート";
            // 
            // lblMulticastAddress
            // 
            this.lblMulticastAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblMulticastAddress.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMulticastAddress.Location = new System.Drawing.Point(3, 86);
            this.lblMulticastAddress.Name = "lblMulticastAddress";
            this.lblMulticastAddress.Size = new System.Drawing.Size(155, 20);
            this.lblMulticastAddress.TabIndex = 99;
            this.lblMulticastAddress.Text = "マルチキャストアドレス";
            // 
            // lblCameraPortNumber
            // 
            this.lblCameraPortNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraPortNumber.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraPortNumber.Location = new System.Drawing.Point(3, 54);
            this.lblCameraPortNumber.Name = "lblCameraPortNumber";
            this.lblCameraPortNumber.Size = new System.Drawing.Size(155, 20);
            this.lblCameraPortNumber.TabIndex = 99;
            this.lblCameraPortNumber.Text = "ポート番号";
            // 
            // lblCameraHostAddress
            // 
            this.lblCameraHostAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraHostAddress.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraHostAddress.Location = new System.Drawing.Point(3, 22);
            this.lblCameraHostAddress.Name = "lblCameraHostAddress";
            this.lblCameraHostAddress.Size = new System.Drawing.Size(155, 20);
            this.lblCameraHostAddress.TabIndex = 99;
            this.lblCameraHostAddress.Text = "アドレス";
            // 
            // pnlCameraUserSettings
            // 
            this.pnlCameraUserSettings.BackColor = System.Drawing.Color.White;
            this.pnlCameraUserSettings.Controls.Add(this.lblCameraMac);
            this.pnlCameraUserSettings.Controls.Add(this.txtCameraPassword);
            this.pnlCameraUserSettings.Controls.Add(this.txtCameraUserName);
            this.pnlCameraUserSettings.Controls.Add(this.lblCameraPassword);
            this.pnlCameraUserSettings.Controls.Add(this.lblCameraUserName);
            this.pnlCameraUserSettings.Controls.Add(this.txtCameraName);
            this.pnlCameraUserSettings.Controls.Add(this.lblCameraName);
            this.pnlCameraUserSettings.Location = new System.Drawing.Point(55, 72);
            this.pnlCameraUserSettings.Name = "pnlCameraUserSettings";
            this.pnlCameraUserSettings.Size = new System.Drawing.Size(568, 96);
            this.pnlCameraUserSettings.TabIndex = 4;
            // 
            // lblCameraMac
            // 
            this.lblCameraMac.AutoSize = true;
            this.lblCameraMac.Location = new System.Drawing.Point(4, 82);
            this.lblCameraMac.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblCameraMac.Name = "lblCameraMac";
            this.lblCameraMac.Size = new System.Drawing.Size(0, 12);
            this.lblCameraMac.TabIndex = 6;
            this.lblCameraMac.Visible = false;
            // 
            // txtCameraPassword
            // 
            this.txtCameraPassword.Enabled = false;
            this.txtCameraPassword.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCameraPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCameraPassword.Location = new System.Drawing.Point(164, 65);
            this.txtCameraPassword.MaxLength = 15;
            this.txtCameraPassword.Name = "txtCameraPassword";
            this.txtCameraPassword.Size = new System.Drawing.Size(392, 25);
            this.txtCameraPassword.TabIndex = 7;
            this.txtCameraPassword.TextChanged += new EventHandler(txtCameraPassword_TextChanged);
            this.txtCameraPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCameraPassword_KeyDown);
            this.txtCameraPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraPassword_KeyPress);
            // 
            // txtCameraUserName
            // 
            this.txtCameraUserName.Enabled = false;
            this.txtCameraUserName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCameraUserName.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCameraUserName.Location = new System.Drawing.Point(164, 36);
            this.txtCameraUserName.MaxLength = 15;
            this.txtCameraUserName.Name = "txtCameraUserName";
            this.txtCameraUserName.Size = new System.Drawing.Size(392, 25);
            this.txtCameraUserName.TabIndex = 6;
            this.txtCameraUserName.TextChanged += new EventHandler(txtCameraUserName_TextChanged);
            this.txtCameraUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCameraUserName_KeyDown);
            this.txtCameraUserName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCameraUserName_KeyPress);
            // 
            // lblCameraPassword
            // 
            this.lblCameraPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraPassword.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraPassword.Location = new System.Drawing.Point(3, 67);
            this.lblCameraPassword.Name = "lblCameraPassword";
            this.lblCameraPassword.Size = new System.Drawing.Size(155, 20);
            this.lblCameraPassword.TabIndex = 99;
            this.lblCameraPassword.Text = "パスワード";
            // 
            // lblCameraUserName
            // 
            this.lblCameraUserName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraUserName.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraUserName.Location = new System.Drawing.Point(3, 38);
            this.lblCameraUserName.Name = "lblCameraUserName";
            this.lblCameraUserName.Size = new System.Drawing.Size(155, 20);
            this.lblCameraUserName.TabIndex = 99;
            this.lblCameraUserName.Text = "ユーザー名";
            // 
            // txtCameraName
            // 
            this.txtCameraName.Enabled = false;
            this.txtCameraName.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtCameraName.Location = new System.Drawing.Point(164, 5);
            this.txtCameraName.MaxLength = 15;
            this.txtCameraName.Name = "txtCameraName";
            this.txtCameraName.Size = new System.Drawing.Size(392, 25);
            this.txtCameraName.TabIndex = 5;
            // 
            // lblCameraName
            // 
            this.lblCameraName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCameraName.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCameraName.Location = new System.Drawing.Point(3, 7);
            this.lblCameraName.Name = "lblCameraName";
            this.lblCameraName.Size = new System.Drawing.Size(155, 20);
            this.lblCameraName.TabIndex = 99;
            this.lblCameraName.Text = "カメラ名";
            // 
            // lblCopyCameraPrefix
            // 
            this.lblCopyCameraPrefix.AutoSize = true;
            this.lblCopyCameraPrefix.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopyCameraPrefix.Location = new System.Drawing.Point(59, 441);
            this.lblCopyCameraPrefix.Name = "lblCopyCameraPrefix";
            this.lblCopyCameraPrefix.Size = new System.Drawing.Size(48, 20);
            this.lblCopyCameraPrefix.TabIndex = 99;
            this.lblCopyCameraPrefix.Text = "カメラ";
            // 
            // cmbCopyCameraCandidate
            // 
            this.cmbCopyCameraCandidate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopyCameraCandidate.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCopyCameraCandidate.FormattingEnabled = true;
            this.cmbCopyCameraCandidate.Location = new System.Drawing.Point(110, 435);
            this.cmbCopyCameraCandidate.Name = "cmbCopyCameraCandidate";
            this.cmbCopyCameraCandidate.Size = new System.Drawing.Size(76, 28);
            this.cmbCopyCameraCandidate.TabIndex = 21;
            // 
            // lblCopyCameraPostfix
            // 
            this.lblCopyCameraPostfix.AutoSize = true;
            this.lblCopyCameraPostfix.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopyCameraPostfix.Location = new System.Drawing.Point(190, 441);
            this.lblCopyCameraPostfix.Name = "lblCopyCameraPostfix";
            this.lblCopyCameraPostfix.Size = new System.Drawing.Size(100, 20);
            this.lblCopyCameraPostfix.TabIndex = 99;
            this.lblCopyCameraPostfix.Text = "の設定をコピー";
            // 
            // btnCopyCameraSetting
            // 
            this.btnCopyCameraSetting.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.btnCopyCameraSetting.Location = new System.Drawing.Point(290, 437);
            this.btnCopyCameraSetting.Name = "btnCopyCameraSetting";
            this.btnCopyCameraSetting.Size = new System.Drawing.Size(75, 28);
            this.btnCopyCameraSetting.TabIndex = 22;
            this.btnCopyCameraSetting.Text = "実行";
            this.btnCopyCameraSetting.UseVisualStyleBackColor = true;
            this.btnCopyCameraSetting.Click += new System.EventHandler(this.btnCopyCameraSetting_Click);
            // 
            // CameraDetailsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.btnCopyCameraSetting);
            this.Controls.Add(this.cmbCopyCameraCandidate);
            this.Controls.Add(this.lblCopyCameraPostfix);
            this.Controls.Add(this.lblCopyCameraPrefix);
            this.Controls.Add(this.pnlCameraMakerSettings);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.pnlCameraStreamingSettings);
            this.Controls.Add(this.pnlCameraNetworkSettings);
            this.Controls.Add(this.pnlCameraUserSettings);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CameraDetailsControl";
            this.Size = new System.Drawing.Size(678, 509);
            this.Load += new System.EventHandler(this.CameraDetailsControl_Load);
            this.pnlCameraMakerSettings.ResumeLayout(false);
            this.pnlCameraStreamingSettings.ResumeLayout(false);
            this.pnlCameraNetworkSettings.ResumeLayout(false);
            this.pnlCameraNetworkSettings.PerformLayout();
            this.pnlCameraUserSettings.ResumeLayout(false);
            this.pnlCameraUserSettings.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel pnlCameraUserSettings;
        private Label lblCameraMac;
        private TextBox txtCameraPassword;
        private TextBox txtCameraUserName;
        private Label lblCameraPassword;
        private Label lblCameraUserName;
        private TextBox txtCameraName;
        private Label lblCameraName;
        private Panel pnlCameraNetworkSettings;
        private Panel pnlCameraStreamingSettings;
        private TextBox txtCameraPortNumber;
        private Label lblMulticastAddress;
        private Label lblCameraPortNumber;
        private Label lblCameraHostAddress;
        private Label lblCameraNetworkSettings;
        private ComboBox cmbOverlay;
        private Label lblRotation;
        private Label lblOverlay;
        private ComboBox cmbFramerate;
        private ComboBox cmbResolution;
        private ComboBox cmbDeliveryFormat;
        private Label lblFrameRate;
        private Label lblDeliveryFormat;
        private Label lblResolution;
        private Label lblCameraStreamingSettings;
        private Button btnBack;
        private Button btnConfirm;
        private TextBox txtMCPortNumber;
        private IPInputControl MCIPInputControl;
        private TextBox txtCameraHostAddress;
        private Label lblMulticastPortNumber;
        private ComboBox cmbUnitChannel;
        private ComboBox cmbUnit;
        private Label lblUnitChannel;
        private Label lblUnit;
        private ComboBox cmbChannel;
        private Label lblChannel;
        private Panel pnlCameraMakerSettings;
        private Label lblCameraType;
        private Label lblCameraMaker;
        private ComboBox cmbModelName;
        private ComboBox cmbCameraMaker;
        private Label lblCopyCameraPrefix;
        private ComboBox cmbCopyCameraCandidate;
        private Label lblCopyCameraPostfix;
        private Button btnCopyCameraSetting;
        private ComboBox cmbRotation;
    }
}
