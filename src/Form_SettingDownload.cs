/*
 * Collects a device's IP address, HTTP port, user name and password, then downloads a settings zip
 * from that device in two HTTP steps and hands it to the main form for import. The click handler
 * saves the inputs to the application settings, asks for confirmation, validates them and calls
 * the main form's firmware check. It then POSTs to a first URL, reads a JSON reply holding a
 * redirect URL, downloads the zip into a temporary folder, asks where to save it, copies it there
 * and imports it. Each request goes through getWebAccessResponse, which runs the request on a
 * BackgroundWorker and polls three static result fields from the UI thread while moving the
 * progress bar. Failures become an error title code plus a messageId and are shown in one error
 * dialog at the end; the form closes only after a successful import.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.IO;
using System.Runtime.InteropServices.ComTypes;
using Codeplex.Data;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;


namespace NetworkMoniteringnitWellatia7 {
    /// <summary>
    /// 設定ファイルダウンロード画面です
    /// </summary>
    public partial class Form_SettingDownload : Form {

        /// <summary>
        /// 非同期webアクセスの結果格納用
        /// </summary>
        private static WebResponse asyncGetResponse = null;

        /// <summary>
        /// 非同期webアクセスの結果格納用
        /// </summary>
        private static WebException asyncAccessException = null;

        /// <summary>
        /// 非同期webアクセスの結果格納用
        /// </summary>
        private static Exception asyncOtherException = null;

        /// <summary>
        /// メインフォーム
        /// </summary>
        private Form_Main m_main = null;

        /// <summary>
        ///  既定のコンストラクタです
        /// </summary>
        public Form_SettingDownload() {
            // m_main stays null with this constructor.
            InitializeComponent();

            // ネットワーク接続設定の初期化
            updateWellatiaConnectionInfo();
        }

        /// <summary>
        /// コンストラクタです
        /// </summary>
        /// <param name="m_main">メインフォーム</param>
        public Form_SettingDownload(Form_Main m_main) {
            InitializeComponent();
            // The stored main form supplies message texts, the firmware check, the file-lock check
            // and the import of the saved file.
            this.m_main = m_main;

            // ネットワーク接続設定の初期化
            updateWellatiaConnectionInfo();
        }

        /// <summary>
        /// ポート番号のフィールドにて英数記号双方向キー入力時の動作を規定します
        /// </summary>
        private void txtWellatiaHttpPort_KeyPress(object sender, KeyPressEventArgs e) {
            // The three port-box handlers delegate to LimitedInputText; the key-down handler
            // passes the box's MaxLength, which the designer sets to 5 digits.
            LimitedInputText.KeyPress_Numeric(sender, e);
        }

        /// <summary>
        /// ポート番号のフィールドにてキー入力時の動作を規定します
        /// </summary>
        private void txtWellatiaHttpPort_KeyDown(object sender, KeyEventArgs e) {
            TextBox sendBox = (TextBox)sender;
            LimitedInputText.KeyDown_LimitedInputText(sendBox, e, sendBox.MaxLength);
        }

        /// <summary>
        /// ポート番号のフィールドにてテキスト変更時の動作を規定します
        /// </summary>
        private void txtWellatiaHttpPort_TextChanged(object sender, EventArgs e) {
            LimitedInputText.TextChange_Numeric((TextBox)sender, e);
        }

        /// <summary>
        /// 設定ファイルダウンロードクリック時の動作です
        /// </summary>
        private void btnSettingDownload_Click(object sender, EventArgs e) {
            // successFlag, error (title code) and messageId carry the outcome of every stage to
            // the single error display at the end of the handler; cursor holds the cursor to
            // restore afterwards.
            bool successFlag = true;
            string error = "";
            string messageId = "";
            Cursor cursor = Cursor.Current;
            bool nextFlag = false;
            HttpStatusCode statusCode = HttpStatusCode.OK;

            // 入力内容をAppに保存
            Properties.Settings.Default.wellatiaDownloadIp = wellatiaIpInputControl.GetAddressValue();
            Properties.Settings.Default.wellatiaDownloadPort = txtWellatiaHttpPort.Text;
            Properties.Settings.Default.wellatiaDownloadWebUser = txtWebUserName.Text;
            // Saved before the confirmation, so the entered IP, port and user name persist even if
            // the user cancels or the download fails; the password is not stored.
            Properties.Settings.Default.Save();

            // 確認ダイアログ
            string title = m_main.dsAileConfig.getMessageTitle("AS001CNF004");
            string message = m_main.dsAileConfig.getMessage("AS006I001");
            // Cancelling returns here, before the button is disabled, so nothing needs restoring.
            Form_Confirmation confirmDialog = new Form_Confirmation(title, new string[] { message });
            DialogResult dialogResult = confirmDialog.ShowDialog();
            confirmDialog.Dispose();
            if (!dialogResult.Equals(DialogResult.OK)) return;

            // Stays disabled for the rest of the handler and is re-enabled just before the form
            // may close.
            btnSettingDownload.Enabled = false;
            // 入力内容チェック
            if (!inputValidate(ref messageId)) {
                successFlag = false;
                error = "AS001ERR004";
            }
            else {
                // 処理開始
                pnlDownloadWait.Visible = true;
                Cursor.Current = Cursors.WaitCursor;
                // wellatia seriesのファームウェアバージョンチェック
                if (!m_main.checkFirVersion(TransferType.DOWNLOAD, ref messageId, wellatiaIpInputControl.GetAddressValue(), txtWellatiaHttpPort.Text, txtWebUserName.Text, txtWebAccessPasswd.Text, ref statusCode)) {
                    successFlag = false;
                    if (messageId.Equals("AS006E006")) {
                        // ファームウェアバージョン不一致
                        error = "AS001ERR011";
                    }
                    else {
                        // HTTP接続エラー
                        error = "AS001ERR008";
                    }
                }
            }

            // Reached only when both validation and the firmware check succeeded.
            if (successFlag) {
                // 入力値チェックが正常のとき
                //　エンコーディングはUTF8
                Encoding enc = Encoding.UTF8;

                // 接続情報
                string redirectUrl = "";
                HttpWebRequest request;
                WebResponse response = null;

                // 1.リクエストデータ作成
                redirectUrl = String.Format(Properties.Settings.Default.WellatiaDownloadUrl
                                                , wellatiaIpInputControl.GetAddressValue()
                                                , txtWellatiaHttpPort.Text);
                // WellatiaDownloadUrl is a format string taking the IP as {0} and the port as {1};
                // the request is an empty-bodied POST with preemptive credentials and a 10-second
                // timeout.
                request = (HttpWebRequest)WebRequest.Create(redirectUrl);
                NetworkCredential networkCredential = new NetworkCredential(txtWebUserName.Text
                                                                                , txtWebAccessPasswd.Text);
                request.PreAuthenticate = true;
                request.Credentials = networkCredential;
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded";
                request.ContentLength = 0;
                request.Timeout = 10000;        // 10秒でTIMEOUT
                downloadProgressBar.Step = 100 / ((request.Timeout / 1000) + 1);

                try {
                    // 進捗表示初期化
                    downloadProgressBar.Value = 0;
                    downloadProgressBar.Minimum = 0;
                    downloadProgressBar.Maximum = 100;
                    //　リクエストデータ送信

                    // Web接続を非同期化
                    asyncGetResponse = null;
                    // getWebAccessResponse clears these fields again itself before starting its
                    // worker.
                    asyncAccessException = null;
                    asyncOtherException = null;
                    // First request fills the bar from 0 to 50; on failure the helper sets
                    // statusCode and messageId and throws, which lands in the outer catch with
                    // title AS001ERR008.
                    getWebAccessResponse(request, 0, 50, ref response, ref statusCode, ref messageId);

                    // 2.Responce取得　Streamを取得＊＊＊＊
                    Stream rStream = response.GetResponseStream();

                    // 3.StreamReader作成
                    StreamReader stReader = new StreamReader(rStream, enc);

                    // 4.受信データをStreamからStringにReadToEndで一気に読み取る。BODY
                    String body = stReader.ReadToEnd();
                    stReader.Close();
                    rStream.Close();

                    // 応答内容をチェック
                    dynamic objdyn = DynamicJson.Parse(body);
                    // The reply must be JSON with status, message and data members; invalid JSON
                    // or a missing member throws into the outer catch.
                    int status = (int)objdyn.status;
                    string data = (string)objdyn.message;
                    if (status == 0) {
                        // ダウンロード用URL取得
                        string responseData = String.Format("{0}", objdyn.data);
                        dynamic dataObjdyn = DynamicJson.Parse(responseData);
                        // AilunSettingDownloadUrl takes the IP as {0}, the port as {1} and the
                        // returned RedirectUrl as {2}.
                        redirectUrl = String.Format(Properties.Settings.Default.AilunSettingDownloadUrl
                                                    , wellatiaIpInputControl.GetAddressValue()
                                                    , txtWellatiaHttpPort.Text
                                                    , dataObjdyn.RedirectUrl);

                        // 一時ファイルダウンロード

                        // ダウンロード用フォルダの存在確認を行う
                        String tempDirPath = Path.Combine(Properties.Settings.Default.AppDataDirectory
                                                            , Properties.Settings.Default.tempDirectory);
                        String downloadDirPath = Path.Combine(tempDirPath, Properties.Settings.Default.downloadTemporaryDirectory);
                        // The zip is first written to
                        // AppDataDirectory/tempDirectory/downloadTemporaryDirectory/wellatia_7.zip;
                        // the whole tempDirectory folder is deleted afterwards.
                        String downloadFilePath = Path.Combine(downloadDirPath, "wellatia_7.zip");
                        // If the temp folder exists, only a leftover zip is removed; otherwise
                        // CreateDirectory builds the whole path, including the temp folder.
                        if (Directory.Exists(tempDirPath)) {
                            if (File.Exists(downloadFilePath)) {
                                // 古いファイルが残っていれば消去
                                File.Delete(downloadFilePath);
                            }
                        }
                        else {
                            //　フォルダが存在しなければ作成
                            Directory.CreateDirectory(downloadDirPath);
                        }

                        // ダウンロードファイルを作成
                        FileStream fs = null;
                        try {
                            //　リクエストデータ送信
                            request = (HttpWebRequest)WebRequest.Create(redirectUrl);
                            request.PreAuthenticate = true;
                            request.Credentials = networkCredential;
                            // Covers progress 50 to 100; with the default 100000 ms timeout the
                            // per-second step is 50 / (100 + 1) = 0, so the bar stays at 50 until
                            // the response arrives.
                            getWebAccessResponse(request, 50, 100, ref response, ref statusCode, ref messageId);

                            // レスポンスから内容を取得
                            Stream rsStream = response.GetResponseStream();
                            int readSize;
                            byte[] bytes;
                            try {
                                // ダウンロードファイルを書き込み
                                fs = new FileStream(downloadFilePath, FileMode.Create, FileAccess.Write);
                                // Copies the response body in 1024-byte chunks until Read returns
                                // 0, the end of the stream.
                                bytes = new byte[1024];
                                while (true) {
                                    readSize = rsStream.Read(bytes, 0, bytes.Length);
                                    if (readSize == 0) break;
                                    fs.Write(bytes, 0, readSize);
                                }
                                // Closed here, before the copy below reads the temp file; the
                                // finally block closes both streams again on the error path.
                                fs.Close();
                                rsStream.Close();

                                // ファイルの保存先を指定
                                Boolean fileSelected = true;
                                Boolean saveOK = false;
                                String selectFile = "";
                                // Hidden before the save dialog so the wait panel does not sit
                                // over the form while the user chooses.
                                pnlDownloadWait.Visible = false;
                                // The dialog repeats while the chosen file is locked by another
                                // process. Cancel leaves the loop with fileSelected false, which
                                // skips saving and import.
                                while (!saveOK) {
                                    if (wellatiaSettingSaveFileDialog.ShowDialog() == DialogResult.OK) {
                                        // 他のプロセスが同一ファイルを開いている場合は、もう一度保存ファイルの入力に戻る
                                        selectFile = wellatiaSettingSaveFileDialog.FileName;
                                        if (File.Exists(selectFile)) {
                                            // An existing target that the main form reports as
                                            // locked shows an error and reopens the save dialog;
                                            // an unlocked or new target ends the loop.
                                            if (m_main.isFileLocked(selectFile)) {
                                                //  エラー表示 (選択したファイルはファイルが開かれている。ファイルを閉じてから操作してください。)
                                                title = m_main.dsAileConfig.getMessageTitle("AS001ERR006");
                                                message = m_main.dsAileConfig.getMessage("AS001E006");
                                                Form_Error fe = new Form_Error(title, message);
                                                fe.ShowDialog();
                                                fe.Dispose();

                                                continue;
                                            }
                                            else {
                                                saveOK = true;
                                            }
                                        }
                                        else {
                                            saveOK = true;
                                        }
                                    }
                                    else {
                                        fileSelected = false;
                                        saveOK = true;
                                    }
                                }

                                // ファイルの保存
                                if (fileSelected) {
                                    // File.Copy without the overwrite flag throws when the target
                                    // exists, so an existing target is deleted first.
                                    if (File.Exists(selectFile)) {
                                        // 古いファイルが残っていれば消去
                                        File.Delete(selectFile);
                                    }

                                    // 指定ファイルを上書きコピー
                                    File.Copy(downloadFilePath, selectFile);
                                    // The chosen path is recorded in the main form before import;
                                    // nextFlag makes the handler close this form at the end.
                                    m_main.setSettingFilePath(selectFile);

                                    // 取込
                                    m_main.importSettingFile(selectFile);
                                    nextFlag = true;
                                }
                            }
                            catch {
                                //　HTTP接続エラーが発生
                                successFlag = false;
                                // Any failure while writing, choosing, copying or importing
                                // replaces messageId with AS006E005 under title AS001ERR009.
                                error = "AS001ERR009";
                                messageId = "AS006E005";
                            }
                            finally {
                                if (fs != null) {
                                    fs.Close();
                                }
                                if (rsStream != null) {
                                    rsStream.Close();
                                }
                            }
                        }
                        catch {
                            //　HTTP接続エラーが発生
                            successFlag = false;
                            // Reached when the second request fails or the stream cannot be
                            // obtained.
                            error = "AS001ERR009";
                            // The request helper has set its own message, such as AS006E003 with
                            // the HTTP status; any other failure here is a connection error.
                            if (messageId.Equals("")) {
                                messageId = "AS006E004";
                            }
                        }
                        finally {
                            // ローカルでアクセスしたフォルダを削除
                            pnlDownloadWait.Visible = false;
                            // Runs on success too, since the zip has already been copied out;
                            // deletion failures are ignored.
                            try {
                                if (Directory.Exists(tempDirPath)) {
                                    // 配下のファイル、フォルダ共に削除
                                    Directory.Delete(tempDirPath, true);
                                }
                            }
                            catch {
                                // 消えてなかったら消えてないで良いです
                            }
                        }
                    }
                    else {
                        // エラー応答
                        successFlag = false;
                        error = "AS001ERR007";
                        // Upper-casing first lets the replacement match any casing of the break
                        // tag; messageId is not set here, so this server text is shown when
                        // messageId is still empty.
                        message = data.ToUpper().Replace("<BR>", Environment.NewLine);
                    }
                }
                catch {
                    // HTTP接続エラーが発生
                    successFlag = false;
                    // Catches failures of the first request, of the JSON handling and of folder
                    // preparation; messageId keeps whatever the helper set, if anything.
                    error = "AS001ERR008";
                }
                finally {
                    // 処理終了
                    Cursor.Current = cursor;
                }
            }

            // The title comes from the error code; when messageId is set its text replaces
            // message, filled with the numeric HTTP status for AS006E003 (401 becomes "401") or
            // with WellatiaTargetVersion for AS006E006.
            if (!successFlag) {
                //　エラーが存在する場合
                downloadProgressBar.Value = 100;
                // エラータイトル生成
                title = m_main.dsAileConfig.getMessageTitle(error);
                // エラーメッセージ生成
                if (!messageId.Equals("")) {
                    message = m_main.dsAileConfig.getMessage(messageId);
                    if (messageId.Equals("AS006E003")) {
                        // 実際のステータスコードでメッセージ更新
                        message = String.Format(message, (int)statusCode);
                    }
                    else if (messageId.Equals("AS006E006")) {
                        // 本ツールに対応するバージョンでメッセージ更新
                        message = String.Format(message, Properties.Settings.Default.WellatiaTargetVersion);
                    }
                }
                Form_Error fe = new Form_Error(title, message);
                fe.ShowDialog();
                fe.Dispose();
            }

            pnlDownloadWait.Visible = false;
            btnSettingDownload.Enabled = true;
            // Closes only after a successful import; errors or a cancelled save dialog leave the
            // form open for another try.
            if (nextFlag) Close();
        }

        /// <summary>
        /// Escをハンドルするために必要な宣言です
        /// </summary>
        private void Form_SettingDownload_KeyPress(Object sender, KeyPressEventArgs e) {
            // KeyPreview is enabled in the designer, so Escape reaches this handler even when a
            // text box has focus.
            if (e.KeyChar == (char)Keys.Escape) {
                Close();
            }
        }

        /// <summary>
        /// ネットワーク接続部分をAppから引き出して更新する
        /// 設定ファイルダウンロード画面専用
        /// </summary>
        private void updateWellatiaConnectionInfo() {
            // wellatia seriesネットワーク接続設定のIPアドレス部のコントロールにAppから取得したIPアドレスを代入し初期化
            wellatiaIpInputControl.SetIPAddressFromString(Properties.Settings.Default.wellatiaDownloadIp);
            // wellatia seriesネットワーク接続設定のポート部のコントロールにAppから取得したポート番号を代入し初期化
            txtWellatiaHttpPort.Text = Properties.Settings.Default.wellatiaDownloadPort; 
            // wellatia seriesネットワーク接続設定のユーザー名部のコントロールにAppから取得したユーザー名を代入し初期化
            txtWebUserName.Text = Properties.Settings.Default.wellatiaDownloadWebUser;
            //　設定ファイル保存用ダウンロードフォルダ設定
            wellatiaSettingSaveFileDialog.InitialDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Downloads");
        }

        /// <summary>
        ///　入力値のチェック
        /// </summary>
        ///　<param name="messageId">メッセージID</param>
        ///　<returns>入力値</returns>
        private bool inputValidate(ref string messageId) {
            try {
                //　IPアドレスチェック
                String ipAddress = wellatiaIpInputControl.GetAddressValue();
                // IPAddress.Parse throws on text that is not an address, and the catch turns that
                // into AS006E001; checks run in order and the first failure wins.
                System.Net.IPAddress.Parse(ipAddress);
            }
            catch {
                messageId = "AS006E001";
                return false;
            }

            try {
                // ポート番号
                int port = int.Parse(txtWellatiaHttpPort.Text);
                if (port < 0 || port > 65535) {
                    messageId = "AS006E001";
                    return false;
                }
            }
            catch {
                messageId = "AS006E001";
                return false;
            }

            // ユーザ名
            if (txtWebUserName.Text.Equals("")) {
                messageId = "AS006E002";
                return false;
            }

            // パスワード
            if (txtWebAccessPasswd.Text.Equals("")) {
                messageId = "AS006E002";
                return false;
            }

            return true;
        }

        /// <summary>
        /// 並行処理を防ぎながら、web accessを行い応答を取得する
        /// </summary>
        ///　<param name="request">リクエスト情報</param>
        ///　<param name="prgInitVal">進捗バー初期値</param>
        ///　<param name="prgMaxVal">進捗バー最大値</param>
        ///　<param name="response">レスポンス</param>
        /// <param name="statusCode">ステータスコード</param>
        ///　<param name="messageId">メッセージID</param>
        private void getWebAccessResponse(HttpWebRequest request, int prgInitVal, int prgMaxVal
                                            , ref WebResponse response, ref HttpStatusCode statusCode, ref string messageId) {
            // Only DoWork is attached; the result comes back through the static fields, not
            // through RunWorkerCompleted.
            BackgroundWorker webAccessWorker = new BackgroundWorker();
            webAccessWorker.DoWork += new DoWorkEventHandler(webAccessWorker_DoWork); //Threadで行う処理

            // 進捗表示初期化
            downloadProgressBar.Value = prgInitVal;

            // Web接続を非同期化
            asyncGetResponse = null;
            asyncAccessException = null;
            asyncOtherException = null;
            // The request is passed as the worker argument and sent on a thread-pool thread.
            webAccessWorker.RunWorkerAsync(request);

            int progress = 1;
            // Polls on the UI thread until the worker sets any of the three fields; Thread.Sleep
            // blocks the UI, so the panel is repainted by hand with Update each pass.
            while (asyncGetResponse == null && asyncAccessException == null && asyncOtherException == null) {
                // 進捗更新
                pnlDownloadWait.Update();
                // Each second adds (max - init) / (timeoutSeconds + 1); for 0 to 50 with a 10000
                // ms timeout that is 50 / 11 = 4, so the bar reads 4, 8, 12 and so on.
                int interval = progress * ((prgMaxVal - prgInitVal) / ((request.Timeout / 1000) + 1));
                interval = (interval > prgMaxVal) ? prgMaxVal : interval;
                downloadProgressBar.Value = prgInitVal + interval;

                // 1秒間処理を停止する
                Thread.Sleep(1000);
                progress++;
            }
            // Jumps to the stage maximum once the worker finishes, whatever the result.
            downloadProgressBar.Value = prgMaxVal;
            if (asyncGetResponse != null) {
                response = asyncGetResponse;
            }
            else {
                if (asyncAccessException != null) {
                    // A WebException carrying an HttpWebResponse means the server answered with an
                    // error status (such as 401); the status is kept for the message and that
                    // response is closed.
                    HttpWebResponse errResponse = asyncAccessException.Response as HttpWebResponse;
                    if (errResponse != null) {
                        // HTTPステータスコードエラー
                        statusCode = errResponse.StatusCode;
                        messageId = "AS006E003";
                        errResponse.Close();
                    }
                    else {
                        // タイムアウト・IPアドレスが異なる
                        statusCode = 0;
                        // Without an HTTP response statusCode becomes 0, and timeout, connect
                        // failure and every other status all set AS006E004.
                        if (asyncAccessException.Status == WebExceptionStatus.Timeout
                            || asyncAccessException.Status == WebExceptionStatus.ConnectFailure) {
                            // 接続NG:　本ツールを実行しているコンピューターが対象aileunシリーズに直接的には繋がっていない場合
                            messageId = "AS006E004";
                        }
                        else {
                            // その他（名前解決失敗等）
                            messageId = "AS006E004";
                        }
                    }
                }
                if (asyncOtherException != null) {
                    messageId = "AS006E004";
                }
                // The plain exception makes the caller's catch block abort the stage; the ref
                // values set above stay visible to the caller.
                throw new System.Exception();
            }
        }

        /// <summary>
        /// バックグラウンド処理（非同期処理）
        /// 遅くても止まらない処理をさせたい場合に使用します。
        /// </summary>
        private void webAccessWorker_DoWork(object sender, DoWorkEventArgs e) {
            // Sets exactly one of the three static fields: the response on success, the
            // WebException on HTTP or network failure, or any other exception.
            HttpWebRequest request = (HttpWebRequest)e.Argument;
            try {
                // リクエストの送信、レスポンスの受信（情報収集）
                asyncGetResponse = request.GetResponse();
            }
            catch (WebException webEx) {
                // アクセス失敗
                asyncAccessException = webEx;
            }
            catch (Exception otherEx) {
                // システムエラー
                asyncOtherException = otherEx;
            }
        }
    }
}
