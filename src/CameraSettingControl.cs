/*
 * Shows the registered cameras in a paged grid with a register/edit button and a delete button on
 * each row, backed by listCameraInfo, a list of CameraInfo value structs read from and written to
 * the camera config through m_main. The constructor builds the grid and fills the list with blank
 * entries. Load and MoveInThisView then read the config, trim the list to the camera limit and
 * redraw it through UpdateGridViewCameraDataFromList, which also rebuilds the MAC register,
 * recounts registered cameras and recomputes the page count. An Entry click passes the list by ref
 * to the detail control, a Delete click removes and renumbers entries and then saves or reloads,
 * and leaving the view compares the list with the config to decide whether to ask for
 * confirmation. HttpAlarmSetting is a separate value holder for HTTP alarm settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.IO.Ports;
using System.Xml.Serialization;

using System.Windows.Forms;
using System.Drawing;

namespace NetworkMoniteringnitWellatia7
{
    #region Camera
    /// <summary>
    /// Holds every setting of one camera slot as strings, including numeric and flag values such as
    /// ports or "0". As a struct it is copied on assignment, so an entry taken from a List must be
    /// changed and then stored back, as DeleteDataGridViewRow does when it renumbers IDs.
    /// isAlterConfigContents compares entries with the default struct Equals, field by field, so
    /// every field counts toward "changed".
    /// </summary>
    public struct CameraInfo
    {
        /// <summary>
        /// The 1-based slot number as a string. DeleteDataGridViewRow renumbers it to list position
        /// + 1, and an empty ID ends that renumbering.
        /// </summary>
        public string ID;
        public string Name;         //カメラ名
        public string ModelName;    //型式
        public string Mac;          //MACアドレス
        public string Maker;        //メーカ                                
        
        //TCP/IP
        public string IPtype;       //IPアドレス取得方式
        public string Host;         //IPアドレス
        public string Port;         //ポート番号
        public string Subnet;	    //サブネットマスク
        public string Gateway;		//ゲートウェイ
        public string DNS1;		    //DNS1
        public string DNS2;         //DNS2
        public string AdminName;    //管理者名
        public string AdminPass;    //管理者パスワード

        public string Powerfrq;	    //地域
        public string Overlay;      //時刻表示
        public string Rotation;	    //回転

        public string EasyError;    //応急処置

        public string Ch;			//Ch
        public string StreamNo;	    //StreamNo
        public string Mode;			//Mode
        public string H264Mode;	    //H264Mode
        public string Resolution;	//Resolution
        public string Quality;		//Quality
        public string fps;			//fps
        
        //ユニキャスト/マルチキャスト
        public string RxType;		//ビデオ受信方式が使用可能?
        public string MCIPtype;     //マルチキャストIPアドレス設定
        public string MCAddress;    //カメラのビデオ受信IPアドレス
        public string MCDataPort;   //データポート
        public string MCReportPort; //レポートポート

        //ONVIF
        public string Onvif;                //ONVIF対応設定
        public string OnvifProfileType;     //プロファイルタイプ
        public string OnvifProfile;         //プロファイル
        public string OnvifOverHttp;        //HTTPプロトコルを使用
        public string OnvifStreamType;      //使用可能ストリーム
        public string OnvifFps;             //ONVIF_fps
        public string OnvifWidth;           //ONVIF_幅
        public string OnvifHeight;          //ONVIF_高さ

        //ConfigOnlyなカメラの場合に、機種名のいずれかを入れて、VideoStreamServerの対応カメラとして登録する。
        //主に、JPEGCameraとかが入る予定
        public string ModelNameDummy;       

        //ビデオユニット接続 
        public string Unit;         //ビデオユニットに接続している場合、その情報                    
        public string UnitChannel;  //ビデオユニットに接続している場合、何番に接続されているか        
        public string OnvifMcMethod;

        /// <summary>
        /// Copies each argument into the field of the same name. ModelNameDummy is filled from the
        /// application setting OnvifModelNameDummy. Callers in this class build blank slots with
        /// every text field "" and with Onvif, OnvifProfileType, OnvifMcMethod, Unit and
        /// UnitChannel set to "0".
        /// </summary>
        public CameraInfo(string ID,
                          string Name, string ModelName, string Mac, string Maker,
                          string IPtype, string Host, string Port, string Subnet,  string Gateway, 
                          string DNS1, string DNS2, string AdminName, string AdminPass,
                          string Powerfrq, string Overlay, string Rotation,
                          string EasyError, string Ch, string StreamNo, string Mode,
                          string H264Mode, string Resolution, string Quality, string fps,
                          string RxType, string MCIPtype, string MCAddress, string MCDataPort,
                          string MCReportPort, string Onvif, string OnvifProfileType, string OnvifProfile,
                          string OnvifOverHttp, string OnvifStreamType, string OnvifFps, string OnvifWidth, string OnvifHeight,
                          string OnvifMcMethod, 
                          string ModelNameDummy, string Unit, string UnitChannel)
        {
            this.ID = ID;
            this.Name = Name;
            this.ModelName = ModelName;
            this.Mac = Mac;
            this.Maker = Maker;

            // TCP/IP
            this.IPtype = IPtype;
            this.Host = Host;
            this.Port = Port;
            this.Subnet = Subnet;
            this.Gateway = Gateway;
            this.DNS1 = DNS1;
            this.DNS2 = DNS2;
            this.AdminName = AdminName;
            this.AdminPass = AdminPass;

            this.Powerfrq = Powerfrq;					//電源周波数
            this.Overlay = Overlay;					    //時刻表示
            this.Rotation = Rotation;					//画像回転

            this.EasyError = EasyError;					//応急処置

            this.Ch = Ch;					            //Ch
            this.StreamNo = StreamNo;				    //ストリームNo
            this.Mode = Mode;						    //Mode
            this.H264Mode = H264Mode;					//H264極秘モード
            this.Resolution = Resolution;				//Resolution
            this.Quality = Quality;						//Quality
            this.fps = fps;							    //FPS
            
            //ユニキャスト/マルチキャスト
            this.RxType = RxType;						//受信方式
            this.MCIPtype = MCIPtype;					//マルチキャストIPアドレス設定
            this.MCAddress = MCAddress;					//カメラのビデオ受信IPアドレス
            this.MCDataPort = MCDataPort;				//データポート
            this.MCReportPort = MCReportPort;			//レポートポート
            
            //ONVIF
            this.Onvif = Onvif;					                //ONVIF機能
            this.OnvifProfileType = OnvifProfileType;			//プロファイルタイプ
            this.OnvifProfile = OnvifProfile;					//プロファイル
            this.OnvifOverHttp = OnvifOverHttp;					//HTTPプロトコルを使用
            this.OnvifStreamType = OnvifStreamType;				//使用可能ストリーム
            this.OnvifFps = OnvifFps;					        //FPS
            this.OnvifWidth = OnvifWidth;					    //幅
            this.OnvifHeight = OnvifHeight;					    //高さ

            //ダミーモード用
            this.ModelNameDummy = Properties.Settings.Default.OnvifModelNameDummy;

            //ビデオユニット接続 
            this.Unit = Unit;		                        //ビデオユニットに接続している場合、その情報                    
            this.UnitChannel = UnitChannel;		            //ビデオユニットに接続している場合、何番に接続されているか        
            this.OnvifMcMethod = OnvifMcMethod;			    //マルチキャスト(MC)使用可否
            
        }

        // コピーコンストラクタ
        public CameraInfo(CameraInfo cameraInfo)
        {
            // Copies each field from the given entry. ModelNameDummy is taken from the
            // OnvifModelNameDummy setting, as in the other constructor.
            this.ID = cameraInfo.ID;
            this.Name = cameraInfo.Name;
            this.ModelName = cameraInfo.ModelName;
            this.Mac = cameraInfo.Mac;
            this.Maker = cameraInfo.Maker;

            this.IPtype = cameraInfo.IPtype;					//IPアドレス取得方式
            this.Host = cameraInfo.Host;					    //IPアドレス
            this.Port = cameraInfo.Port;					    //ポート番号
            this.Subnet = cameraInfo.Subnet;					//サブネットマスク
            this.Gateway = cameraInfo.Gateway;				    //ゲートウェイ
            this.DNS1 = cameraInfo.DNS1;						//DNS1
            this.DNS2 = cameraInfo.DNS2;						//DNS2
            this.AdminName = cameraInfo.AdminName;			    //管理者名
            this.AdminPass = cameraInfo.AdminPass;			    //管理者パスワード

            this.Powerfrq = cameraInfo.Powerfrq;				//電源周波数
            this.Overlay = cameraInfo.Overlay;					//時刻表示
            this.Rotation = cameraInfo.Rotation;				//画像回転

            this.EasyError = cameraInfo.EasyError;              //応急処置

            this.Ch = cameraInfo.Ch;					        //Ch
            this.StreamNo = cameraInfo.StreamNo;				//ストリームNo
            this.Mode = cameraInfo.Mode;						//Mode
            this.H264Mode = cameraInfo.H264Mode;				//H264極秘モード
            this.Resolution = cameraInfo.Resolution;			//Resolution
            this.Quality = cameraInfo.Quality;					//Quality
            this.fps = cameraInfo.fps;							//FPS

            //ユニキャスト/マルチキャスト
            this.RxType = cameraInfo.RxType;					//受信方式
            this.MCIPtype = cameraInfo.MCIPtype;				//マルチキャストIPアドレス設定
            this.MCAddress = cameraInfo.MCAddress;				//カメラのビデオ受信IPアドレス
            this.MCDataPort = cameraInfo.MCDataPort;			//データポート
            this.MCReportPort = cameraInfo.MCReportPort;		//レポートポート

            //ONVIF
            this.Onvif = cameraInfo.Onvif;						//ONVIF機能
            this.OnvifProfileType = cameraInfo.OnvifProfileType;//プロファイルタイプ
            this.OnvifProfile = cameraInfo.OnvifProfile;		//プロファイル
            this.OnvifOverHttp = cameraInfo.OnvifOverHttp;		//HTTPプロトコルを使用
            this.OnvifStreamType = cameraInfo.OnvifStreamType;	//使用可能ストリーム
            this.OnvifFps = cameraInfo.OnvifFps;				//FPS
            this.OnvifWidth = cameraInfo.OnvifWidth;			//幅
            this.OnvifHeight = cameraInfo.OnvifHeight;			//高さ

            //ダミーモード用
            this.ModelNameDummy = Properties.Settings.Default.OnvifModelNameDummy;

            //ビデオユニット接続 
            this.Unit = cameraInfo.Unit;					    //ビデオユニットに接続している場合、その情報                    
            this.UnitChannel = cameraInfo.UnitChannel;          //ビデオユニットに接続している場合、何番に接続されているか        
            this.OnvifMcMethod = cameraInfo.OnvifMcMethod;      //マルチキャスト(MC)使用可否
        }
    }

    /// <summary>
    /// A page of the main window, reached through m_main and switched by MoveInThisView and
    /// MoveOutThisView. Grid row i, listCameraInfo[i], btnEntryCells[i] and btnDeleteCells[i] all
    /// refer to the same camera slot.
    /// </summary>
    public class CameraSettingControl : BaseControl
    {
        /// <summary>
        /// Rounds up by adding 0.5 before Math.Round, which rounds halves to even: 20 cameras at 8
        /// per page gives 2.5 + 0.5 = 3.0, so 3, while 16 at 8 gives 2.0 + 0.5 = 2.5, which rounds
        /// to 2.
        /// </summary>
        private 
        int                 PageMax = (int)Math.Round((double)Properties.Settings.Default.CameraMaxNumber / (double)Properties.Settings.Default.MaxCameraViewPerPage + 0.5D);
        
        /// <summary>
        /// Zero-based index of the page shown. It is kept within 0 to currentPageMax - 1 by the
        /// modulo in the paging handlers.
        /// </summary>
        private
        int                 cur_page;
        
        /// <summary>
        /// Number of pages the buttons cycle through. It is set by calcCurrentMaxPage from the
        /// registered count, not from the full camera limit, so empty pages beyond the single 登録
        /// row are never reached.
        /// </summary>
        int                 currentPageMax = 1;
        
        /// <summary>
        /// Count of list entries with a non-empty ModelName, recounted on every grid refresh.
        /// </summary>
        int                 registeredCamera = 0;
        /// <summary>
        /// Row whose Entry button was last clicked. It stays -1 until then, and setCameraInfo does
        /// nothing while it is -1.
        /// </summary>
        int                 selectRow = -1;
        /// <summary>
        /// Created on first use and then shared by every number cell the refresh marks as
        /// registered.
        /// </summary>
        Font                boldFont = null;

        /// <summary>
        /// The slots shown in the grid. Its Count can be below the camera limit after a config
        /// read; the first row at index Count is then the only one offered for registration.
        /// </summary>
        public 
        List<CameraInfo>    listCameraInfo = null;       // 登録カメラリスト  
        
        private DataGridView 
            dgvCameraList;
        private Button 
            btnSaveConfigure;
        
        /// <summary>
        /// Added after the four designer columns, so Entry is column 4 and Delete is column 5,
        /// which the widths in initializeCameraGridView rely on.
        /// </summary>
        private DataGridViewDisableButtonColumn 
                              btnEntryCol = null;
        /// <summary>
        /// Cached casts of each row's Entry and Delete cells. Their Enabled flag gates the click
        /// handler as well as the button look.
        /// </summary>
        private DataGridViewDisableButtonCell[]     
                              btnEntryCells = null;

        private DataGridViewDisableButtonColumn 
                              btnDeleteCol = null;
        private DataGridViewDisableButtonCell[]     
                              btnDeleteCells = null;
        private DataGridViewTextBoxColumn 
                              HeaderNo;
        private DataGridViewTextBoxColumn 
                              HeaderCamera;
        private DataGridViewTextBoxColumn 
                              HeaderModel;
        private DataGridViewTextBoxColumn 
                              HeaderIPAddress;
        private Button 
            btnNextPage;
        private Button 
            btnPrevPage;
        private Label 
            lblCurrentCameraListPage;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: the grid rows and button cells must exist before the blank list is drawn
        /// into them. Reading the real config waits for Load, when m_main can be set.
        /// </summary>
        public CameraSettingControl()
        {
            InitializeComponent();
            initializeCameraGridView();
            initializeCameraConfigData();
            UpdateGridViewCameraDataFromList();
        }

        /// <summary>
        /// m_main comes from the base class and may be null, for example while the control is
        /// created before it is attached, so the config read is skipped then.
        /// </summary>
        private void CameraSettingControl_Load(object sender, EventArgs e)
        {
            if (null != m_main)
            {
                // カメラリストを取得
                UpdateCameraListFromConfig();
            }
        }

        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            // Adding currentPageMax before subtracting keeps the dividend non-negative, so page 0
            // of 2 goes to (2 + 0 - 1) % 2 = 1, the last page. If the page count has shrunk since
            // the last click, the result still falls inside the new range.
            cur_page = (currentPageMax + cur_page - 1) % currentPageMax;
            isVisibleCameraListRows(dgvCameraList);
        }
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            // Wraps from the last page back to page 0: with 3 pages, 2 becomes (2 + 1) % 3 = 0.
            cur_page = (cur_page + 1) % currentPageMax;
            isVisibleCameraListRows(dgvCameraList);
        }

        private void dgvCameraList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks come with RowIndex -1 and are ignored. The column is identified by
            // name, because the button columns were appended after the designer columns.
            if (e.RowIndex > -1)
            {
                DataGridView dgv = (DataGridView)sender;       // 発生源DataGridView
                // 登録クリック
                if (dgv.Columns[e.ColumnIndex].Name == "Entry" && btnEntryCells[e.RowIndex].Enabled==true)
                {
                    selectRow = e.RowIndex;
                    // The detail page is looked up by the index held in settings and must be a
                    // CameraDetailsControl, otherwise the cast throws.
                    CameraDetailsControl m_Form = (CameraDetailsControl)m_main.listControl[Properties.Settings.Default.CameraDetailControlIndex];
                    m_Form.setID(e.RowIndex+1);
                    // Only the first unregistered row, at index Count, has an enabled Entry button
                    // beyond the list. One appended blank slot is therefore enough to make
                    // e.RowIndex a valid index for the detail control.
                    if (!(listCameraInfo.Count > e.RowIndex))
                    {
                        listCameraInfo.Add(new CameraInfo("", "", "", "", "", "", "", "", "", "", "", "", "", "",
                                            "", "", "", "", "", "", "", "", "", "", "", "", "",
                                            "", "", "", "0", "0", "", "", "", "", "", "",
                                            "0",
                                            Properties.Settings.Default.OnvifModelNameDummy,
                                            "0", "0"));
                    }
                    // The list is passed by ref, so the detail control edits this same list. The
                    // view switches to the detail page and the breadcrumb text changes only when
                    // that call returns true.
                    if (m_Form.UpdateCameraSettingView(ref this.listCameraInfo, e.RowIndex))
                    {
                        m_main.changeProgressText("カメラ設定＞詳細設定＞" + "カメラ番号" + (e.RowIndex + 1).ToString());
                        m_main.changeMainControl(Properties.Settings.Default.CameraDetailControlIndex);
                    }
                }
                    // 登録削除クリック
                else if (dgv.Columns[e.ColumnIndex].Name == "Delete" && btnDeleteCells[e.RowIndex].Enabled == true)
                {
                    //確認フォーム
                    string confirmationTitle,confirmationMessage;
                    
                    // confirmation text
                    confirmationTitle = m_main.dsAileConfig.getMessageTitle("AS001CMP004");
                    confirmationMessage = m_main.dsAileConfig.getMessage("AS003I002");
                    Form_Confirmation frmConf = new Form_Confirmation(confirmationTitle,
                        new string[]{ confirmationMessage, string.Format("カメラ{0}",(e.RowIndex + 1).ToString())});
                    // Both handlers are empty. Whether the row is deleted depends only on the
                    // DialogResult that ShowDialog returns.
                    frmConf.btnOKEvent += new Form_Confirmation.OK(this.confirmOKEvent);
                    frmConf.btnCancelEvent += new Form_Confirmation.Cancel(this.confirmCancelEvent);

                    //Yesが押される
                    if (frmConf.ShowDialog() == DialogResult.OK)
                    {
                        DeleteDataGridViewRow(dgv, e);
                    }
                    // The dialog is shown modally and disposed here whatever the user chose.
                    frmConf.Dispose();
                }
            }
        }
        
        // カメラ一覧テーブルにリストを反映
        public void UpdateGridViewCameraDataFromList()
        {
            DataGridView dgv = dgvCameraList;            
            int idx = 0;
            // The MAC register is cleared and then refilled with the MAC of each registered entry
            // in the loop below, so it always mirrors the list after a refresh.
            macAddressGenerator.initialize();
            registeredCamera = 0;

            // カメラが登録されている場合、反映
            for (int i = 0; i < listCameraInfo.Count; i++)
            {
                // 未登録以外
                if(listCameraInfo[i].ModelName != null && listCameraInfo[i].ModelName.CompareTo("") != 0)
                {
                    // Cells of entries with a null or empty ModelName are not rewritten in this
                    // loop and keep whatever they showed before.
                    dgv[0, i].Value = i+1;
                    // One bold font serves every refresh, so no font is left behind per row.
                    if (boldFont == null) boldFont = new Font(dgv.Font, dgv.Font.Style | FontStyle.Bold);
                    dgv[0, i].Style.Font = boldFont;
                    dgv[0, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgv[1, i].Value = listCameraInfo[i].Name;

                    // P12/M20
                    if (listCameraInfo[i].ModelName.Equals("P12_M20"))
                    {
                        dgv[2, i].Value = "P12/M20";
                    }
                    else
                    {
                        dgv[2, i].Value = listCameraInfo[i].ModelName;
                    }
                    dgv[3, i].Value = listCameraInfo[i].Host;
                    // Feeds the shared MAC register. DeleteDataGridViewRow removes the MAC of a
                    // deleted camera from the same register.
                    macAddressGenerator.addMacAddress(listCameraInfo[i].Mac);

                    // 設定ボタン
                    btnEntryCells[i].Enabled = true;
                    // The delete cell's text is left as set at start-up; only its Enabled flag
                    // changes with registration.
                    dgv.Rows[i].Cells["Entry"].Value = "設定";
                    // 登録削除ボタン
                    btnDeleteCells[i].Enabled = true;

                    // This count drives calcCurrentMaxPage below. For example, 5 registered
                    // cameras at 8 rows per page give one page.
                    registeredCamera++;
                }
            }

            // カメラリストにあるリストよりも登録できるカメラ数が多い場合、未登録リストを作成
            if ( listCameraInfo.Count < getMaxCameraNumber())
            {
                // When the list already holds the full camera limit, this block is skipped and no
                // row offers registration.
                idx = listCameraInfo.Count;
                // "登録"ボタンを押せるところは１個だけ
                dgv.Rows[idx].Cells["Entry"].Value = "登録";
                btnDeleteCells[idx].Enabled = false;
                dgv[1, idx].Value = "";
                dgv[2, idx].Value = "";
                dgv[3, idx].Value = "";
                btnEntryCells[idx].Enabled = true;
                // Every slot after the 登録 row is shown as 未登録 with both buttons disabled, so slots
                // can only be filled in order.
                for (int i = idx+1; i < getMaxCameraNumber(); i++)
                {
                    dgv.Rows[i].Cells["Entry"].Value = "未登録";
                    btnEntryCells[i].Enabled = false;
                    dgv[1, i].Value = "";
                    dgv[2, i].Value = "";
                    dgv[3, i].Value = "";
                    btnDeleteCells[i].Enabled = false;
                }
            }

            dgv.Refresh();

            // The page count must be recalculated after registeredCamera is recounted above, and
            // before the paging buttons are enabled from it.
            calcCurrentMaxPage();

            isEnablePagingButton();
        }

        // カメラ登録削除(視聴ソフト上から削除＝NO情報のクリア)
        public void DeleteDataGridViewRow(DataGridView dgv, DataGridViewCellEventArgs e)
        {
            CameraInfo cameraInfo;

            // A negative row means no camera row was clicked. A row whose name cell is null has
            // nothing to delete and is also left alone.
            if (e.RowIndex < 0)
            {
                return;
            }
            else if (dgv[1,e.RowIndex].Value != null)
            {
                // The MAC must be taken from the entry before RemoveAt, since afterwards that
                // index holds the next camera.
                macAddressGenerator.deleteMacAddress(listCameraInfo[e.RowIndex].Mac);
                listCameraInfo.RemoveAt(e.RowIndex);
                // Later entries shift up one place, so their IDs are reset to position + 1.
                // Deleting camera 2 of 4 gives the former cameras 3 and 4 the IDs "2" and "3". The
                // loop stops at the first entry with an empty ID.
                for (int i = 0; i < listCameraInfo.Count; i++)
                {
                    
                    if(listCameraInfo[i].ID.Equals(""))
                    {
                        break;
                    } 
                    
                    cameraInfo = listCameraInfo[i];
                    cameraInfo.ID = (i + 1).ToString();
                    listCameraInfo[i] = cameraInfo;
                }
                
                // The in-memory list is already changed at this point. Writing, zipping and
                // reloading happen only when the save dialog returns OK; otherwise the list and the
                // MAC register are read back from the config, as the grid still shows them.
                DialogResult dlg = m_main.saveAs();

                if (dlg == DialogResult.OK)
                {
                    // -1 is passed through to m_main.writeCameraConfigWithViewConfig unchanged.
                    // The reload after the zip step redraws the grid from what was written.
                    m_main.writeCameraConfigWithViewConfig(listCameraInfo, -1);
                    m_main.saveAsZip();
                    
                    UpdateCameraListFromConfig();
                    UpdateGridViewCameraDataFromList();
                    string completeMsg = m_main.dsAileConfig.getMessage("AS003I003");
                    Form_Complete frmComp = new Form_Complete(Properties.Resources.CAMERASETTING, completeMsg);
                    frmComp.ShowDialog();
                    frmComp.Dispose();
                }
                else
                {
                    UpdateCameraListFromConfig();
                    UpdateGridViewCameraDataFromList();
                }
            }
        }

        // 登録カメラ数を取得
        public int GetValidCameraInfoNumber()
        {
            // Counts entries whose Name differs from "", independent of the ModelName test the
            // grid uses.
            int validCameraNumber = 0;

            for (int i = 0; i < listCameraInfo.Count; i++)
            {
                if (listCameraInfo[i].Name != "")
                {
                    validCameraNumber++;
                }
            }

            return validCameraNumber;
        }

        public string[] GetVCameraName()
        {
            // Always returns 16 names, with "" for unnamed slots and each name at its list index.
            // It relies on the list holding at most 16 entries.
            string[] CameraName = new string[16] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };

            for (int i = 0; i < listCameraInfo.Count; i++)
            {
                if (listCameraInfo[i].Name != "")
                {
                    CameraName[i] = listCameraInfo[i].Name;
                }
            }

            return CameraName;
        }


        // Initialization ---------------------------------------------------------------------------------
        private void initializeCameraGridView()
        {
            // cur_page is reset so the first page is shown after construction.
            DataGridView dgv = dgvCameraList;
            cur_page = 0;
            
            // Rows are added before the button columns, so adding each column gives every existing
            // row a cell of that column. The casts below rely on those cells being
            // DataGridViewDisableButtonCell.
            dgv.Rows.Add(getMaxCameraNumber());

            // 登録ボタンを追加
            btnEntryCol = new DataGridViewDisableButtonColumn();
            btnEntryCol.Name = "Entry";
            btnEntryCol.HeaderText = "登録/設定";
            dgvCameraList.Columns.Add(btnEntryCol);
            
            btnDeleteCol = new DataGridViewDisableButtonColumn();
            btnDeleteCol.Name = "Delete";
            btnDeleteCol.HeaderText = "登録削除";
            dgvCameraList.Columns.Add(btnDeleteCol);

            // One cell per slot, sized to the camera limit like the rows, so index i matches row
            // i.
            btnEntryCells = new DataGridViewDisableButtonCell[getMaxCameraNumber()];
            btnDeleteCells = new DataGridViewDisableButtonCell[getMaxCameraNumber()];
            
            for (int i = 0; i < btnEntryCells.Length; i++)
            {
                btnEntryCells[i] = (DataGridViewDisableButtonCell)dgv.Rows[i].Cells["Entry"];
                dgv.Rows[i].Cells["Entry"].Value = "登録";
                btnEntryCells[i].Enabled = false;

                btnDeleteCells[i] = (DataGridViewDisableButtonCell)dgv.Rows[i].Cells["Delete"];
                dgv.Rows[i].Cells["Delete"].Value = "登録削除";
                btnDeleteCells[i].Enabled = false;
            }

            //レイアウトはColumnDataの順
            dgv.AutoGenerateColumns = false;
            foreach (DataGridViewColumn col in dgv.Columns) col.SortMode = DataGridViewColumnSortMode.NotSortable;
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;

            // Index-based widths: 0 to 3 are the designer text columns, 4 is Entry and 5 is
            // Delete.
            dgv.Columns[0].Width = 37;                  // 番号
            dgv.Columns[1].Width = 140;                 // カメラ名
            dgv.Columns[2].Width = 110;                 // 機種
            dgv.Columns[3].Width = 200;                 // IPアドレス
            dgv.Columns[4].Width = 90;                  // 設定ボタン
            dgv.Columns[5].Width = 90;                  // 削除ボタン

            // 一覧
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                dgv.Rows[i].Height = 26;
                dgv[0, i].Value     = i + 1;
                // Each row here gets its own bold Font. Later refreshes switch registered rows to
                // the shared boldFont.
                dgv[0, i].Style.Font = new Font(dgv.Font, dgv.Font.Style | FontStyle.Bold);
                dgv[0, i].Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
            // Called last, after the rows exist, so only page 0 is visible and the page label
            // reads 1ページ.
            isVisibleCameraListRows(dgv);
        }
        
        //コンフィグ初期化(主に起動時)
        private void initializeCameraConfigData()
        {
            // Fills every slot with a blank entry, so the first refresh finds no registered camera
            // and, with Count equal to the limit, no 登録 row either.
            int cameraMaxNumber = getMaxCameraNumber();
            listCameraInfo = new List<CameraInfo>();

            for (int i = 0; i < cameraMaxNumber; i++)
            {
                listCameraInfo.Add(new CameraInfo("", "", "", "", "", "", "", "", "", "", "", "", "", "",
                                                  "", "", "", "", "", "", "", "", "", "", "", "", "",
                                                  "", "","","0","0", "", "", "", "", "", "",
                                                  "0",
                                                  Properties.Settings.Default.OnvifModelNameDummy,
                                                  "0","0"));
            }
        }
        
        //カメラ管理情報格納XMLの読み込み
        private void UpdateCameraListFromConfig()
        {
    
            // 登録カメラリストを取得
            if (m_main != null)
            {
                // The list is passed by ref, so m_main may replace or refill it with the config
                // contents.
                m_main.readCameraConfig(ref listCameraInfo);

                int maxCameraNumber = getMaxCameraNumber();

                // Entries beyond the camera limit are dropped so every index has a grid row and
                // button cells. With a limit of 16 and 20 entries read, RemoveRange(16, 4) keeps
                // slots 0 to 15.
                if (maxCameraNumber < listCameraInfo.Count)
                {
                    listCameraInfo.RemoveRange(maxCameraNumber, listCameraInfo.Count - maxCameraNumber);
                }
            }
        }

        // カメラ情報を設定
        private void setCameraInfo(string cameraname, string cameramodel, string IP)
        {
            // Writes only the three text cells of the selected row; the list itself is not changed
            // here.
            if (selectRow == -1)
            {
                return;
            }
            else
            {
                dgvCameraList[1, selectRow].Value = cameraname;
                dgvCameraList[2, selectRow].Value = cameramodel;
                dgvCameraList[3, selectRow].Value = IP;
            }
        }
        
        /// <summary>
        /// Empty targets for Form_Confirmation's OK and Cancel events; callers read the choice from
        /// ShowDialog instead.
        /// </summary>
        private void confirmOKEvent()
        {
        }
        private void confirmCancelEvent()
        {
        }

        /// <summary>
        /// Hides every row outside the current page rather than removing it, so row indices stay
        /// aligned with the list and button arrays.
        /// </summary>
        private void isVisibleCameraListRows(DataGridView dgv)
        {
            // Shows rows from firstRow up to but not including endRow. With 8 rows per page, page 1
            // shows rows 8 to 15.
            int firstRow = cur_page * Properties.Settings.Default.MaxCameraViewPerPage;
            int endRow = (cur_page + 1) * Properties.Settings.Default.MaxCameraViewPerPage;
            for (int i = 0; i < dgv.Rows.Count; i++)
            {
                if (i >= firstRow && i < endRow)
                {
                    dgv.Rows[i].Visible = true;
                }
                else
                {
                    dgv.Rows[i].Visible = false;
                }
            }
            // Refreshing the buttons and label here means every page change keeps them in step
            // with cur_page.
            isEnablePagingButton();
            updateCurrentPageText();
        }
        private void updateCurrentPageText()
        {
            // The label is 1-based, so cur_page 0 shows 1ページ.
            lblCurrentCameraListPage.Text = string.Format("{0}ページ", (cur_page + 1));
        }
        private void calcCurrentMaxPage()
        {
            // With no registered camera there is still one page, holding the 登録 row.
            if (registeredCamera == 0)
            {
                currentPageMax = 1;
            }
            else
            {
                // The +1 counts the single "登録" row after the registered cameras, so it always
                // gets a page. With 8 cameras and 8 rows per page: ceil(9 / 8) = 2 pages. With
                // every slot registered there is no such row, so no page is added for it.
                currentPageMax = (int)Math.Ceiling((double)Math.Min(registeredCamera + 1, getMaxCameraNumber()) / (double)Properties.Settings.Default.MaxCameraViewPerPage);
            }
        }

        private void isEnablePagingButton()
        {
            if (listCameraInfo != null)
            {
                // Both buttons are enabled or disabled together, since paging wraps in both
                // directions. The null check covers calls made before the list exists.
                if (currentPageMax <= 1)
                {
                    btnNextPage.Enabled = false;
                    btnPrevPage.Enabled = false;
                }
                else
                {
                    btnNextPage.Enabled = true;
                    btnPrevPage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Releases the designer container when disposing; the grid and buttons are owned by the
        /// Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four read-only text columns at indexes 0 to 3, the paging buttons and the
        /// page label, and wires the click and Load handlers. The list is read-only; its cells only
        /// react through CellContentClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnSaveConfigure = new System.Windows.Forms.Button();
            this.dgvCameraList = new System.Windows.Forms.DataGridView();
            this.HeaderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderCamera = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeaderIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.lblCurrentCameraListPage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCameraList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveConfigure
            // 
            this.btnSaveConfigure.Location = new System.Drawing.Point(337, 483);
            this.btnSaveConfigure.Name = "btnSaveConfigure";
            this.btnSaveConfigure.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfigure.TabIndex = 14;
            this.btnSaveConfigure.Text = "設定保存";
            this.btnSaveConfigure.UseVisualStyleBackColor = true;
            this.btnSaveConfigure.Visible = false;
            // 
            // dgvCameraList
            // 
            this.dgvCameraList.AllowUserToAddRows = false;
            this.dgvCameraList.AllowUserToDeleteRows = false;
            this.dgvCameraList.AllowUserToResizeRows = false;
            this.dgvCameraList.BackgroundColor = System.Drawing.Color.LightSteelBlue;
            this.dgvCameraList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.SeaGreen;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("メイリオ", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCameraList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCameraList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCameraList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HeaderNo,
            this.HeaderCamera,
            this.HeaderModel,
            this.HeaderIPAddress});
            this.dgvCameraList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvCameraList.Location = new System.Drawing.Point(1, 0);
            this.dgvCameraList.Name = "dgvCameraList";
            this.dgvCameraList.ReadOnly = true;
            this.dgvCameraList.RowHeadersVisible = false;
            this.dgvCameraList.RowHeadersWidth = 50;
            this.dgvCameraList.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvCameraList.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCameraList.RowTemplate.Height = 21;
            this.dgvCameraList.Size = new System.Drawing.Size(678, 441);
            this.dgvCameraList.TabIndex = 11;
            this.dgvCameraList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCameraList_CellContentClick);
            // 
            // HeaderNo
            // 
            this.HeaderNo.HeaderText = "番号";
            this.HeaderNo.Name = "HeaderNo";
            this.HeaderNo.ReadOnly = true;
            // 
            // HeaderCamera
            // 
            this.HeaderCamera.HeaderText = "カメラ名";
            this.HeaderCamera.Name = "HeaderCamera";
            this.HeaderCamera.ReadOnly = true;
            // 
            // HeaderModel
            // 
            this.HeaderModel.HeaderText = "機種名";
            this.HeaderModel.Name = "HeaderModel";
            this.HeaderModel.ReadOnly = true;
            // 
            // HeaderIPAddress
            // 
            this.HeaderIPAddress.HeaderText = "アドレス";
            this.HeaderIPAddress.Name = "HeaderIPAddress";
            this.HeaderIPAddress.ReadOnly = true;
            // 
            // btnNextPage
            // 
            this.btnNextPage.Location = new System.Drawing.Point(614, 444);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(65, 28);
            this.btnNextPage.TabIndex = 13;
            this.btnNextPage.Text = "次ページ";
            this.btnNextPage.UseVisualStyleBackColor = true;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Location = new System.Drawing.Point(0, 446);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(65, 28);
            this.btnPrevPage.TabIndex = 12;
            this.btnPrevPage.Text = "前ページ";
            this.btnPrevPage.UseVisualStyleBackColor = true;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // lblCurrentCameraListPage
            // 
            this.lblCurrentCameraListPage.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCurrentCameraListPage.Location = new System.Drawing.Point(316, 449);
            this.lblCurrentCameraListPage.Name = "lblCurrentCameraListPage";
            this.lblCurrentCameraListPage.Size = new System.Drawing.Size(116, 23);
            this.lblCurrentCameraListPage.TabIndex = 99;
            this.lblCurrentCameraListPage.Text = "1ページ";
            this.lblCurrentCameraListPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CameraSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCurrentCameraListPage);
            this.Controls.Add(this.btnPrevPage);
            this.Controls.Add(this.btnNextPage);
            this.Controls.Add(this.btnSaveConfigure);
            this.Controls.Add(this.dgvCameraList);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CameraSettingControl";
            this.Size = new System.Drawing.Size(678, 509);
            this.Load += new System.EventHandler(this.CameraSettingControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCameraList)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Reloading before redrawing makes the grid show the saved config each time the page is
        /// entered, discarding unsaved list changes.
        /// </summary>
        public override void MoveInThisView()
        {
            UpdateCameraListFromConfig();
            UpdateGridViewCameraDataFromList();
        }
        /// <summary>
        /// Going back to page 0 here means the next visit starts on the first page.
        /// </summary>
        public override void MoveOutThisView()
        {
            cur_page = 0;
            isVisibleCameraListRows(dgvCameraList);
        }
        
        //カメラ画面での入力項目と、コンフィグ内容が異なるか
        public override bool isAlterConfigContents(object ctrl)
        {
            bool alterFlag = false;
            bool contentCheckFlag = false;
            
            // When the base check returns true, the view is reported as changed without reading
            // the config.
            if (base.alterCancelConfirm(ctrl)) return true;

            //CameraInfoに登録されている情報が、コンフィグにあるカメラリストと異なるか確認する。

            List < CameraInfo> currentConfigInfo = new List<CameraInfo>();

            //現在のコンフィグ情報を取得
            m_main.readCameraConfig(ref currentConfigInfo);

            //以下一致不一致確認

            //カウント
            if (currentConfigInfo.Count != listCameraInfo.Count)
            {
                // A count mismatch alone counts as a change, which also keeps the element loop
                // below within both lists.
                contentCheckFlag = true;
            }

            //中身
            if (contentCheckFlag == false)
            {
                for (int i = 0; i < listCameraInfo.Count; i++)
                {
                    // Uses the struct's default Equals, so any differing field, including
                    // ModelNameDummy, marks a change.
                    if (listCameraInfo[i].Equals(currentConfigInfo[i]) == false)
                    {
                        contentCheckFlag = true;
                        break;
                    }
                }
            }
            
            if(contentCheckFlag == true)
            { 
                alterFlag = true;
            }

            return alterFlag;
        }
        /// <summary>
        /// Returns true when the view may be left and false when the user cancels. The dialog is
        /// shown only when the list differs from the config.
        /// </summary>
        public override bool alterCancelConfirm(object ctrl)
        {
            bool retChangePanel = true;
            
            // A true result from the base check allows the view to be left at once, without
            // comparing the list with the config.
            if (base.alterCancelConfirm(ctrl)) return true;

            if (isAlterConfigContents(ctrl))
            {
                //確認フォーム
                string confirmationTitle, confirmationMessage;
                
                // confirmation text
                confirmationTitle = m_main.dsAileConfig.getMessageTitle("AS001CNF002");
                confirmationMessage = m_main.dsAileConfig.getMessage("AS001I007");
                Form_Confirmation frmConfCancel = new Form_Confirmation(confirmationTitle, new string[] { confirmationMessage });
                frmConfCancel.btnOKEvent += new Form_Confirmation.OK(confirmOKEvent);
                frmConfCancel.btnCancelEvent += new Form_Confirmation.Cancel(confirmCancelEvent);

                //OKが押される
                if (frmConfCancel.ShowDialog() == DialogResult.OK)
                {
                    retChangePanel = true;
                }
                //Cancelが押される
                else
                {   
                    retChangePanel = false;
                }
                frmConfCancel.Dispose();

            }

            // Stays true when nothing changed, so leaving an unchanged page needs no confirmation.
            return retChangePanel;
        }
     }
    #endregion

    #region Http_Alarm
    /// <summary>
    /// Plain holder of the HTTP alarm receive settings and the alarm display options, all stored as
    /// strings.
    /// </summary>
    public struct HttpAlarmSetting
    {
        public string httpAlarm_ReceiveSleep;
        public string httpAlarm_Receive;
        public string httpAlarm_ShowTime;
        public string httpAlarm_WebAuth;
        
        public string alarmShowFrame;
        public string alarmShowIcon;
        public string alarmRingSound;
        public string alarmShowCamera;

        /// <summary>
        /// Assigns the parameters positionally: the first four go to the httpAlarm fields and the
        /// last four go to the display fields.
        /// </summary>
        public HttpAlarmSetting(string alarm_recv_sleep,string alarm_recv,string alarm_show_time, string alarm_web_auth,
                                string show_frame,string show_icon,string ring_sound, string show_camera)
        {
            httpAlarm_ReceiveSleep = alarm_recv_sleep;
            httpAlarm_Receive = alarm_recv;
            httpAlarm_ShowTime = alarm_show_time;
            httpAlarm_WebAuth = alarm_web_auth;

            alarmShowFrame = show_frame;
            alarmShowIcon = show_icon;
            alarmRingSound = ring_sound;
            alarmShowCamera = show_camera;
        }
    }
    #endregion
}
