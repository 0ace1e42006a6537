/*
 * Provides the screen for editing viewer display settings: camera-to-viewer assignment,
 * information display, sequence interval, live view fitting, parting line size, start monitor
 * layout, custom layout splits and live view background colour. initializeControls fills every
 * combo box from dataset rows held by m_main.dsAileConfig, resets the in-memory configs, reads the
 * config files into them through m_main, and then selects the combo items that match the loaded
 * values. Saving asks for confirmation, validates, runs m_main.saveAs, copies the control state
 * into fresh configs, writes and zips them, and reloads. viewerConfig and backgroundColorConfig
 * hold the last loaded snapshot, and isAlterConfigContents compares the current controls against
 * that snapshot so alterCancelConfirm can ask before unsaved edits are dropped.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 表示設定機能用コントロール
    /// </summary>
    public class ViewSettingControl : BaseControl
    {
        /// <summary>Viewer での シーケンス時間 of 最小値</summary>
        private const int MIN_VIEWER_SEQ_INTERVAL_TIME = 5;
        /// <summary>Viewer での シーケンス時間 of 最大値</summary>
        private const int MAX_VIEWER_SEQ_INTERVAL_TIME = 60;

        // カメラ設定情報
        private List<CameraInfo> cameraConfig = null;

        // ==== 機能固有のメンバの定義 Start ====
        /// <summary>Viewer情報</summary>
        #region ******** private ViewerConfig viewerConfig ********
        private ViewerConfig viewerConfig;
        #endregion *** private ViewerConfig viewerConfig ***
        /// <summary>New Viewer情報</summary>
        #region ******** private ViewerConfig newViewerConfig ********
        private ViewerConfig newViewerConfig;
        #endregion *** private ViewerConfig newViewerConfig ***
        /// <summary>BackgroundColor情報</summary>
        #region ******** private BackgroundColorConfig backgroundColorConfig ********
        private BackgroundColorConfig backgroundColorConfig;
        #endregion *** private BackgroundColorConfig backgroundColorConfig ***
        /// <summary>New BackgroundColor情報</summary>
        #region ******** private BackgroundColorConfig newBackgroundColorConfig ********
        private BackgroundColorConfig newBackgroundColorConfig;
        #endregion *** private BackgroundColorConfig newBackgroundColorConfig ***
        /// <summary>Viewer分割行データ</summary>
        #region ******** private dsSettings.ViewerSplitRow[] viewerSplitRows ********
        private dsSettings.ViewerSplitRow[] viewerSplitRows = null;
        #endregion *** private dsSettings.ViewerSplitRow[] viewerSplitRows ***
        /// <summary>Show Info行データ</summary>
        #region ******** private dsSettings.ViewerShowInfoRow[] showInfoRows ********
        private dsSettings.ViewerShowInfoRow[] showInfoRows = null;
        #endregion *** private dsSettings.ViewerShowInfoRow[] showInfoRows ***
        /// <summary>Start Viewer seq行データ</summary>
        #region ******** private dsSettings.StartViewerSeqRow[] startViewerSeqRows ********
        private dsSettings.StartViewerSeqRow[] startViewerSeqRows = null;
        #endregion *** private dsSettings.StartViewerSeqRow[] startViewerSeqRows ***
        /// <summary>Liveview Fitting行データ</summary>
        #region ******** private dsSettings.LiveviewFittingItemRow[] liveviewFittingRows ********
        private dsSettings.LiveviewFittingItemRow[] liveviewFittingRows = null;
        #endregion *** private dsSettings.LiveviewFittingItemRow[] liveviewFittingRows ***
        /// <summary>Background Color 行データ</summary>
        #region ******** private dsSettings.BackgroundColorItemRow[] backgroundColorItemRows ********
        private dsSettings.BackgroundColorItemRow[] backgroundColorItemRows = null;
        #endregion *** private dsSettings.BackgroundColorItemRow[] backgroundColorItemRows ***
        /// <summary>Parting Line Size行データ</summary>
        #region ******** private dsSettings.PartingLineSizeItemRow[] partingLineSizeRows ********
        private dsSettings.PartingLineSizeItemRow[] partingLineSizeRows = null;
        #endregion *** private dsSettings.PartingLineSizeItemRow[] partingLineSizeRows ***
        /// <summary>カスタムレイアウト使用行データ</summary>
        #region ******** private dsSettings.CustomLayoutUseItemRow[] customLayoutUseRows ********
        private dsSettings.CustomLayoutUseItemRow[] customLayoutUseRows = null;
        #endregion *** private dsSettings.CustomLayoutUseItemRow[] customLayoutUseRows ***
        /// <summary>カスタムレイアウト Vertical 分割数行データ</summary>
        #region ******** private dsSettings.CustomLayoutVSplitItemRow[] customLayoutVSplitRows ********
        private dsSettings.CustomLayoutVSplitItemRow[] customLayoutVSplitRows = null;
        #endregion *** private dsSettings.CustomLayoutVSplitItemRow[] customLayoutVSplitRows ***
        /// <summary>カスタムレイアウト Horizontal 分割数行データ</summary>
        #region ******** private dsSettings.CustomLayoutHSplitItemRow[] customLayoutHSplitRows ********
        private dsSettings.CustomLayoutHSplitItemRow[] customLayoutHSplitRows = null;
        #endregion *** private dsSettings.CustomLayoutHSplitItemRow[] customLayoutHSplitRows ***
        /// <summary>Show Info デフォルトIndex</summary>
        #region ******** private int defaultViewShowInfoIndex ********
        private int defaultViewShowInfoIndex = -1;
        #endregion *** private int defaultViewShowInfoIndex ***
        /// <summary>Viewer シーケンス時間 デフォルト値</summary>
        #region ******** private int defaultViewerSeqTime ********
        private int defaultViewerSeqTime = int.Parse(Properties.Settings.Default.DefaultViewerSeqTime);
        #endregion *** private int defaultViewerSeqTime ***
        /// <summary>Liveview 画面 フィットデフォルトIndex</summary>
        #region ******** private int defaultLiveviewFittingIndex ********
        private int defaultLiveviewFittingIndex = 0;
        #endregion *** private int defaultLiveviewFittingIndex ***
        /// <summary>Background Color デフォルトIndex</summary>
        #region ******** private int defaultBackgroundColorIndex ********
        private int defaultBackgroundColorIndex = int.Parse(Properties.Settings.Default.DefaultBackgroundColor);
        #endregion *** private int defaultBackgroundColorIndex ***
        /// <summary>Parting Line Size デフォルトIndex</summary>
        #region ******** private int defaultPartingLineSizeIndex ********
        private int defaultPartingLineSizeIndex = 1;
        #endregion *** private int defaultPartingLineSizeIndex ***
        /// <summary> スタートViewerデフォルトIndex</summary>
        #region ******** private int defaultStartViewerIndex ********
        private int defaultStartViewerIndex = -1;
        #endregion *** private int defaultStartViewerIndex ***
        /// <summary>Start Viewer seq デフォルトIndex</summary>
        #region ******** private int defaultStartViewSeqIndex ********
        private int defaultStartViewSeqIndex = -1;
        #endregion *** private int defaultStartViewSeqIndex ***
        /// <summary>カスタムレイアウト使用 デフォルトIndex</summary>
        #region ******** private int defaultCustomLayoutUseIndex ********
        private int defaultCustomLayoutUseIndex = 0;
        #endregion *** private int defaultCustomLayoutUseIndex ***
        /// <summary>カスタムレイアウト Vertical 分割数デフォルトIndex</summary>
        #region ******** private int defaultCustomLayoutVSplitIndex ********
        private int defaultCustomLayoutVSplitIndex = 0;
        #endregion *** private int defaultCustomLayoutVSplitIndex ***
        /// <summary>カスタムレイアウト Horizontal 分割数デフォルトIndex</summary>
        #region ******** private int defaultCustomLayoutHSplitIndex ********
        private int defaultCustomLayoutHSplitIndex = 0;
        #endregion *** private int defaultCustomLayoutHSplitIndex ***
        // ==== 機能固有のメンバの定義 End   ====

        #region ******** private System.ComponentModel.IContainer components ********
        private System.ComponentModel.IContainer components = null;
        #endregion *** private System.ComponentModel.IContainer components ***
        /// <summary>
        /// 表示設定機能用コントロールのコンストラクタ
        /// </summary>
        public ViewSettingControl()
        {
            // Builds the controls and wires the Load, TextChanged, KeyPress and Click handlers; no
            // configuration is read here, that happens in the Load handler.
            InitializeComponent();
        }
        /// <summary>
        /// 表示設定機能用コントロールの初期化
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ViewSettingControl_Load(object sender, EventArgs e)
        {
            // m_main comes from BaseControl; while it is null nothing is loaded and the combo
            // boxes keep the items set in InitializeComponent.
            if (m_main != null)
            {
                // 表示設定コンフィグファイルの読み込み
                initializeControls();
            }
        }
        /// <summary>
        /// TextBox 入力時 KeyPress イベント
        /// </summary>
        /// <param name="sender">入力元情報</param>
        /// <param name="e">KeyPressイベント情報</param>
        private void txtViewerSeqInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filtering of typed characters is left to LimitedInputText; IsValidateTxtBoxSecond
            // later calls int.Parse on this text, so it depends on what this helper lets through.
            LimitedInputText.KeyPress_Numeric(sender, e);
        }
        /// <summary>
        /// TextBox 入力時 TextChange イベント
        /// </summary>
        /// <param name="sender">入力元情報</param>
        /// <param name="e">TextChangedイベント情報</param>
        private void txtViewerSeqInterval_TextChanged(object sender, EventArgs e)
        {
            // Text changes can arrive without any KeyPress, so they also pass through the shared
            // LimitedInputText handler.
            LimitedInputText.TextChange_Numeric((TextBox)sender, e);
        }
        /// <summary>
        /// 『設定保存』ボタンクリック時イベント
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnSaveConfigure_Click(object sender, EventArgs e)
        {
            // Confirmation comes before validation; the attached OK and Cancel handlers are empty,
            // so only the ShowDialog result decides what happens next.
            Form_Confirmation form_confirmation = new Form_Confirmation(Properties.Resources.VIEWSETTING, new string[] { m_main.dsAileConfig.getMessage("AS001I004") });
            form_confirmation.btnOKEvent += new Form_Confirmation.OK(confirmOKEvent);
            form_confirmation.btnCancelEvent += new Form_Confirmation.Cancel(confirmCancelEvent);

            // Any result other than OK skips saving entirely and only disposes the dialog at the
            // end.
            if (form_confirmation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // 入力チェック処理
                string message = "";
                // The validator fills message only on failure, and that text is shown in the error
                // dialog below.
                if (validateViewerSettingInput(ref message))
                {
                    // m_main.saveAs must return OK before anything is written; any other result
                    // ends the save quietly with no error dialog.
                    if (m_main.saveAs() == System.Windows.Forms.DialogResult.OK)
                    {
                        // These locals hide the fields of the same names, so the loaded snapshot
                        // is left alone until initializeControls reloads it from the written
                        // files.
                        ViewerConfig viewerConfig = new ViewerConfig();
                        BackgroundColorConfig backgroundColorConfig = new BackgroundColorConfig();

                        setConfigOutDataForView(ref viewerConfig, ref backgroundColorConfig);

                        // The config is written before saveAsZip is called, so the zip is built
                        // after the new viewer and background colour settings are in place.
                        m_main.writeViewerConfig(viewerConfig, backgroundColorConfig);
                        m_main.saveAsZip();
                        
                        // Reloading makes viewerConfig and backgroundColorConfig match what was
                        // just saved; without it isAlterConfigContents would keep comparing
                        // against the old snapshot and report the saved values as unsaved changes.
                        initializeControls();
                        string mess = m_main.dsAileConfig.getMessage("AS004I001");
                        Form_Complete form_complete = new Form_Complete(Properties.Resources.VIEWSETTING, mess);
                        form_complete.ShowDialog();
                        form_complete.Dispose();
                    }
                }
                else
                {
                    // Only the title comes from the message table here; the body is whichever
                    // message the failed check stored.
                    string title = m_main.dsAileConfig.getMessageTitle("AS001ERR004");
                    Form_Error form_Error = new Form_Error(title, message);
                    form_Error.ShowDialog();
                    form_Error.Dispose();
                }
            }
            // Runs on every path, including cancel and validation failure, so the confirmation
            // dialog is released once per click.
            form_confirmation.Dispose();
        }
        /// <summary>
        ///	画面起動時初期化処理
        /// </summary>
        public override void MoveInThisView()
        {
            // Re-reading on every entry into this view discards any edits that were left unsaved
            // when the user moved away.
            initializeControls();
        }
        /// <summary>
        /// 各コントロールの初期化処理
        /// </summary>
        public override void initializeControls()
        {
            // Order matters: initControls fills combo items and records the default indexes that
            // setControlDataFromConfig falls back to, and initViewerConfig must create the empty
            // configs and cameraConfig before readConfigFile fills them by ref.
            initControls();

            initViewerConfig();
            initBackgroundColorConfig();
            readConfigFile();

            // cameraConfig is already filled by readConfigFile at this point, so the child control
            // builds its combo items from the cameras just read.
            viewerSettingControl.setComboBoxInitItem(cameraConfig);

            setControlDataFromConfig();
        }
        /// <summary>
        /// コンフィグ内容が変更されているか判断する
        /// </summary>
        /// <param name="ctrl">呼び出し元コントロール</param>
        /// <returns>変更有無</returns>
        public override bool isAlterConfigContents(object ctrl)
        {
            // false means no difference found; compareValue tracks whether every per-viewer camera
            // entry matched.
            bool returnValue = false;
            bool compareValue = true;

            // When the base class's alterCancelConfirm returns true, this reports a change without
            // comparing anything.
            if (base.alterCancelConfirm(ctrl))
            {
                return true;
            }
            else
            {
                // Copies the current control state into the newViewerConfig and
                // newBackgroundColorConfig fields, which exist only to hold this comparison copy.
                setConfigOutDataForView(ref newViewerConfig, ref newBackgroundColorConfig);

                // Iterates by the loaded list's count, which readConfigFile trimmed to at most
                // getMaxCameraNumber(), while the rebuilt list holds getMaxViewerNumber() entries.
                for (int i = 0; i < this.viewerConfig.viewerCameraInfo.Count; i++)
                {
                    // Relies on ViewerCameraInfo.Equals; the first mismatching viewer ends the
                    // loop.
                    if (!newViewerConfig.viewerCameraInfo[i].Equals(this.viewerConfig.viewerCameraInfo[i]))
                    {
                        compareValue = false;
                        break;
                    }
                }
                // A change is reported if any camera entry, any listed viewer field or the
                // background colour differs. viewSplit is not compared because
                // setConfigOutDataForView derives it from startViewer, which is compared.
                if (!(compareValue &&
                        newViewerConfig.viewShowInfo.Equals(this.viewerConfig.viewShowInfo) && 
                        newViewerConfig.viewSeqTime.Equals(this.viewerConfig.viewSeqTime) && 
                        newViewerConfig.viewerFitting.Equals(this.viewerConfig.viewerFitting) && 
                        newViewerConfig.splitLineShow.Equals(this.viewerConfig.splitLineShow) && 
                        newViewerConfig.startViewSeq.Equals(this.viewerConfig.startViewSeq) && 
                        newViewerConfig.startViewer.Equals(this.viewerConfig.startViewer) && 
                        newViewerConfig.customLayoutUse.Equals(this.viewerConfig.customLayoutUse) && 
                        newViewerConfig.customLayoutVSplit.Equals(this.viewerConfig.customLayoutVSplit) && 
                        newViewerConfig.customLayoutHSplit.Equals(this.viewerConfig.customLayoutHSplit)) || 
                    !newBackgroundColorConfig.color.Equals(this.backgroundColorConfig.color))
                {
                    returnValue = true;
                }

                return returnValue;
            }
        }
        /// <summary>
        /// 画面終了時の事項を促す確認ダイアログを表示する
        /// </summary>
        /// <param name="ctrl">呼び出し元コントロール</param>
        /// <returns>変更破棄有無</returns>
        public override bool alterCancelConfirm(object ctrl)
        {
            // true lets the caller go ahead; it stays true when nothing changed or the user
            // accepts discarding.
            bool returnValue = true;

            // When the base check already returns true, the user is not asked.
            if (base.alterCancelConfirm(ctrl))
            {
                return true;
            }

            // isAlterConfigContents calls base.alterCancelConfirm again before comparing the
            // controls with the loaded snapshot.
            if (isAlterConfigContents(ctrl))
            {
                // The title and message keys differ from the save dialog's, so this prompt is
                // about discarding edits rather than saving them.
                string title = m_main.dsAileConfig.getMessageTitle("AS001CNF002");
                string message = m_main.dsAileConfig.getMessage("AS001I007");

                Form_Confirmation form_confirmation = new Form_Confirmation(title, new string[] { message });
                form_confirmation.btnOKEvent += new Form_Confirmation.OK(confirmOKEvent);
                form_confirmation.btnCancelEvent += new Form_Confirmation.Cancel(confirmCancelEvent);

                // OK means discard the edits and continue (true); Cancel returns false so the
                // caller keeps this view open.
                if (form_confirmation.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    returnValue = true;
                }
                else
                {
                    returnValue = false;
                }
            }

            return returnValue;
        }
        /// <summary>
        /// 各コントロールの初期化
        /// </summary>
        private void initControls()
        {
            // ViewerShowInfo each items
            if (m_main != null)
            {
                // Each row array is kept in a field and then turned into combo items; the ref
                // argument receives the index of the row matching the "<key>Default" setting.
                showInfoRows = m_main.dsAileConfig.getViewerShowInfoItems();
                setComboItemFromDataset("ViewerShowInfo", cmbViewerShowInfo, showInfoRows, ref defaultViewShowInfoIndex);

                // Sets the interval box to the configured default; setControlDataFromConfig
                // replaces it when the loaded viewSeqTime is non-empty.
                dsSettings.ViewerSettingDefaultRow defaultValue = m_main.dsAileConfig.getViewerSettingDefaultItems("ViewerSeqTime");
                txtViewerSeqInterval.Text = defaultValue["Value"].ToString();

                // LiveviewFitting each items
                liveviewFittingRows = m_main.dsAileConfig.getLiveviewFittingItem();
                // defaultLiveviewFittingIndex starts at 0 and only changes if a row matches the
                // configured default value.
                setComboItemFromDataset("LiveviewFittingItem", cmbLiveviewFitting, liveviewFittingRows, ref defaultLiveviewFittingIndex);

                // Background Color each items
                backgroundColorItemRows = m_main.dsAileConfig.getBackgroundColorSettingItems();
                // The background colour index field starts from
                // Properties.Settings.Default.DefaultBackgroundColor and is overwritten here when
                // a row matches the dataset's default.
                setComboItemFromDataset("BackgroundColor", cmbLiveviewerBackground, backgroundColorItemRows, ref defaultBackgroundColorIndex);

                // PartingLineSize each items
                partingLineSizeRows = m_main.dsAileConfig.getPartingLineSizeItem();
                setComboItemFromDataset("PartingLineSizeItem", cmbPartingLineSize, partingLineSizeRows, ref defaultPartingLineSizeIndex);
                // StartViewerSplit each items
                viewerSplitRows = m_main.dsAileConfig.getViewerSplitItems();
                // Start viewer values read here are later passed to translateStartViewerSplit,
                // which parses them as integers.
                setComboItemFromDataset("StartViewer", cmbStartViewer, viewerSplitRows, ref defaultStartViewerIndex);
                // StartViewerSeq each items
                startViewerSeqRows = m_main.dsAileConfig.getStartViewerSeqItems();
                setComboItemFromDataset("StartViewerSeq", cmbStartViewerSeq, startViewerSeqRows, ref defaultStartViewSeqIndex);

                // カスタムレイアウト使用 each items
                customLayoutUseRows = m_main.dsAileConfig.getCustomLayoutUseItem();
                // The custom layout use value chosen here is compared against
                // CustomLayoutNoUseIndex in validateViewerSettingInput.
                setComboItemFromDataset("CustomLayoutUse", cmbCustomLayoutUse, customLayoutUseRows, ref defaultCustomLayoutUseIndex);
                // カスタムレイアウト Vertical 分割数 each items
                customLayoutVSplitRows = m_main.dsAileConfig.getCustomLayoutVSplitItem();
                setComboItemFromDataset("CustomLayoutVSplit", cmbCustomLayoutVSplit, customLayoutVSplitRows, ref defaultCustomLayoutVSplitIndex);
                // カスタムレイアウト Horizontal 分割数 each items
                customLayoutHSplitRows = m_main.dsAileConfig.getCustomLayoutHSplitItem();
                setComboItemFromDataset("CustomLayoutHSplit", cmbCustomLayoutHSplit, customLayoutHSplitRows, ref defaultCustomLayoutHSplitIndex);
                // The child viewer setting control is initialised only after every combo box of
                // this control has been filled.
                viewerSettingControl.initControls();
            }
        }
        /// <summary>
        /// Viewer 表示設定の初期化
        /// </summary>
        private void initViewerConfig()
        {
            // Both lists get one empty entry per camera slot, getMaxCameraNumber() in total, so
            // readConfigFile and the child control have placeholders for every slot.
            List<ViewerCameraInfo> cameraDataList = new List<ViewerCameraInfo>();
            cameraConfig = new List<CameraInfo>();
            for (int i = 0; i < getMaxCameraNumber(); i++)
            {
                cameraDataList.Add(new ViewerCameraInfo());
                cameraConfig.Add(new CameraInfo());
            }

            // All ten string fields start empty; setControlDataFromConfig skips empty fields, so
            // any value missing from the file keeps the control's default.
            viewerConfig = new ViewerConfig("", "", "", "", "", "", "", "", "", "", cameraDataList);
        }
        /// <summary>
        /// ライブ映像 背景色設定の初期化
        /// </summary>
        private void initBackgroundColorConfig()
        {
            // Starts from the application's default background colour so a missing colour in the
            // file still leaves a usable value.
            backgroundColorConfig = new BackgroundColorConfig(Properties.Settings.Default.DefaultBackgroundColor);
        }
        /// <summary>
        /// 共通_コンボボックスに指定された項目を設定
        /// </summary>
        /// <param name="itemKey">項目名（ 「ViewerShowInfo」等 ）</param>
        /// <param name="cmbObj">コンボボックスObject</param>
        /// <param name="setDataRows">コンボボックスへ設定する項目データ</param>
        /// <param name="defaultIndex">デフォルト位置のIndex</param>
        private void setComboItemFromDataset(string itemKey, ComboBox cmbObj, DataRow[] setDataRows, ref int defaultIndex)
        {
            // For example itemKey "ViewerShowInfo" looks up the default row
            // "ViewerShowInfoDefault".
            string defaultItemKey = string.Format("{0}Default", itemKey);
            dsSettings.ViewerSettingDefaultRow defaultValue = m_main.dsAileConfig.getViewerSettingDefaultItems(defaultItemKey);

            // Stays default(DictionaryEntry), with null key and value, when no row matches; then
            // no item equals it and defaultIndex keeps the value it came in with.
            DictionaryEntry defaultDisp = new DictionaryEntry();
            int i = 0;
            // Clearing removes the placeholder items added in InitializeComponent, so only dataset
            // rows remain.
            cmbObj.Items.Clear();
            foreach (DataRow row in setDataRows)
            {
                string _defaultValue = defaultValue["Value"].ToString();

                string name = row["Name"].ToString();
                // Values are compared as strings; for example, with a default Value of "1", the
                // row whose Value is "1" gets DefaultValueSign appended to its name and its
                // position is stored in defaultIndex.
                if (row["Value"].ToString().Equals(_defaultValue))
                {
                    name = name + " " + Properties.Settings.Default.DefaultValueSign;
                    // The same name and the same Value object are used for the item added below,
                    // so this entry is equal to it under DictionaryEntry's field-wise struct
                    // equality.
                    defaultDisp = new DictionaryEntry(name, row["Value"]);

                    // Written through ref to the caller's field; if several rows carry the default
                    // value, the last one wins.
                    defaultIndex = i;
                }

                cmbObj.Items.Add(new DictionaryEntry(name, row["Value"]));
                i++;
            }
            // Items are DictionaryEntry values: Key is the shown name and Value is what gets
            // stored in the config.
            cmbObj.DisplayMember = "Key";
            cmbObj.ValueMember = "Value";
            // Selection works through equality with the matching item added above; with no match
            // the default entry selects nothing.
            cmbObj.SelectedItem = defaultDisp;
        }
        /// <summary>
        /// 表示設定ファイル読み込みと カメラidと画面名のHashを作成
        /// </summary>
        private void readConfigFile()
        {
            // Nothing is read while m_main is null, leaving the empty configs from
            // initViewerConfig.
            if (m_main != null)
            {
                // 表示設定ファイル読み込み
                m_main.readViewerConfig(ref this.viewerConfig, ref this.cameraConfig);

                // 表示欄数Viewerの数以上の配列数あればViewerの数まで削除する
                int maxNum = getMaxCameraNumber();
                // For example, if getMaxCameraNumber() is 16 and 20 entries were read,
                // RemoveRange(16, 4) drops the four extra entries.
                if (maxNum < viewerConfig.viewerCameraInfo.Count)
                {
                    viewerConfig.viewerCameraInfo.RemoveRange(maxNum, viewerConfig.viewerCameraInfo.Count - maxNum);
                }

                // ライブ映像 背景色設定ファイル読み込み
                m_main.readBackgroundColorConfig(ref this.backgroundColorConfig);
            }
        }
        /// <summary>
        /// 画面の表示項目を定義ファイルの値に基づき調整
        /// </summary>
        public void setControlDataFromConfig()
        {
            // Each block below follows one pattern: an empty loaded value leaves the control as
            // initControls set it; otherwise the item whose Value string equals it is selected,
            // else the stored default index.
            if (m_main != null)
            {
                // If no item matches and defaultViewShowInfoIndex is still -1, SelectedIndex
                // becomes -1 and the combo box shows no selection.
                if (!this.viewerConfig.viewShowInfo.Equals(""))
                {
                    int iDefaultIndex = defaultViewShowInfoIndex; 
                    for (int i = 0; i < cmbViewerShowInfo.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbViewerShowInfo.Items[i];
                        if (this.viewerConfig.viewShowInfo.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbViewerShowInfo.SelectedIndex = iDefaultIndex;
                }
                if (!this.viewerConfig.viewSeqTime.Equals(""))
                {
                    // Copied as stored, without range checks; validation happens only on save.
                    txtViewerSeqInterval.Text = this.viewerConfig.viewSeqTime;
                }
                if (!this.viewerConfig.viewerFitting.Equals(""))
                {
                    int iDefaultIndex = defaultLiveviewFittingIndex; 
                    for (int i = 0; i < cmbLiveviewFitting.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbLiveviewFitting.Items[i];
                        if (this.viewerConfig.viewerFitting.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbLiveviewFitting.SelectedIndex = iDefaultIndex;
                }
                // splitLineShow is matched against the parting line size items.
                if (!this.viewerConfig.splitLineShow.Equals(""))
                {
                    int iDefaultIndex = defaultPartingLineSizeIndex; 
                    for (int i = 0; i < cmbPartingLineSize.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbPartingLineSize.Items[i];
                        if (this.viewerConfig.splitLineShow.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbPartingLineSize.SelectedIndex = iDefaultIndex;
                }
                // Matched against the untranslated start viewer value, not viewSplit.
                if (!this.viewerConfig.startViewer.Equals(""))
                {
                    int iDefaultIndex = defaultStartViewerIndex; 
                    for (int i = 0; i < cmbStartViewer.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbStartViewer.Items[i];
                        if (this.viewerConfig.startViewer.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbStartViewer.SelectedIndex = iDefaultIndex;
                }
                if (!this.viewerConfig.startViewSeq.Equals(""))
                {
                    int iDefaultIndex = defaultStartViewSeqIndex; 
                    for (int i = 0; i < cmbStartViewerSeq.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbStartViewerSeq.Items[i];
                        if (this.viewerConfig.startViewSeq.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbStartViewerSeq.SelectedIndex = iDefaultIndex;
                }
                if (!this.viewerConfig.customLayoutUse.Equals(""))
                {
                    int iDefaultIndex = defaultCustomLayoutUseIndex; 
                    for (int i = 0; i < cmbCustomLayoutUse.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbCustomLayoutUse.Items[i];
                        if (this.viewerConfig.customLayoutUse.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbCustomLayoutUse.SelectedIndex = iDefaultIndex;
                }
                if (!this.viewerConfig.customLayoutVSplit.Equals(""))
                {
                    int iDefaultIndex = defaultCustomLayoutVSplitIndex; 
                    for (int i = 0; i < cmbCustomLayoutVSplit.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbCustomLayoutVSplit.Items[i];
                        if (this.viewerConfig.customLayoutVSplit.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbCustomLayoutVSplit.SelectedIndex = iDefaultIndex;
                }
                if (!this.viewerConfig.customLayoutHSplit.Equals(""))
                {
                    int iDefaultIndex = defaultCustomLayoutHSplitIndex; 
                    for (int i = 0; i < cmbCustomLayoutHSplit.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbCustomLayoutHSplit.Items[i];
                        if (this.viewerConfig.customLayoutHSplit.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbCustomLayoutHSplit.SelectedIndex = iDefaultIndex;
                }

                // カメラ設定情報
                viewerSettingControl.setControlDataFromConfig(this.viewerConfig.viewerCameraInfo, cameraConfig);

                // The background colour lives in its own config and is matched against
                // cmbLiveviewerBackground the same way.
                if (!this.backgroundColorConfig.color.Equals(""))
                {
                    int iDefaultIndex = defaultBackgroundColorIndex; 
                    for (int i = 0; i < cmbLiveviewerBackground.Items.Count; i++)
                    {
                        DictionaryEntry item = (DictionaryEntry)cmbLiveviewerBackground.Items[i];
                        if (this.backgroundColorConfig.color.Equals(item.Value.ToString()))
                        {
                            iDefaultIndex = i;
                            break;
                        }
                    }
                    cmbLiveviewerBackground.SelectedIndex = iDefaultIndex;
                }
            }
        }
        /// <summary>
        /// OK(Default button)
        /// </summary>
        private void confirmOKEvent()
        {
        }
        /// <summary>
        /// Cancel
        /// </summary>
        private void confirmCancelEvent()
        {
        }
        /// <summary>
        /// 出力用表示設定情報の設定
        /// </summary>
        /// <param name="viewerConfig">Viewer情報</param>
        /// <param name="backgroundColorConfig">BackgroundColor情報</param>
        private void setConfigOutDataForView(ref ViewerConfig viewerConfig,ref BackgroundColorConfig backgroundColorConfig)
        {
            // Placeholders with an empty string value, so an unselected combo box yields ""
            // instead of a null reference at the ToString calls below.
            DictionaryEntry viewShowInfo = new DictionaryEntry("", "");
            DictionaryEntry liveviewFitting = new DictionaryEntry("", "");
            DictionaryEntry partingLineSize = new DictionaryEntry("", "");
            DictionaryEntry startViewer = new DictionaryEntry("", "");
            DictionaryEntry startViewerSeq = new DictionaryEntry("", "");
            DictionaryEntry customLayoutUse = new DictionaryEntry("", "");
            DictionaryEntry customLayoutVSplit = new DictionaryEntry("", "");
            DictionaryEntry customLayoutHSplit = new DictionaryEntry("", "");
            DictionaryEntry backgroundColor = new DictionaryEntry("", "");
            if (cmbViewerShowInfo.SelectedItem != null)
            {
                viewShowInfo = (DictionaryEntry)cmbViewerShowInfo.SelectedItem;
            }
            if (cmbLiveviewFitting.SelectedItem != null)
            {
                liveviewFitting = (DictionaryEntry)cmbLiveviewFitting.SelectedItem;
            }
            if (cmbPartingLineSize.SelectedItem != null)
            {
                partingLineSize = (DictionaryEntry)cmbPartingLineSize.SelectedItem;
            }
            if (cmbStartViewer.SelectedItem != null)
            {
                startViewer = (DictionaryEntry)cmbStartViewer.SelectedItem;
            }
            if (cmbStartViewerSeq.SelectedItem != null)
            {
                startViewerSeq = (DictionaryEntry)cmbStartViewerSeq.SelectedItem;
            }
            if (cmbCustomLayoutUse.SelectedItem != null)
            {
                customLayoutUse = (DictionaryEntry)cmbCustomLayoutUse.SelectedItem;
            }
            if (cmbCustomLayoutVSplit.SelectedItem != null)
            {
                customLayoutVSplit = (DictionaryEntry)cmbCustomLayoutVSplit.SelectedItem;
            }
            if (cmbCustomLayoutHSplit.SelectedItem != null)
            {
                customLayoutHSplit = (DictionaryEntry)cmbCustomLayoutHSplit.SelectedItem;
            }

            viewerConfig.viewShowInfo = viewShowInfo.Value.ToString();
            // The text is passed through UtilString.TrimHeadZeroString before storing, so the
            // stored string can differ from what the box shows, and isAlterConfigContents compares
            // this processed form.
            viewerConfig.viewSeqTime = UtilString.TrimHeadZeroString(txtViewerSeqInterval.Text);
            viewerConfig.viewerFitting = liveviewFitting.Value.ToString();
            viewerConfig.splitLineShow = partingLineSize.Value.ToString();
            viewerConfig.startViewer = startViewer.Value.ToString();
            // viewSplit is never read from a control; it is always recomputed from the start
            // viewer value.
            viewerConfig.viewSplit = translateStartViewerSplit(viewerConfig.startViewer);
            viewerConfig.startViewSeq = startViewerSeq.Value.ToString();
            viewerConfig.customLayoutUse = customLayoutUse.Value.ToString();
            viewerConfig.customLayoutVSplit = customLayoutVSplit.Value.ToString();
            viewerConfig.customLayoutHSplit = customLayoutHSplit.Value.ToString();

            // The camera list is rebuilt from scratch with one entry per viewer,
            // getMaxViewerNumber() entries, each built by the child control from its own controls
            // and cameraConfig.
            viewerConfig.viewerCameraInfo = new List<ViewerCameraInfo>();
            for (int viewerNo = 0; viewerNo < getMaxViewerNumber(); viewerNo++)
            {
                viewerConfig.viewerCameraInfo.Add(viewerSettingControl.getViewerCameraInfo(viewerNo, cameraConfig));
            }
                        
            if (cmbLiveviewerBackground.SelectedItem != null)
            {
                backgroundColor = (DictionaryEntry)cmbLiveviewerBackground.SelectedItem;
            }
            // Set last and independently of the viewer fields; an unselected colour combo stores
            // "".
            backgroundColorConfig.color = backgroundColor.Value.ToString();
        }
        /// <summary>
        /// スタート モニタ 分割数 変換処理
        /// </summary>
        /// <param name="startViewer">スタート モニタ 分割数</param>
        /// <returns>変換後設定値</returns>
        private string translateStartViewerSplit(string startViewer)
        {
            string returnValue = string.Empty;
            // Parsing normalises the value: "04" becomes 4 and is written back as "4" by the
            // default branch.
            int startViewerInt = int.Parse(startViewer);
            switch (startViewerInt)
            {
                // Start viewer value 10 is stored as split "3".
                case 10:        //６分割A：１＋３＋ワイプ２＋ワイプ１
                    returnValue = "3";
                    break;
                // Start viewer value 11 is stored as split "8".
                case 11:        //６分割B：１＋３＋ワイプ２＋ワイプ１＋(ワイプ２右下一部)
                    returnValue = "8";
                    break;
                default:
                    // Every other value maps to itself, for example "4" stays "4".
                    returnValue = startViewerInt.ToString();
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// 入力チェック処理
        /// </summary>
        /// <param name="message">入力エラーメッセージ追加用文字列</param>
        /// <returns>チェック結果</returns>
        private bool validateViewerSettingInput(ref string message)
        {
            // Checks run in order, and each runs only if the previous one passed, so message holds
            // the first failure found.
            bool result = true;
            if (result)
            {
                result = IsValidateTxtBoxSecond(this.txtViewerSeqInterval.Text, ref message);
            }
            if (result)
            {
                DictionaryEntry startViewer = (DictionaryEntry)cmbStartViewer.SelectedItem;
                // The combination is rejected only when custom layout use equals
                // CustomLayoutNoUseIndex and the start viewer value equals CustomLayoutNormalIndex
                // or CustomLayoutVerticalIndex; any other pairing passes.
                if (((DictionaryEntry)cmbCustomLayoutUse.SelectedItem).Value.ToString().Equals(Properties.Settings.Default.CustomLayoutNoUseIndex))
                {
                    if (startViewer.Value.ToString().Equals(Properties.Settings.Default.CustomLayoutNormalIndex) ||
                        startViewer.Value.ToString().Equals(Properties.Settings.Default.CustomLayoutVerticalIndex))
                    {
                        message = m_main.dsAileConfig.getMessage("AS004E003");
                        result = false;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// TextBox の 入力値チェック処理
        /// </summary>
        /// <param name="seqTime">入力値</param>
        /// <param name="message">入力エラーメッセージ追加用文字列</param>
        /// <returns>チェック結果</returns>
        private bool IsValidateTxtBoxSecond(string seqTime, ref string message)
        {
            // Empty text and out-of-range numbers produce the same message, AS004E002.
            bool result = true;
            if (seqTime.Equals(""))
            {
                result = false;
                message = m_main.dsAileConfig.getMessage("AS004E002");
            }
            if (result)
            {
                // Reached only with non-empty text; with MaxLength 2 the box holds at most two
                // characters.
                int seq = int.Parse(seqTime);
                // Bounds are inclusive: "4" fails, "5" and "60" pass, "61" fails.
                if (seq < MIN_VIEWER_SEQ_INTERVAL_TIME || seq > MAX_VIEWER_SEQ_INTERVAL_TIME)
                {
                    result = false;
                    message = m_main.dsAileConfig.getMessage("AS004E002");
                }
            }
            return result;
        }
        /// <summary>
        /// このコントロールによって使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and it is not null; base.Dispose
            // runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region ******** private void InitializeComponent() ********
        /// <summary>
        /// Lays out four panels and the save button; the combo box items added here are replaced by
        /// setComboItemFromDataset once m_main is set, and the interval box starts at "10" until
        /// initControls overwrites it.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCustomLayoutSetting = new System.Windows.Forms.Panel();
            this.cmbCustomLayoutHSplit = new System.Windows.Forms.ComboBox();
            this.cmbCustomLayoutUse = new System.Windows.Forms.ComboBox();
            this.lblCustomLayoutSetting = new System.Windows.Forms.Label();
            this.cmbCustomLayoutVSplit = new System.Windows.Forms.ComboBox();
            this.lblCustomLayoutHSplit = new System.Windows.Forms.Label();
            this.lblCustomLayoutUse = new System.Windows.Forms.Label();
            this.lblCustomLayoutVSplit = new System.Windows.Forms.Label();
            this.pnlVariousViewSetting = new System.Windows.Forms.Panel();
            this.cmbLiveviewerBackground = new System.Windows.Forms.ComboBox();
            this.lblLiveviewerBackground = new System.Windows.Forms.Label();
            this.lblViewerSeqIntervalPostfix = new System.Windows.Forms.Label();
            this.cmbPartingLineSize = new System.Windows.Forms.ComboBox();
            this.cmbViewerShowInfo = new System.Windows.Forms.ComboBox();
            this.txtViewerSeqInterval = new System.Windows.Forms.TextBox();
            this.cmbLiveviewFitting = new System.Windows.Forms.ComboBox();
            this.lblPartingLine = new System.Windows.Forms.Label();
            this.lblViewerShowInfo = new System.Windows.Forms.Label();
            this.lblLiveviewfitting = new System.Windows.Forms.Label();
            this.lblViewerSeqInterval = new System.Windows.Forms.Label();
            this.pnlStartMonitor = new System.Windows.Forms.Panel();
            this.cmbStartViewer = new System.Windows.Forms.ComboBox();
            this.cmbStartViewerSeq = new System.Windows.Forms.ComboBox();
            this.lblStartViewerSeq = new System.Windows.Forms.Label();
            this.lblStartViewerSplit = new System.Windows.Forms.Label();
            this.lblStartMonitorSetting = new System.Windows.Forms.Label();
            this.pnlCameraViewSetting = new System.Windows.Forms.Panel();
            this.picBoxCameraViewSetting = new System.Windows.Forms.PictureBox();
            this.lblCameraViewSetting = new System.Windows.Forms.Label();
            this.viewerSettingControl = new NetworkMoniteringnitWellatia7.ViewerSettingControl();
            this.btnSaveConfigure = new System.Windows.Forms.Button();
            this.pnlCustomLayoutSetting.SuspendLayout();
            this.pnlVariousViewSetting.SuspendLayout();
            this.pnlStartMonitor.SuspendLayout();
            this.pnlCameraViewSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCameraViewSetting)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCustomLayoutSetting
            // 
            this.pnlCustomLayoutSetting.BackColor = System.Drawing.Color.White;
            this.pnlCustomLayoutSetting.Controls.Add(this.cmbCustomLayoutHSplit);
            this.pnlCustomLayoutSetting.Controls.Add(this.cmbCustomLayoutUse);
            this.pnlCustomLayoutSetting.Controls.Add(this.lblCustomLayoutSetting);
            this.pnlCustomLayoutSetting.Controls.Add(this.cmbCustomLayoutVSplit);
            this.pnlCustomLayoutSetting.Controls.Add(this.lblCustomLayoutHSplit);
            this.pnlCustomLayoutSetting.Controls.Add(this.lblCustomLayoutUse);
            this.pnlCustomLayoutSetting.Controls.Add(this.lblCustomLayoutVSplit);
            this.pnlCustomLayoutSetting.Location = new System.Drawing.Point(7, 501);
            this.pnlCustomLayoutSetting.Name = "pnlCustomLayoutSetting";
            this.pnlCustomLayoutSetting.Size = new System.Drawing.Size(665, 97);
            this.pnlCustomLayoutSetting.TabIndex = 4;
            // 
            // cmbCustomLayoutHSplit
            // 
            this.cmbCustomLayoutHSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomLayoutHSplit.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCustomLayoutHSplit.FormattingEnabled = true;
            this.cmbCustomLayoutHSplit.IntegralHeight = false;
            this.cmbCustomLayoutHSplit.Items.AddRange(new object[] {
            "6分割*",
            "5分割",
            "4分割",
            "3分割",
            "2分割",
            "1分割"});
            this.cmbCustomLayoutHSplit.Location = new System.Drawing.Point(510, 63);
            this.cmbCustomLayoutHSplit.Name = "cmbCustomLayoutHSplit";
            this.cmbCustomLayoutHSplit.Size = new System.Drawing.Size(110, 26);
            this.cmbCustomLayoutHSplit.TabIndex = 3;
            // 
            // cmbCustomLayoutUse
            // 
            this.cmbCustomLayoutUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomLayoutUse.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCustomLayoutUse.FormattingEnabled = true;
            this.cmbCustomLayoutUse.Items.AddRange(new object[] {
            "しない*",
            "する"});
            this.cmbCustomLayoutUse.Location = new System.Drawing.Point(184, 32);
            this.cmbCustomLayoutUse.Name = "cmbCustomLayoutUse";
            this.cmbCustomLayoutUse.Size = new System.Drawing.Size(110, 26);
            this.cmbCustomLayoutUse.TabIndex = 1;
            // 
            // lblCustomLayoutSetting
            // 
            this.lblCustomLayoutSetting.AutoSize = true;
            this.lblCustomLayoutSetting.BackColor = System.Drawing.SystemColors.Info;
            this.lblCustomLayoutSetting.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCustomLayoutSetting.Location = new System.Drawing.Point(11, 7);
            this.lblCustomLayoutSetting.Name = "lblCustomLayoutSetting";
            this.lblCustomLayoutSetting.Size = new System.Drawing.Size(116, 18);
            this.lblCustomLayoutSetting.TabIndex = 99;
            this.lblCustomLayoutSetting.Text = "カスタムレイアウト";
            // 
            // cmbCustomLayoutVSplit
            // 
            this.cmbCustomLayoutVSplit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomLayoutVSplit.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbCustomLayoutVSplit.FormattingEnabled = true;
            this.cmbCustomLayoutVSplit.Items.AddRange(new object[] {
            "6分割*",
            "5分割",
            "4分割",
            "3分割",
            "2分割",
            "1分割"});
            this.cmbCustomLayoutVSplit.Location = new System.Drawing.Point(184, 64);
            this.cmbCustomLayoutVSplit.Name = "cmbCustomLayoutVSplit";
            this.cmbCustomLayoutVSplit.Size = new System.Drawing.Size(110, 26);
            this.cmbCustomLayoutVSplit.TabIndex = 2;
            // 
            // lblCustomLayoutHSplit
            // 
            this.lblCustomLayoutHSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCustomLayoutHSplit.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCustomLayoutHSplit.Location = new System.Drawing.Point(336, 63);
            this.lblCustomLayoutHSplit.Name = "lblCustomLayoutHSplit";
            this.lblCustomLayoutHSplit.Size = new System.Drawing.Size(168, 26);
            this.lblCustomLayoutHSplit.TabIndex = 99;
            this.lblCustomLayoutHSplit.Text = "横分割数";
            this.lblCustomLayoutHSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomLayoutUse
            // 
            this.lblCustomLayoutUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCustomLayoutUse.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCustomLayoutUse.Location = new System.Drawing.Point(10, 31);
            this.lblCustomLayoutUse.Name = "lblCustomLayoutUse";
            this.lblCustomLayoutUse.Size = new System.Drawing.Size(168, 26);
            this.lblCustomLayoutUse.TabIndex = 99;
            this.lblCustomLayoutUse.Text = "レイアウト使用";
            this.lblCustomLayoutUse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCustomLayoutVSplit
            // 
            this.lblCustomLayoutVSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblCustomLayoutVSplit.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblCustomLayoutVSplit.Location = new System.Drawing.Point(10, 63);
            this.lblCustomLayoutVSplit.Name = "lblCustomLayoutVSplit";
            this.lblCustomLayoutVSplit.Size = new System.Drawing.Size(168, 26);
            this.lblCustomLayoutVSplit.TabIndex = 99;
            this.lblCustomLayoutVSplit.Text = "縦分割数";
            this.lblCustomLayoutVSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlVariousViewSetting
            // 
            this.pnlVariousViewSetting.BackColor = System.Drawing.Color.White;
            this.pnlVariousViewSetting.Controls.Add(this.cmbLiveviewerBackground);
            this.pnlVariousViewSetting.Controls.Add(this.lblLiveviewerBackground);
            this.pnlVariousViewSetting.Controls.Add(this.lblViewerSeqIntervalPostfix);
            this.pnlVariousViewSetting.Controls.Add(this.cmbPartingLineSize);
            this.pnlVariousViewSetting.Controls.Add(this.cmbViewerShowInfo);
            this.pnlVariousViewSetting.Controls.Add(this.txtViewerSeqInterval);
            this.pnlVariousViewSetting.Controls.Add(this.cmbLiveviewFitting);
            this.pnlVariousViewSetting.Controls.Add(this.lblPartingLine);
            this.pnlVariousViewSetting.Controls.Add(this.lblViewerShowInfo);
            this.pnlVariousViewSetting.Controls.Add(this.lblLiveviewfitting);
            this.pnlVariousViewSetting.Controls.Add(this.lblViewerSeqInterval);
            this.pnlVariousViewSetting.Location = new System.Drawing.Point(7, 323);
            this.pnlVariousViewSetting.Name = "pnlVariousViewSetting";
            this.pnlVariousViewSetting.Size = new System.Drawing.Size(665, 106);
            this.pnlVariousViewSetting.TabIndex = 2;
            // 
            // cmbLiveviewerBackground
            // 
            this.cmbLiveviewerBackground.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLiveviewerBackground.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbLiveviewerBackground.FormattingEnabled = true;
            this.cmbLiveviewerBackground.Items.AddRange(new object[] {
            "黒 *",
            "青",
            "水色",
            "紺色"});
            this.cmbLiveviewerBackground.Location = new System.Drawing.Point(184, 72);
            this.cmbLiveviewerBackground.Name = "cmbLiveviewerBackground";
            this.cmbLiveviewerBackground.Size = new System.Drawing.Size(118, 26);
            this.cmbLiveviewerBackground.TabIndex = 5;
            // 
            // lblLiveviewerBackground
            // 
            this.lblLiveviewerBackground.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblLiveviewerBackground.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLiveviewerBackground.Location = new System.Drawing.Point(10, 71);
            this.lblLiveviewerBackground.Name = "lblLiveviewerBackground";
            this.lblLiveviewerBackground.Size = new System.Drawing.Size(168, 26);
            this.lblLiveviewerBackground.TabIndex = 99;
            this.lblLiveviewerBackground.Text = "ライブ映像背景色";
            this.lblLiveviewerBackground.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblViewerSeqIntervalPostfix
            // 
            this.lblViewerSeqIntervalPostfix.BackColor = System.Drawing.Color.White;
            this.lblViewerSeqIntervalPostfix.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold);
            this.lblViewerSeqIntervalPostfix.Location = new System.Drawing.Point(558, 8);
            this.lblViewerSeqIntervalPostfix.Name = "lblViewerSeqIntervalPostfix";
            this.lblViewerSeqIntervalPostfix.Size = new System.Drawing.Size(88, 25);
            this.lblViewerSeqIntervalPostfix.TabIndex = 99;
            this.lblViewerSeqIntervalPostfix.Text = "秒(５～６０)";
            this.lblViewerSeqIntervalPostfix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbPartingLineSize
            // 
            this.cmbPartingLineSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPartingLineSize.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbPartingLineSize.FormattingEnabled = true;
            this.cmbPartingLineSize.IntegralHeight = false;
            this.cmbPartingLineSize.Location = new System.Drawing.Point(510, 39);
            this.cmbPartingLineSize.Name = "cmbPartingLineSize";
            this.cmbPartingLineSize.Size = new System.Drawing.Size(110, 26);
            this.cmbPartingLineSize.TabIndex = 4;
            // 
            // cmbViewerShowInfo
            // 
            this.cmbViewerShowInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewerShowInfo.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbViewerShowInfo.FormattingEnabled = true;
            this.cmbViewerShowInfo.Items.AddRange(new object[] {
            "しない*",
            "する"});
            this.cmbViewerShowInfo.Location = new System.Drawing.Point(184, 9);
            this.cmbViewerShowInfo.Name = "cmbViewerShowInfo";
            this.cmbViewerShowInfo.Size = new System.Drawing.Size(118, 26);
            this.cmbViewerShowInfo.TabIndex = 1;
            // 
            // txtViewerSeqInterval
            // 
            this.txtViewerSeqInterval.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.txtViewerSeqInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtViewerSeqInterval.Location = new System.Drawing.Point(510, 7);
            this.txtViewerSeqInterval.MaxLength = 2;
            this.txtViewerSeqInterval.Name = "txtViewerSeqInterval";
            this.txtViewerSeqInterval.Size = new System.Drawing.Size(46, 27);
            this.txtViewerSeqInterval.TabIndex = 2;
            this.txtViewerSeqInterval.Text = "10";
            this.txtViewerSeqInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtViewerSeqInterval.TextChanged += new System.EventHandler(this.txtViewerSeqInterval_TextChanged);
            this.txtViewerSeqInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtViewerSeqInterval_KeyPress);
            // 
            // cmbLiveviewFitting
            // 
            this.cmbLiveviewFitting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLiveviewFitting.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbLiveviewFitting.FormattingEnabled = true;
            this.cmbLiveviewFitting.Location = new System.Drawing.Point(184, 41);
            this.cmbLiveviewFitting.Name = "cmbLiveviewFitting";
            this.cmbLiveviewFitting.Size = new System.Drawing.Size(118, 26);
            this.cmbLiveviewFitting.TabIndex = 3;
            // 
            // lblPartingLine
            // 
            this.lblPartingLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblPartingLine.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblPartingLine.Location = new System.Drawing.Point(336, 39);
            this.lblPartingLine.Name = "lblPartingLine";
            this.lblPartingLine.Size = new System.Drawing.Size(168, 26);
            this.lblPartingLine.TabIndex = 99;
            this.lblPartingLine.Text = "分割線表示";
            this.lblPartingLine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblViewerShowInfo
            // 
            this.lblViewerShowInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblViewerShowInfo.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblViewerShowInfo.Location = new System.Drawing.Point(10, 8);
            this.lblViewerShowInfo.Name = "lblViewerShowInfo";
            this.lblViewerShowInfo.Size = new System.Drawing.Size(168, 26);
            this.lblViewerShowInfo.TabIndex = 99;
            this.lblViewerShowInfo.Text = "情報表示";
            this.lblViewerShowInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLiveviewfitting
            // 
            this.lblLiveviewfitting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblLiveviewfitting.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblLiveviewfitting.Location = new System.Drawing.Point(10, 40);
            this.lblLiveviewfitting.Name = "lblLiveviewfitting";
            this.lblLiveviewfitting.Size = new System.Drawing.Size(168, 26);
            this.lblLiveviewfitting.TabIndex = 99;
            this.lblLiveviewfitting.Text = "ライブ映像画面フィット";
            this.lblLiveviewfitting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblViewerSeqInterval
            // 
            this.lblViewerSeqInterval.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblViewerSeqInterval.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblViewerSeqInterval.Location = new System.Drawing.Point(336, 7);
            this.lblViewerSeqInterval.Name = "lblViewerSeqInterval";
            this.lblViewerSeqInterval.Size = new System.Drawing.Size(168, 26);
            this.lblViewerSeqInterval.TabIndex = 99;
            this.lblViewerSeqInterval.Text = "シーケンス間隔";
            this.lblViewerSeqInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlStartMonitor
            // 
            this.pnlStartMonitor.BackColor = System.Drawing.Color.White;
            this.pnlStartMonitor.Controls.Add(this.cmbStartViewer);
            this.pnlStartMonitor.Controls.Add(this.cmbStartViewerSeq);
            this.pnlStartMonitor.Controls.Add(this.lblStartViewerSeq);
            this.pnlStartMonitor.Controls.Add(this.lblStartViewerSplit);
            this.pnlStartMonitor.Controls.Add(this.lblStartMonitorSetting);
            this.pnlStartMonitor.Location = new System.Drawing.Point(7, 431);
            this.pnlStartMonitor.Name = "pnlStartMonitor";
            this.pnlStartMonitor.Size = new System.Drawing.Size(665, 67);
            this.pnlStartMonitor.TabIndex = 3;
            // 
            // cmbStartViewer
            // 
            this.cmbStartViewer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartViewer.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbStartViewer.FormattingEnabled = true;
            this.cmbStartViewer.IntegralHeight = false;
            this.cmbStartViewer.Items.AddRange(new object[] {
            "４分割",
            "９分割",
            "８分割",
            "２分割",
            "６分割A",
            "６分割B"});
            this.cmbStartViewer.Location = new System.Drawing.Point(184, 31);
            this.cmbStartViewer.Name = "cmbStartViewer";
            this.cmbStartViewer.Size = new System.Drawing.Size(110, 26);
            this.cmbStartViewer.TabIndex = 1;
            // 
            // cmbStartViewerSeq
            // 
            this.cmbStartViewerSeq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStartViewerSeq.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cmbStartViewerSeq.FormattingEnabled = true;
            this.cmbStartViewerSeq.Items.AddRange(new object[] {
            "単画面",
            "多画面*"});
            this.cmbStartViewerSeq.Location = new System.Drawing.Point(510, 31);
            this.cmbStartViewerSeq.Name = "cmbStartViewerSeq";
            this.cmbStartViewerSeq.Size = new System.Drawing.Size(110, 26);
            this.cmbStartViewerSeq.TabIndex = 2;
            // 
            // lblStartViewerSeq
            // 
            this.lblStartViewerSeq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblStartViewerSeq.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblStartViewerSeq.Location = new System.Drawing.Point(336, 31);
            this.lblStartViewerSeq.Name = "lblStartViewerSeq";
            this.lblStartViewerSeq.Size = new System.Drawing.Size(168, 26);
            this.lblStartViewerSeq.TabIndex = 99;
            this.lblStartViewerSeq.Text = "シーケンス";
            this.lblStartViewerSeq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartViewerSplit
            // 
            this.lblStartViewerSplit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.lblStartViewerSplit.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblStartViewerSplit.Location = new System.Drawing.Point(10, 31);
            this.lblStartViewerSplit.Name = "lblStartViewerSplit";
            this.lblStartViewerSplit.Size = new System.Drawing.Size(168, 26);
            this.lblStartViewerSplit.TabIndex = 99;
            this.lblStartViewerSplit.Text = "分割数";
            this.lblStartViewerSplit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblStartMonitorSetting
            // 
            this.lblStartMonitorSetting.AutoSize = true;
            this.lblStartMonitorSetting.BackColor = System.Drawing.SystemColors.Info;
            this.lblStartMonitorSetting.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblStartMonitorSetting.Location = new System.Drawing.Point(11, 8);
            this.lblStartMonitorSetting.Name = "lblStartMonitorSetting";
            this.lblStartMonitorSetting.Size = new System.Drawing.Size(104, 18);
            this.lblStartMonitorSetting.TabIndex = 99;
            this.lblStartMonitorSetting.Text = "スタートモニター";
            // 
            // pnlCameraViewSetting
            // 
            this.pnlCameraViewSetting.BackColor = System.Drawing.Color.White;
            this.pnlCameraViewSetting.Controls.Add(this.picBoxCameraViewSetting);
            this.pnlCameraViewSetting.Controls.Add(this.lblCameraViewSetting);
            this.pnlCameraViewSetting.Controls.Add(this.viewerSettingControl);
            this.pnlCameraViewSetting.Location = new System.Drawing.Point(7, 6);
            this.pnlCameraViewSetting.Name = "pnlCameraViewSetting";
            this.pnlCameraViewSetting.Size = new System.Drawing.Size(665, 314);
            this.pnlCameraViewSetting.TabIndex = 1;
            // 
            // picBoxCameraViewSetting
            // 
            this.picBoxCameraViewSetting.Image = global::NetworkMoniteringnitWellatia7.Properties.Resources.CameraViewSettingSubIcon;
            this.picBoxCameraViewSetting.Location = new System.Drawing.Point(5, 2);
            this.picBoxCameraViewSetting.Name = "picBoxCameraViewSetting";
            this.picBoxCameraViewSetting.Size = new System.Drawing.Size(25, 25);
            this.picBoxCameraViewSetting.TabIndex = 100;
            this.picBoxCameraViewSetting.TabStop = false;
            // 
            // lblCameraViewSetting
            // 
            this.lblCameraViewSetting.AutoSize = true;
            this.lblCameraViewSetting.Font = new System.Drawing.Font("メイリオ", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCameraViewSetting.Location = new System.Drawing.Point(31, 5);
            this.lblCameraViewSetting.Name = "lblCameraViewSetting";
            this.lblCameraViewSetting.Size = new System.Drawing.Size(61, 20);
            this.lblCameraViewSetting.TabIndex = 101;
            this.lblCameraViewSetting.Text = "表示設定";
            // 
            // viewerSettingControl
            // 
            this.viewerSettingControl.Location = new System.Drawing.Point(1, 24);
            this.viewerSettingControl.Margin = new System.Windows.Forms.Padding(2);
            this.viewerSettingControl.Name = "viewerSettingControl";
            this.viewerSettingControl.Size = new System.Drawing.Size(660, 281);
            this.viewerSettingControl.TabIndex = 1;
            // 
            // btnSaveConfigure
            // 
            this.btnSaveConfigure.Location = new System.Drawing.Point(302, 601);
            this.btnSaveConfigure.Name = "btnSaveConfigure";
            this.btnSaveConfigure.Size = new System.Drawing.Size(75, 23);
            this.btnSaveConfigure.TabIndex = 5;
            this.btnSaveConfigure.Text = "設定保存";
            this.btnSaveConfigure.UseVisualStyleBackColor = true;
            this.btnSaveConfigure.Click += new System.EventHandler(this.btnSaveConfigure_Click);
            // 
            // ViewSettingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlCustomLayoutSetting);
            this.Controls.Add(this.pnlVariousViewSetting);
            this.Controls.Add(this.pnlStartMonitor);
            this.Controls.Add(this.pnlCameraViewSetting);
            this.Controls.Add(this.btnSaveConfigure);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ViewSettingControl";
            this.Size = new System.Drawing.Size(678, 632);
            this.Load += new System.EventHandler(this.ViewSettingControl_Load);
            this.pnlCustomLayoutSetting.ResumeLayout(false);
            this.pnlCustomLayoutSetting.PerformLayout();
            this.pnlVariousViewSetting.ResumeLayout(false);
            this.pnlVariousViewSetting.PerformLayout();
            this.pnlStartMonitor.ResumeLayout(false);
            this.pnlStartMonitor.PerformLayout();
            this.pnlCameraViewSetting.ResumeLayout(false);
            this.pnlCameraViewSetting.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCameraViewSetting)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion *** private void InitializeComponent() ***

        #region ******** コントロール ********
        /// <summary>
        /// Control fields created and placed by InitializeComponent; the combo boxes and the
        /// interval box are the ones whose values the save and change checks read.
        /// </summary>
        private System.Windows.Forms.Label lblViewerSeqInterval;
        private System.Windows.Forms.TextBox txtViewerSeqInterval;
        private System.Windows.Forms.Label lblViewerSeqIntervalPostfix;
        private System.Windows.Forms.Label lblStartMonitorSetting;
        private System.Windows.Forms.ComboBox cmbStartViewerSeq;
        private System.Windows.Forms.Label lblStartViewerSeq;
        private System.Windows.Forms.Label lblViewerShowInfo;
        private System.Windows.Forms.Label lblStartViewerSplit;
        private System.Windows.Forms.ComboBox cmbStartViewer;
        private System.Windows.Forms.ComboBox cmbViewerShowInfo;
        private System.Windows.Forms.Button btnSaveConfigure;
        private System.Windows.Forms.Panel pnlCameraViewSetting;
        private System.Windows.Forms.Panel pnlStartMonitor;
        private System.Windows.Forms.PictureBox picBoxCameraViewSetting;
        private System.Windows.Forms.Label lblCameraViewSetting;
        /// <summary>
        /// Child control for per-viewer camera settings; it receives cameraConfig and produces each
        /// ViewerCameraInfo written to the viewer config.
        /// </summary>
        private ViewerSettingControl viewerSettingControl;
        private System.Windows.Forms.Panel pnlVariousViewSetting;
        private System.Windows.Forms.ComboBox cmbPartingLineSize;
        private System.Windows.Forms.ComboBox cmbLiveviewFitting;
        private System.Windows.Forms.Label lblPartingLine;
        private System.Windows.Forms.Label lblLiveviewfitting;
        private System.Windows.Forms.Panel pnlCustomLayoutSetting;
        private System.Windows.Forms.ComboBox cmbCustomLayoutHSplit;
        private System.Windows.Forms.ComboBox cmbCustomLayoutUse;
        private System.Windows.Forms.Label lblCustomLayoutSetting;
        private System.Windows.Forms.ComboBox cmbCustomLayoutVSplit;
        private System.Windows.Forms.Label lblCustomLayoutHSplit;
        private System.Windows.Forms.Label lblCustomLayoutUse;
        private System.Windows.Forms.Label lblCustomLayoutVSplit;
        private System.Windows.Forms.ComboBox cmbLiveviewerBackground;
        private System.Windows.Forms.Label lblLiveviewerBackground;
        #endregion *** コントロール ***
    }
}
