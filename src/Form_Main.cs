using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Codeplex.Data;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// メイン画面です。左のメニューから画面を切り替え、設定ファイル（zip）の取込・保存と
    /// 本体との通信（バージョン確認）を受け持ちます。
    /// </summary>
    public partial class Form_Main : Form
    {
        /// <summary>定義データ（メッセージ、カメラ、表示設定の項目）</summary>
        public dsSettings dsAileConfig = new dsSettings();

        /// <summary>画面一覧。位置は各画面のインデックス設定の値です。</summary>
        public List<BaseControl> listControl = null;

        private int viewingControlIndex = -1;

        // 保存先の設定ファイル（zip）
        private string settingFilePath = "";

        // 取り込んだ設定ファイルのモデルフォルダ名
        private string modelDirectory = "";

        public Form_Main()
        {
            InitializeComponent();
            readAppDataFiles();

            BaseControl[] controls = new BaseControl[3];
            controls[Properties.Settings.Default.CameraConfigControlIndex] = new CameraSettingControl();
            controls[Properties.Settings.Default.CameraDetailControlIndex] = new CameraDetailsControl();
            controls[Properties.Settings.Default.ViewSettingControlIndex] = new ViewSettingControl();
            listControl = new List<BaseControl>(controls);
            foreach (BaseControl control in listControl)
            {
                control.m_main = this;
                control.Visible = false;
                pnlMainControl.Controls.Add(control);
            }
        }

        #region 画面切替
        public void changeMainControl(int index)
        {
            for (int i = 0; i < listControl.Count; i++)
            {
                listControl[i].Visible = (i == index);
            }
            viewingControlIndex = index;
        }

        public BaseControl getViewingMainControl()
        {
            return viewingControlIndex == -1 ? null : listControl[viewingControlIndex];
        }

        public void changeProgressText(string text)
        {
            lblProgress.Text = text;
        }

        // 表示中の画面の編集破棄を確認してから、指定の画面へ移ります。
        private void moveToControl(int index, string progressText)
        {
            BaseControl viewing = getViewingMainControl();
            if (viewing != null)
            {
                if (!viewing.alterCancelConfirm(viewing))
                {
                    return;
                }
                viewing.MoveOutThisView();
            }
            changeMainControl(index);
            changeProgressText(progressText);
            getViewingMainControl().MoveInThisView();
        }

        private void btnCameraSetting_Click(object sender, EventArgs e)
        {
            moveToControl(Properties.Settings.Default.CameraConfigControlIndex, Properties.Resources.CAMERASETTING);
        }

        private void btnViewSetting_Click(object sender, EventArgs e)
        {
            moveToControl(Properties.Settings.Default.ViewSettingControlIndex, Properties.Resources.VIEWSETTING);
        }

        private void btnSettingDownload_Click(object sender, EventArgs e)
        {
            using (Form_SettingDownload form = new Form_SettingDownload(this))
            {
                form.ShowDialog(this);
            }
        }

        private void btnSettingUpload_Click(object sender, EventArgs e)
        {
            using (Form_SettingUpload form = new Form_SettingUpload(this, settingFilePath))
            {
                form.ShowDialog(this);
            }
        }
        #endregion

        #region 設定ファイル
        /// <summary>
        /// 設定ファイル（zip）を作業フォルダに展開し、モデルフォルダの config 内のファイルを
        /// コンフィグフォルダへ取り込みます。取込後はカメラ設定画面を表示します。
        /// </summary>
        public void importSettingFile(string fileName)
        {
            string workDirectory = getAppDataDirectory(Properties.Settings.Default.WellatiaConfigWorkingDirectory);
            string configDirectory = getAppDataDirectory(Properties.Settings.Default.WellatiaConfigDirectory);
            if (Directory.Exists(workDirectory))
            {
                Directory.Delete(workDirectory, true);
            }
            Directory.CreateDirectory(workDirectory);
            ZipFile.ExtractToDirectory(fileName, workDirectory);

            modelDirectory = Properties.Settings.Default.WellatiaModelList.Cast<string>()
                .FirstOrDefault(model => Directory.Exists(Path.Combine(workDirectory, model))) ?? "";
            foreach (string file in Directory.GetFiles(configDirectory))
            {
                File.Delete(file);
            }
            foreach (string file in Directory.GetFiles(Path.Combine(workDirectory, modelDirectory, "config")))
            {
                File.Copy(file, Path.Combine(configDirectory, Path.GetFileName(file)), true);
            }

            btnCameraSetting.Enabled = true;
            btnViewSetting.Enabled = true;
            changeMainControl(Properties.Settings.Default.CameraConfigControlIndex);
            changeProgressText(Properties.Resources.CAMERASETTING);
            getViewingMainControl().MoveInThisView();
        }

        public void setSettingFilePath(string fileName)
        {
            settingFilePath = fileName;
        }

        /// <summary>
        /// 保存先を選ばせます。他のプロセスが開いているファイルはエラーを表示して選び直させます。
        /// </summary>
        public DialogResult saveAs()
        {
            while (true)
            {
                if (!settingFilePath.Equals(""))
                {
                    saveSettingFileDialog.InitialDirectory = Path.GetDirectoryName(Path.GetFullPath(settingFilePath));
                    saveSettingFileDialog.FileName = Path.GetFileName(settingFilePath);
                }
                DialogResult result = saveSettingFileDialog.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return result;
                }
                string selectFile = saveSettingFileDialog.FileName;
                if (File.Exists(selectFile) && isFileLocked(selectFile))
                {
                    Form_Error form = new Form_Error(dsAileConfig.getMessageTitle("AS001ERR006"), dsAileConfig.getMessage("AS001E006"));
                    form.ShowDialog();
                    form.Dispose();
                    continue;
                }
                settingFilePath = selectFile;
                return result;
            }
        }

        /// <summary>
        /// コンフィグフォルダのファイルをモデルフォルダへ戻し、保存先に zip を作成します。
        /// </summary>
        public void saveAsZip()
        {
            string workDirectory = getAppDataDirectory(Properties.Settings.Default.WellatiaConfigWorkingDirectory);
            string modelConfigDirectory = Path.Combine(workDirectory, modelDirectory, "config");
            foreach (string file in Directory.GetFiles(getAppDataDirectory(Properties.Settings.Default.WellatiaConfigDirectory)))
            {
                File.Copy(file, Path.Combine(modelConfigDirectory, Path.GetFileName(file)), true);
            }
            if (File.Exists(settingFilePath))
            {
                File.Delete(settingFilePath);
            }
            ZipFile.CreateFromDirectory(workDirectory, settingFilePath);
        }

        public bool isFileLocked(string fileName)
        {
            try
            {
                using (new FileStream(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }

        public string getAileConfigFileName(string fileName)
        {
            return Path.Combine(getAppDataDirectory(Properties.Settings.Default.WellatiaConfigDirectory), fileName);
        }
        #endregion

        #region コンフィグ
        /// <summary>
        /// 登録カメラを読み込みます。ModelNameDummy はファイルの値ではなく設定値です。
        /// </summary>
        public void readCameraConfig(ref List<CameraInfo> cameraInfoList)
        {
            cameraInfoList = readAileConfig(new List<CameraInfo>()).Select(camera => new CameraInfo(camera)).ToList();
        }

        /// <summary>
        /// IDのあるカメラを書き込みます。表示欄は、カメラが削除された欄を空にし、
        /// それ以外は MAC アドレスの一致するカメラの現在の ID にします。
        /// </summary>
        public void writeCameraConfigWithViewConfig(List<CameraInfo> cameraInfoList, int index)
        {
            List<CameraInfo> cameras = cameraInfoList.Where(camera => !camera.ID.Equals("")).ToList();
            List<object> parts = new List<object>() { cameras };
            ViewerConfig viewerConfig = readAileConfig(new ViewerConfig());
            if (viewerConfig.viewerCameraInfo != null)
            {
                for (int i = 0; i < viewerConfig.viewerCameraInfo.Count; i++)
                {
                    string mac = viewerConfig.viewerCameraInfo[i].cameraMac;
                    int cameraIndex = cameras.FindIndex(camera => !string.IsNullOrEmpty(mac) && camera.Mac.Equals(mac));
                    viewerConfig.viewerCameraInfo[i] = cameraIndex == -1 ? new ViewerCameraInfo() : new ViewerCameraInfo(cameras[cameraIndex].ID, mac);
                }
                parts.Add(viewerConfig);
            }
            writeAileConfig(parts.ToArray());
        }

        public void readNetworkConfig(ref NetworkConfig networkConfig)
        {
            using (FileStream stream = new FileStream(getAileConfigFileName(Properties.Resources.NETWORKCONFIG), FileMode.Open, FileAccess.Read))
            {
                networkConfig = (NetworkConfig)new XmlSerializer(typeof(NetworkConfig)).Deserialize(stream);
            }
        }

        /// <summary>
        /// 指定メーカーのカメラで H.264 の HTTP モードのものを over HTTP モードにします。
        /// </summary>
        public void convertH264HttpMode2H264OverHttp(ref CameraInfo cameraInfo, string[] makers)
        {
            if (makers.Contains(cameraInfo.Maker)
                && Properties.Settings.Default.H264Mode.Equals(cameraInfo.Mode)
                && Properties.Settings.Default.H264HttpMode.Equals(cameraInfo.H264Mode))
            {
                cameraInfo.H264Mode = Properties.Settings.Default.H264OverHttpMode;
            }
        }

        /// <summary>
        /// 表示設定と登録カメラを読み込みます。ファイルに表示設定がなければ viewerConfig はそのままです。
        /// </summary>
        public void readViewerConfig(ref ViewerConfig viewerConfig, ref List<CameraInfo> cameraConfig)
        {
            viewerConfig = readAileConfig(viewerConfig);
            readCameraConfig(ref cameraConfig);
        }

        public void writeViewerConfig(ViewerConfig viewerConfig, BackgroundColorConfig backgroundColorConfig)
        {
            writeAileConfig(viewerConfig, backgroundColorConfig);
        }

        public void readBackgroundColorConfig(ref BackgroundColorConfig backgroundColorConfig)
        {
            backgroundColorConfig = readAileConfig(backgroundColorConfig);
        }

        /// <summary>
        /// AileConfig.conf のうち T を XmlSerializer で書いた要素を読みます。要素がなければ value を返します。
        /// </summary>
        private T readAileConfig<T>(T value)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlDocument document = loadAileConfig();
            foreach (XmlNode node in document.DocumentElement.ChildNodes)
            {
                XmlNodeReader reader = new XmlNodeReader(node);
                if (serializer.CanDeserialize(reader))
                {
                    return (T)serializer.Deserialize(reader);
                }
            }
            return value;
        }

        /// <summary>
        /// AileConfig.conf の各要素を、渡された値を XmlSerializer で書いたものに置き換えます。
        /// </summary>
        private void writeAileConfig(params object[] values)
        {
            XmlDocument document = loadAileConfig();
            foreach (object value in values)
            {
                XmlSerializer serializer = new XmlSerializer(value.GetType());
                XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
                namespaces.Add("", "");
                StringWriter text = new StringWriter();
                serializer.Serialize(text, value, namespaces);
                XmlDocument part = new XmlDocument();
                part.LoadXml(text.ToString());
                XmlNode newNode = document.ImportNode(part.DocumentElement, true);
                XmlNode oldNode = document.DocumentElement.ChildNodes.Cast<XmlNode>()
                    .FirstOrDefault(node => serializer.CanDeserialize(new XmlNodeReader(node)));
                if (oldNode == null)
                {
                    document.DocumentElement.AppendChild(newNode);
                }
                else
                {
                    document.DocumentElement.ReplaceChild(newNode, oldNode);
                }
            }
            document.Save(getAileConfigFileName("AileConfig.conf"));
        }

        private XmlDocument loadAileConfig()
        {
            XmlDocument document = new XmlDocument();
            string fileName = getAileConfigFileName("AileConfig.conf");
            if (File.Exists(fileName))
            {
                document.Load(fileName);
            }
            else
            {
                document.AppendChild(document.CreateElement("AileConfig"));
            }
            return document;
        }
        #endregion

        #region 本体
        /// <summary>
        /// 本体のファームウェアバージョンが本ツールの対応バージョンか確認します。
        /// 不一致は AS006E006、HTTPエラーは AS006E003（statusCode にステータス）、応答なしは AS006E004 です。
        /// </summary>
        public bool checkFirVersion(TransferType transferType, ref string messageId, string ipAddress, string port,
            string user, string password, ref HttpStatusCode statusCode)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(string.Format(Properties.Settings.Default.WellatiaVersionUrl, ipAddress, port));
                request.PreAuthenticate = true;
                request.Credentials = new NetworkCredential(user, password);
                request.Timeout = 10000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                {
                    dynamic json = DynamicJson.Parse(reader.ReadToEnd());
                    string version = json.data.FirmwareVersion;
                    if (version.Split('.')[0].Equals(Properties.Settings.Default.WellatiaTargetVersion))
                    {
                        return true;
                    }
                    messageId = "AS006E006";
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse errorResponse = ex.Response as HttpWebResponse;
                statusCode = errorResponse == null ? 0 : errorResponse.StatusCode;
                messageId = errorResponse == null ? "AS006E004" : "AS006E003";
                if (errorResponse != null) errorResponse.Close();
            }
            catch (Exception)
            {
                messageId = "AS006E004";
            }
            return false;
        }
        #endregion

        #region 定義データ
        private static string getAppDataDirectory(string directory)
        {
            return Path.Combine(Properties.Settings.Default.AppDataDirectory, directory);
        }

        // メッセージと、表示設定・カメラ設定の各フォルダの定義ファイルを読み込みます。
        private void readAppDataFiles()
        {
            string appData = Properties.Settings.Default.AppDataDirectory;
            List<string> files = new List<string>() {
                getAppDataDirectory(Properties.Settings.Default.MessageFile),
                getAppDataDirectory(Properties.Settings.Default.MessageTitleFile)
            };
            files.AddRange(Directory.GetFiles(appData + Properties.Settings.Default.ViewerConfigDirecotry, "*.xml"));
            files.AddRange(Directory.GetFiles(appData + Properties.Settings.Default.CameraConfigDirecotry, "*.xml"));
            foreach (string file in files)
            {
                dsAileConfig.ReadXml(file, System.Data.XmlReadMode.IgnoreSchema);
            }
        }
        #endregion
    }
}
