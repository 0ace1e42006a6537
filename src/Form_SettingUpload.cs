/*
 * Uploads a zipped settings archive to a device over HTTP and then asks the device to apply it.
 * The upload handler saves the connection fields, asks for confirmation, checks the inputs by
 * unpacking the zip into a temporary folder, and calls Form_Main to check the device version. It
 * then posts the zip as multipart/form-data and, when the JSON reply's status is 0, posts a JSON
 * operation request to a second URL. Each network wait runs on a BackgroundWorker while the UI
 * thread polls shared static fields once a second and moves the progress bar through 0-25, 25-50,
 * 50-75 and 75-100. Failures are carried as two message ids, one for the dialog title and one for
 * its text, both looked up through m_main.dsAileConfig.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Codeplex.Data;

namespace NetworkMoniteringnitWellatia7 {
    public partial class Form_SettingUpload : Form {
        // 非同期でリクエストストリームを取得する際のコンテキスト
        private static Stream asyncReqStream = null;
        // 非同期で取得したレスポンス
        private static WebResponse asyncGetResponse = null;
        // 非同期処理からの例外（Web通信エラー）
        private static WebException asyncAccessException = null;
        // 非同期処理からの例外（Web通信エラー以外）
        private static Exception asyncOtherException = null;

        //Form_Main
        private Form_Main m_main = null;

        /// <summary>
        /// Fills the connection fields from saved settings without attaching a Form_Main.
        /// </summary>
        public Form_SettingUpload() {
            InitializeComponent();
            //接続情報取得
            updateWellatiaConnectionInfo();
        }

        /// <summary>
        /// m_main supplies the message catalog (dsAileConfig) and checkFirVersion used by the
        /// upload handler; a non-empty upload_file prefills the path box.
        /// </summary>
        public Form_SettingUpload( Form_Main m_main, string upload_file ) {
            InitializeComponent();

            this.m_main = m_main;

            //接続情報取得
            updateWellatiaConnectionInfo();

            if( !upload_file.Equals( "" ) ) {
                this.txtUploadSettingFile.Text = upload_file;
            }
        }

        private void txtWellatiaHttpPort_KeyPress( object sender, KeyPressEventArgs e ) {
            //英数字のみの入力に制限
            //英数字と制御キー以外の時は、イベントをキャンセル
            LimitedInputText.KeyPress_Numeric( sender, e );
        }

        /// <summary>
        /// Passes the box's own MaxLength, which the designer sets to 5, enough digits for the
        /// highest port 65535.
        /// </summary>
        private void txtWellatiaHttpPort_KeyDown( object sender, KeyEventArgs e ) {
            TextBox txt = (TextBox)sender;
            LimitedInputText.KeyDown_LimitedInputText( txt, e, txt.MaxLength );
        }

        /// <summary>
        /// TextChanged also sees pasted text, which does not arrive through KeyPress.
        /// </summary>
        private void txtWellatiaHttpPort_TextChanged( object sender, EventArgs e ) {
            //数字以外削除
            LimitedInputText.TextChange_Numeric( (TextBox)sender, e );
        }

        private void txtUploadSettingFile_KeyPress( object sender, KeyPressEventArgs e ) {
            //入力イベントをキャンセル
            LimitedInputText.KeyPress_None( sender, e );
        }

        /// <summary>
        /// Double-clicking the path box opens the same file dialog as the "..." button.
        /// </summary>
        private void txtUploadSettingFile_DoubleClick( object sender, EventArgs e ) {
            selectUploadWellatiaSettingFile();
        }

        private void txtUploadSettingFile_DragDrop( object sender, DragEventArgs e ) {
            //ドラッグされたデータ形式を調べ、ファイルのときはコピーとする
            if( !e.Data.GetDataPresent( DataFormats.FileDrop ) ) return;

            //ドロップされたすべてのファイル名を取得する
            string[] fileName = ( (string[])e.Data.GetData( DataFormats.FileDrop ) );

            // Only the first of several dropped files is used; a drop that carries no file list
            // has already returned above.
            if( fileName.Length != 0 ) {
                txtUploadSettingFile.Text = fileName[0];
                // Puts the caret after the last character of the new path.
                txtUploadSettingFile.SelectionStart = txtUploadSettingFile.Text.Length;
            }
        }

        private void txtUploadSettingFile_DragEnter( object sender, DragEventArgs e ) {
            // Accepts any drag over the box; data that is not a file list is filtered out later in
            // DragDrop.
            e.Effect = DragDropEffects.All;
        }

        private void btnUploadFileSelect_Click( object sender, EventArgs e ) {
            selectUploadWellatiaSettingFile();
        }

        /// <summary>
        /// Runs the whole upload on the UI thread: save settings, confirm, validate, check the
        /// version, send the zip, request the apply operation, then report. result stays true until
        /// a step fails; messageId picks the error dialog's title and logMessageId its text.
        /// </summary>
        private void btnSettingUpload_Click( object sender, EventArgs e ) {
            bool result = true;
            string messageId = "";
            string logMessageId = "";

            //現在のカーソルを記憶
            Cursor preCursor = Cursor.Current;

            //強制終了フラグ
            bool closeFlag = false;

            // Stays OK unless a helper or checkFirVersion reports an HTTP status, which the
            // AS007E008 text then shows as a number.
            HttpStatusCode statusCode = HttpStatusCode.OK;

            //接続情報を設定ファイルに保存する
            Properties.Settings.Default.wellatiaUploadIp = wellatiaIpInputControl.GetAddressValue();
            // The IP, port and user name are saved before the confirmation dialog, so they persist
            // even when the user cancels or validation fails; the password is not stored.
            Properties.Settings.Default.wellatiaUploadPort = txtWellatiaHttpPort.Text;
            Properties.Settings.Default.wellatiaUploadWebUser = txtWebUserName.Text;
            Properties.Settings.Default.Save();

            //確認ダイアログ
            string title = m_main.dsAileConfig.getMessageTitle( "AS001CNF005" );
            string message = m_main.dsAileConfig.getMessage( "AS007I002" );
            Form_Confirmation confirmDialog = new Form_Confirmation( title, new string[] { message } );
            DialogResult ret = confirmDialog.ShowDialog();
            confirmDialog.Dispose();

            // Cancelling returns here with the button still enabled and nothing sent.
            if( ret != DialogResult.OK ) {
                //OK以外なら処理中止
                return;
            }

            // Disabled while the upload runs and enabled again at the end of the handler on
            // success or failure.
            btnSettingUpload.Enabled = false;

            //入力値の検証
            if( !inputValidate( ref logMessageId ) ) {
                // Validation failures use AS001ERR004 as the title, while inputValidate has put
                // the specific text id into logMessageId.
                result = false;
                messageId = "AS001ERR004";
            } else {
                //入力値の検証 OKなら
                //待機画面表示
                pnlUploadWait.Visible = true;

                //カーソルを待機中に変更
                Cursor.Current = Cursors.WaitCursor;

                //バージョンチェック
                if( !m_main.checkFirVersion( TransferType.UPLOAD, ref logMessageId, wellatiaIpInputControl.GetAddressValue(), txtWellatiaHttpPort.Text, txtWebUserName.Text, txtWebAccessPasswd.Text, ref statusCode ) ) {
                    // checkFirVersion gets the same address, port and credentials and may set
                    // logMessageId and statusCode. AS006E006 selects the title AS001ERR011 and
                    // anything else AS001ERR008; AS006E003 is swapped for AS007E008 so the error
                    // text is formatted with statusCode below.
                    result = false;
                    if( logMessageId.Equals( "AS006E006" ) ) {
                        messageId = "AS001ERR011";
                    } else {
                        messageId = "AS001ERR008";
                    }

                    if( logMessageId.Equals( "AS006E003" ) ) {
                        logMessageId = "AS007E008";
                    }
                }
            }

            // Reached only when validation and the version check both passed.
            if( result ) {
                //入力値の検証　OKなら

                //アップロードファイル
                System.Text.Encoding utf8Encoding;
                string uploadFile = "";
                string uploadFileName = "";
                string uploadUrl = "";
                string boundary = "";
                WebRequest request;
                WebResponse wres = null;
                NetworkCredential credential;

                //メッセージング
                string message_data = "";

                Stream stm = null;
                Stream wrs = null;
                StreamReader sr = null;

                //アップロードファイル
                FileStream up_fs = null;

                //JSON解析結果(変数宣言のみ)
                int status_code;
                string status_message = "";
                string operate_url = "";

                //アップロードファイルのbyte配列
                byte[] send_upload_data;

                //オペレーションのbyte配列
                byte[] send_operate_data;

                utf8Encoding = System.Text.Encoding.UTF8;

                //ファイル名取得
                uploadFile = this.txtUploadSettingFile.Text;
                // Only the bare file name goes into the multipart header; the full path is opened
                // below.
                uploadFileName = Path.GetFileName( uploadFile );

                //URL
                uploadUrl = String.Format( Properties.Settings.Default.WellatiaUploadUrl, wellatiaIpInputControl.GetAddressValue(), txtWellatiaHttpPort.Text );

                //バウンダリー
                boundary = System.Environment.TickCount.ToString();
                // String.Format passes the IP as argument 0 and the port as argument 1 to the
                // WellatiaUploadUrl setting; the boundary above is the tick count as decimal text.
                request = WebRequest.Create( uploadUrl );

                //認証形式
                request.PreAuthenticate = true;
                // The same credential object is reused for the operation request below.
                credential = new NetworkCredential( txtWebUserName.Text, txtWebAccessPasswd.Text );
                request.Credentials = credential;
                request.Method = "POST";
                request.ContentType = "multipart/form-data; boundary=" + boundary;

                // Builds everything that precedes the file bytes: an empty "comment" part, then
                // the "file" part's headers with the file name, ending in a blank line. With
                // boundary 12345 it starts "--12345", then the comment part's Content-Disposition
                // line and a blank line, then "--12345" again.
                message_data = "--" + boundary
                    + "\r\nContent-Disposition: form-data; name=\"comment\"\r\n\r\n--"
                    + boundary + "\r\nContent-Disposition: form-data; name=\"file\"; filename=\"" + uploadFileName + "\""
                    + "\r\nContent-Type: application/octet-stream" + "\r\nContent-Transfer-Encoding: binary\r\n\r\n";
                send_upload_data = utf8Encoding.GetBytes( message_data );

                // Closing delimiter written after the file bytes; with boundary 12345 it is CR LF,
                // "--12345--", CR LF, 13 bytes in all.
                message_data = "\r\n--" + boundary + "--\r\n";
                send_operate_data = utf8Encoding.GetBytes( message_data );

                //タイムアウト
                request.Timeout = 10000;
                //プログレスバーの期待値
                uploadProgressBar.Step = 25 / ( ( request.Timeout / 1000 ) + 1 );

                // With Timeout at 10000 ms each helper splits its 25-point range into 10 + 1 = 11
                // steps of 25 / 11 = 2 by integer division, the same value put in Step above.
                try {
                    // Only this constructor sits outside the inner catch-all, so only a failure to
                    // open the file reaches the outer catch.
                    up_fs = new FileStream( uploadFile, FileMode.Open, FileAccess.Read );
                    try {
                        // ContentLength must equal the bytes written below: header bytes plus
                        // trailer bytes plus file length, e.g. 180 + 13 + 5000 = 5193 for a
                        // 5000-byte zip.
                        request.ContentLength = send_upload_data.Length + send_operate_data.Length + up_fs.Length;
                        //ここでようやく接続確認できる
                        getWebAccessRequestStream( request, 0, 25, ref stm, ref statusCode, ref logMessageId );
                        // The helper assigns stm only on success and throws otherwise, so stm is
                        // set by the time this write runs.
                        stm.Write( send_upload_data, 0, send_upload_data.Length );
                        // Copies the file in 4096-byte chunks until Read returns 0, so the whole
                        // zip is never held in memory.
                        byte[] buffer = new byte[4096];
                        int bytesRead = 0;
                        while( true ) {
                            bytesRead = up_fs.Read( buffer, 0, buffer.Length );
                            if( bytesRead == 0 ) {
                                break;
                            }
                            stm.Write( buffer, 0, bytesRead );
                        }
                        stm.Write( send_operate_data, 0, send_operate_data.Length );

                        // Closing the request stream completes the body; the response is requested
                        // only after this.
                        stm.Close();
                        up_fs.Close();

                        //レスポンス取得
                        try {
                            // Progress continues from 25 to 50 while waiting for the upload reply.
                            getWebAccessResponse( request, 25, 50, ref wres, ref statusCode, ref logMessageId );
                            wrs = wres.GetResponseStream();
                            sr = new StreamReader( wrs, utf8Encoding );

                            message_data = sr.ReadToEnd();
                            sr.Close();
                            // The reply is read as UTF-8 JSON; its status field is cast to int, 0
                            // counts as success and any other value as an error reported by the
                            // device with its message text.
                            var result_json = DynamicJson.Parse( message_data );
                            status_code = (int)result_json.status;
                            status_message = result_json.message;

                            if( status_code == 0 ) {
                                //オペレーション実行
                                operate_url = String.Format( Properties.Settings.Default.WellatiaOperateUrl, wellatiaIpInputControl.GetAddressValue(), txtWellatiaHttpPort.Text );

                                //オペレーションデータ送信
                                dynamic operate_request = new DynamicJson();
                                // Fills three JSON members, btnId, reqType and targetView (-999),
                                // which ToString turns into the request body.
                                operate_request.btnId = "btnExecReboot";
                                operate_request.reqType = "WELLATIA_CONF_UP_REBOOT";
                                operate_request.targetView = -999;

                                message_data = operate_request.ToString();
                                send_operate_data = utf8Encoding.GetBytes( message_data );

                                // A new WebRequest is built for the second URL; send_operate_data
                                // now holds the JSON bytes instead of the multipart trailer.
                                request = WebRequest.Create( operate_url );

                                //認証形式
                                request.PreAuthenticate = true;
                                request.Credentials = credential;
                                request.Method = "POST";
                                // The JSON body is sent with the form-urlencoded content type and
                                // ContentLength set to its exact UTF-8 byte count.
                                request.ContentType = "application/x-www-form-urlencoded";

                                request.ContentLength = send_operate_data.Length;

                                try {
                                    // Same helper pair as the upload, moving the bar through 50-75
                                    // and then 75-100.
                                    getWebAccessRequestStream( request, 50, 75, ref stm, ref statusCode, ref logMessageId );
                                    stm.Write( send_operate_data, 0, send_operate_data.Length );
                                    try {
                                        getWebAccessResponse( request, 75, 100, ref wres, ref statusCode, ref logMessageId );
                                        wrs = wres.GetResponseStream();
                                        sr = new StreamReader( wrs, utf8Encoding );

                                        message_data = sr.ReadToEnd();
                                        result_json = DynamicJson.Parse( message_data );
                                        status_code = (int)result_json.status;
                                        status_message = result_json.message;

                                        // Hides the wait panel before the completion dialog and
                                        // sets closeFlag so the form closes only after that dialog
                                        // is dismissed.
                                        if( status_code == 0 ) {
                                            pnlUploadWait.Visible = false;
                                            //完了ダイアログ
                                            string compTitle = m_main.dsAileConfig.getMessageTitle( "AS001CMP005" );
                                            string compMessage = m_main.dsAileConfig.getMessage( "AS007I001" );
                                            Form_Complete form_Complete = new Form_Complete( compTitle, compMessage );
                                            form_Complete.ShowDialog();
                                            form_Complete.Dispose();
                                            closeFlag = true;
                                        } else {
                                            // The device's message becomes the dialog text after
                                            // upper-casing and turning <BR> into line breaks, e.g.
                                            // "ok<br>retry" becomes OK and RETRY on two lines; a
                                            // non-empty logMessageId replaces it below.
                                            result = false;
                                            messageId = "AS001ERR007";

                                            //大文字変換 - <BR>を改行に変換
                                            message = status_message.ToUpper().Replace( "<BR>", Environment.NewLine );
                                        }
                                    } catch {
                                        // Failures while reading or parsing the operation reply,
                                        // including the bare Exception a helper throws after
                                        // setting logMessageId, end up with the title AS001ERR008.
                                        result = false;
                                        messageId = "AS001ERR008";
                                    } finally {
                                        if( sr != null ) {
                                            sr.Close();
                                        }
                                        if( stm != null ) {
                                            stm.Close();
                                        }
                                        if( wrs != null ) {
                                            wrs.Close();
                                        }
                                    }
                                } catch {
                                    // Failures while opening the operation request stream or
                                    // writing the JSON land here with the same title.
                                    result = false;
                                    messageId = "AS001ERR008";
                                }
                            } else {
                                // Same handling as for the operation reply, applied to a non-zero
                                // status from the upload itself.
                                result = false;
                                messageId = "AS001ERR007";

                                //大文字変換 - <BR>を改行に変換
                                message = status_message.ToUpper().Replace( "<BR>", Environment.NewLine );
                            }
                        } catch {
                            //レスポンス取得失敗！
                            result = false;
                            // Catches failures while getting or parsing the upload reply,
                            // including the bare Exception the helper throws after setting
                            // logMessageId.
                            messageId = "AS001ERR008";
                        }
                    } catch {
                        //リクエストストリーム通信失敗
                        result = false;
                        // Catches failures while opening the request stream, writing the header,
                        // the file chunks or the trailer.
                        messageId = "AS001ERR008";
                    }

                } catch {
                    // Reached when the FileStream constructor throws, e.g. when the zip was
                    // removed or locked after validation.
                    result = false;
                    messageId = "AS001ERR010";
                    logMessageId = "AS007E006";
                } finally {
                    //ファイルストリームを閉じる
                    if( up_fs != null ) {
                        up_fs.Close();
                    }
                    //リクエスト・レスポンスストリームを閉じる
                    if( stm != null ) {
                        stm.Close();
                    }
                    if( wrs != null ) {
                        wrs.Close();
                    }
                }

            }

            // Fills the bar to 100 and shows Form_Error: the title comes from messageId, the text
            // from logMessageId when set; otherwise message keeps its last value, the device's
            // text after a non-zero status or else the confirmation text.
            if( !result ) {
                //エラーダイアログ
                uploadProgressBar.Value = 100;

                title = m_main.dsAileConfig.getMessageTitle( messageId );
                if( !logMessageId.Equals( "" ) ) {
                    message = m_main.dsAileConfig.getMessage( logMessageId );
                    // AS007E008 texts get the numeric HTTP status, e.g.
                    // HttpStatusCode.Unauthorized is formatted as 401.
                    if( logMessageId.Equals( "AS007E008" ) ) {
                        message = string.Format( message, (int)statusCode );
                    } else if( logMessageId.Equals( "AS006E006" ) ) {
                        // WellatiaTargetVersion must hold an integer string, because it is parsed
                        // here for the message.
                        message = string.Format( message, int.Parse( Properties.Settings.Default.WellatiaTargetVersion ) );
                    }
                }

                Form_Error errorDialog = new Form_Error( title, message );
                errorDialog.ShowDialog();
                errorDialog.Dispose();
            }

            // Runs on every path past the confirmation, success included, before the optional
            // close.
            pnlUploadWait.Visible = false;
            btnSettingUpload.Enabled = true;

            //完了ダイアログを閉じた後にフォームを閉じる
            if( closeFlag ) {
                this.Close();
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape closes the form even when a text box has
        /// focus.
        /// </summary>
        private void Form_SettingUpload_KeyPress( object sender, KeyPressEventArgs e ) {
            //ESCが押されたときにフォームを閉じる
            if( e.KeyChar == (char)Keys.Escape ) {
                //フォーム終了
                Close();
            }
        }

        /// <summary>
        /// 初期値読み込み
        /// </summary>
        private void updateWellatiaConnectionInfo() {
            //接続情報取得
            this.wellatiaIpInputControl.SetIPAddressFromString( Properties.Settings.Default.wellatiaUploadIp );
            // The password box is not filled here and starts empty each time the form opens.
            this.txtWellatiaHttpPort.Text = Properties.Settings.Default.wellatiaUploadPort;
            this.txtWebUserName.Text = Properties.Settings.Default.wellatiaUploadWebUser;
        }

        /// <summary>
        /// ダイアログからファイルを選択して、テキストボックスに設定
        /// </summary>
        private void selectUploadWellatiaSettingFile() {
            string fileName = "";

            // Cancelling leaves fileName empty, so the box keeps its previous path; the caret is
            // still moved to the end.
            if( this.openUploadFileDialog.ShowDialog() == DialogResult.OK ) {
                fileName = this.openUploadFileDialog.FileName;
            }

            if( !fileName.Equals( "" ) ) {
                this.txtUploadSettingFile.Text = fileName;
            }
            this.txtUploadSettingFile.SelectionStart = this.txtUploadSettingFile.Text.Length;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        private bool inputValidate( ref string messageId ) {

            //IPアドレスの整合性チェック
            try {
                // IPAddress.Parse throws on text it cannot read, which maps to AS007E001, the id
                // also used for port errors.
                IPAddress.Parse( wellatiaIpInputControl.GetAddressValue() );
            } catch {
                messageId = "AS007E001";
                return false;
            }

            //ポート番号の整合性チェック
            try {
                // Int32.Parse rejects an empty or non-numeric box; the range test accepts 0 to
                // 65535, so 70000 fails while 65535 passes.
                int port = Int32.Parse( txtWellatiaHttpPort.Text );

                if( port < 0 || port > 65535 ) {
                    messageId = "AS007E001";
                    return false;
                }
            } catch {
                messageId = "AS007E001";
                return false;
            }

            // Checks run in order and stop at the first failure: user name, password, file path,
            // file existence, extension, archive contents.
            if( this.txtWebUserName.Text.Equals( "" ) ) {
                messageId = "AS007E002";
                return false;
            } else if( this.txtWebAccessPasswd.Text.Equals( "" ) ) {
                messageId = "AS007E002";
                return false;
            } else if( this.txtUploadSettingFile.Text.Equals( "" ) ) {
                messageId = "AS007E003";
                return false;
            } else if( !File.Exists( this.txtUploadSettingFile.Text ) ) {
                messageId = "AS007E004";
                return false;
            } else if( !( this.txtUploadSettingFile.Text.EndsWith( ".zip" ) || this.txtUploadSettingFile.Text.EndsWith( ".ZIP" ) ) ) {
                messageId = "AS007E005";
                return false;
            } else {

                // The archive is checked inside uploadTemporaryDirectory under workDir, and the
                // whole workDir is deleted in the finally below.
                string workDir = Path.Combine( Properties.Settings.Default.AppDataDirectory, Properties.Settings.Default.tempDirectory );
                string parDir = Path.Combine( workDir, Properties.Settings.Default.uploadTemporaryDirectory );

                // Leftover files from an earlier run are deleted so File.Copy, which does not
                // overwrite, does not meet a file of the same name; only top-level files are
                // removed.
                if( Directory.Exists( parDir ) ) {
                    string[] prevFiles = Directory.GetFiles( parDir );
                    foreach( string file in prevFiles ) {
                        File.Delete( file );
                    }
                } else {
                    Directory.CreateDirectory( parDir );
                }

                //アップロードされたzipのチェック
                try {
                    //一時フォルダへコピー
                    string destFilePath = Path.Combine( parDir, Path.GetFileName( this.txtUploadSettingFile.Text ) );

                    // Copies the zip in, then extracts it into the same folder, so the model
                    // folders appear next to the copy.
                    File.Copy( this.txtUploadSettingFile.Text, destFilePath );

                    //圧縮解凍　容量不足で落ちたら　AS007E005
                    ZipFile.ExtractToDirectory( destFilePath, parDir );

                    string zipDir = "";

                    //モデル名あるかチェック
                    foreach( string modelDir in Properties.Settings.Default.WellatiaModelList ) {
                        // Model names are tried in WellatiaModelList order and the first existing
                        // folder wins; if none exists at the top of the archive the result is
                        // AS007E009.
                        string modelPath = Path.Combine( parDir, modelDir );
                        if( Directory.Exists( modelPath ) ) {
                            //ディレクトリがあるのでおしまい
                            zipDir = modelPath;
                            break;
                        }
                    }

                    if( !zipDir.Equals( "" ) ) {
                        //ファイルあるかチェック
                        string fileDir = Path.Combine( zipDir, "config" );
                        // Directory.GetFiles throws when the model folder has no config subfolder,
                        // which the catch below reports as AS007E005.
                        string[] existFile = Directory.GetFiles( fileDir );

                        //ファイル名のみに変換
                        for( int i = 0; i < existFile.Length; i++ ) {
                            existFile[i] = Path.GetFileName( existFile[i] );
                        }

                        //文字列配列からリスト変換
                        List<string> existFileList = new List<string>( existFile );

                        //チェックファイルリスト
                        string[] checkFile = { "AileConfig.conf", "NetworkConfig.conf" };
                        // Both file names must be present with this exact casing, since
                        // List.Contains compares strings ordinally; extra files are allowed.
                        if( !existFileList.Contains( checkFile[0] )
                            || !existFileList.Contains( checkFile[1] ) ) {
                            //該当ファイルなし
                            messageId = "AS007E007";
                            return false;
                        }
                    } else {
                        //モデルが存在しないので　エラー
                        messageId = "AS007E009";
                        return false;
                    }
                } catch {
                    // Copy, extraction and folder-listing failures all map to AS007E005, the same
                    // id as a wrong extension.
                    messageId = "AS007E005";
                    return false;
                } finally {
                    //一時フォルダを削除
                    if( Directory.Exists( workDir ) ) {
                        // Runs on every exit from the try, including the early returns, and
                        // removes workDir recursively with everything extracted.
                        Directory.Delete( workDir, true );
                    }
                }

                // Reached only after the finally has removed the temporary folder.
                return true;
            }
        }

        /// <summary>
        /// 非同期でプログレスバーを作り,WebAccessRequestを送信する
        /// </summary>
        /// <param name="request">作成したWebAccessRequest</param>
        /// <param name="prgInitVal">プログレスバー初期値</param>
        /// <param name="prgMaxVal">プログレスバー最大値</param>
        /// <param name="reqStream">アクセス結果</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="messageId">返却メッセージ</param>
        private void getWebAccessRequestStream( WebRequest request, int prgInitVal, int prgMaxVal, ref Stream reqStream, ref HttpStatusCode statusCode, ref string messageId ) {
            // Each call creates its own worker; the worker reports through the static fields,
            // which this method polls while blocking the UI thread.
            BackgroundWorker webReqStreamWorker = new BackgroundWorker();
            webReqStreamWorker.DoWork += new DoWorkEventHandler( webReqStreamWorker_DoWork );
            //プログレスバーの初期値
            uploadProgressBar.Value = prgInitVal;

            //受け取る変数の初期化
            asyncReqStream = null;
            // Cleared first so a value left by an earlier call does not end the wait loop at once.
            asyncAccessException = null;
            asyncOtherException = null;

            webReqStreamWorker.RunWorkerAsync( request );

            int p = 1;
            // Polls once a second on the UI thread; with the message loop blocked,
            // pnlUploadWait.Update forces the panel to repaint. The loop ends only when
            // GetRequestStream returns or throws, and request.Timeout limits how long that call
            // waits.
            while( asyncReqStream == null && asyncAccessException == null && asyncOtherException == null ) {

                //プログレスバー描画
                this.pnlUploadWait.Update();
                //現在値を計算
                int currentValue = p * ( ( prgMaxVal - prgInitVal ) / ( ( request.Timeout / 1000 ) + 1 ) );
                // With range 0 to 25 and Timeout 10000, currentValue is 2, 4, 6 and so on, so the
                // bar reads 2, 4, 6 after the first three polls.
                currentValue = ( currentValue > prgMaxVal ) ? prgMaxVal : currentValue;
                uploadProgressBar.Value = prgInitVal + currentValue;

                Thread.Sleep( 1000 );
                p++;
            }

            //ここまで来たら100%にする
            uploadProgressBar.Value = prgMaxVal;

            //引数に結果返却
            if( asyncReqStream != null ) {
                //通信に成功した場合
                reqStream = asyncReqStream;
            } else {
                //通信に失敗した場合
                if( asyncAccessException != null ) {
                    //タイムアウト・コネクション未確立
                    HttpWebResponse errorResponse = asyncAccessException.Response as HttpWebResponse;
                    // An HTTP error reply yields its status code and AS007E008, and that reply is
                    // closed here.
                    if( errorResponse != null ) {
                        //Web通信エラー
                        statusCode = errorResponse.StatusCode;
                        messageId = "AS007E008";
                        errorResponse.Close();
                    } else {
                        //通信そのものが成立しないエラー
                        statusCode = 0;

                        // Without a reply statusCode becomes 0, and both branches, like a non-web
                        // exception, give AS007E010; the method then throws a bare Exception so
                        // the caller's catch handles it with the id already set.
                        if( asyncAccessException.Status == WebExceptionStatus.Timeout
                    || asyncAccessException.Status == WebExceptionStatus.ConnectFailure ) {
                            //ネットワークエラー(初期化ブートに間に合わなかった場合)
                            messageId = "AS007E010";
                        } else {
                            //不明なネットワークエラー
                            messageId = "AS007E010";
                        }
                    }
                }

                //たまたま間に合ったがファイルを開く処理などに失敗した場合
                if( asyncOtherException != null ) {
                    //Web接続以外のエラー
                    messageId = "AS007E010";
                }

                //どちらにしてもここから返すことはしない
                throw new Exception();
            }
        }

        /// <summary>
        /// 非同期でプログレスバーを作り,WebAccessResponseを受け取る
        /// </summary>
        /// <param name="request">作成したWebAccessRequest</param>
        /// <param name="prgInitVal">プログレスバー初期値</param>
        /// <param name="prgMaxVal">プログレスバー最大値</param>
        /// <param name="response">アクセス結果</param>
        /// <param name="statusCode">ステータスコード</param>
        /// <param name="messageId">返却メッセージ</param>
        private void getWebAccessResponse( WebRequest request, int prgInitVal, int prgMaxVal, ref WebResponse response, ref HttpStatusCode statusCode, ref string messageId ) {
            // Same pattern as getWebAccessRequestStream, but the worker calls GetResponse and the
            // result arrives in asyncGetResponse.
            BackgroundWorker webAccessWorker = new BackgroundWorker();
            webAccessWorker.DoWork += new DoWorkEventHandler( webAccessWorker_DoWork );
            //プログレスバーの初期値
            uploadProgressBar.Value = prgInitVal;

            //受け取る変数の初期化
            asyncGetResponse = null;
            asyncAccessException = null;
            asyncOtherException = null;

            webAccessWorker.RunWorkerAsync( request );

            int p = 1;
            while( asyncGetResponse == null && asyncAccessException == null && asyncOtherException == null ) {

                //プログレスバー描画
                this.pnlUploadWait.Update();
                //現在値を計算
                int currentValue = p * ( ( prgMaxVal - prgInitVal ) / ( ( request.Timeout / 1000 ) + 1 ) );
                currentValue = ( currentValue > prgMaxVal ) ? prgMaxVal : currentValue;
                // For the upload reply the range is 25 to 50, so the bar shows 27, 29, 31 in the
                // first polls.
                uploadProgressBar.Value = prgInitVal + currentValue;

                Thread.Sleep( 1000 );
                p++;
            }

            //ここまで来たら100%にする
            uploadProgressBar.Value = prgMaxVal;

            //引数に結果返却
            if( asyncGetResponse != null ) {
                //通信に成功した場合
                response = asyncGetResponse;
            } else {
                //通信に失敗した場合
                if( asyncAccessException != null ) {
                    //タイムアウト・コネクション未確立
                    HttpWebResponse errorResponse = asyncAccessException.Response as HttpWebResponse;
                    // Error mapping and the final bare throw match the request-stream helper.
                    if( errorResponse != null ) {
                        //Web通信エラー
                        statusCode = errorResponse.StatusCode;
                        messageId = "AS007E008";
                        errorResponse.Close();
                    } else {
                        //通信そのものが成立しないエラー
                        statusCode = 0;

                        if( asyncAccessException.Status == WebExceptionStatus.Timeout
                    || asyncAccessException.Status == WebExceptionStatus.ConnectFailure ) {
                            //ネットワークエラー(初期化ブートに間に合わなかった場合)
                            messageId = "AS007E010";
                        } else {
                            //不明なネットワークエラー
                            messageId = "AS007E010";
                        }
                    }
                }

                //たまたま間に合ったがファイルを開く処理などに失敗した場合
                if( asyncOtherException != null ) {
                    //Web接続以外のエラー
                    messageId = "AS007E010";
                }

                //どちらにしてもここから返すことはしない
                throw new Exception();
            }
        }

        /// <summary>
        /// 非同期処理　WebReqStream非同期処理スレッド
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void webReqStreamWorker_DoWork( object sender, DoWorkEventArgs e ) {
            // The cast needs WebRequest.Create to have produced an HttpWebRequest, as it does for
            // http and https URLs.
            HttpWebRequest request = (HttpWebRequest)e.Argument;

            try {
                // Runs on a pool thread; exactly one of the three static fields gets set, which
                // ends the UI thread's polling loop.
                asyncReqStream = request.GetRequestStream();
            } catch( WebException ex ) {
                //　Web接続エラー
                asyncAccessException = ex;
            } catch( Exception ex ) {
                //Web接続以外のエラー
                asyncOtherException = ex;
            }
        }

        /// <summary>
        /// 非同期処理　WebAccess非同期処理スレッド
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DoWorkEventArgs</param>
        private void webAccessWorker_DoWork( object sender, DoWorkEventArgs e ) {
            // Same cast as in the request-stream worker.
            HttpWebRequest request = (HttpWebRequest)e.Argument;

            try {
                // GetResponse throws WebException for HTTP error statuses, so those arrive in
                // asyncAccessException with the reply attached.
                asyncGetResponse = request.GetResponse();
            } catch( WebException ex ) {
                //Web接続エラー
                asyncAccessException = ex;
            } catch( Exception ex ) {
                //Web接続以外のエラー
                asyncOtherException = ex;
            }
        }
    }
}
