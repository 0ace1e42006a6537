/*
 * Edits one camera entry of a shared camera list inside a WinForms user control.
 * UpdateCameraSettingView receives the list and a position, keeps a working copy of the entry in
 * in_CameraInfo, fills the maker combo and pushes the stored values into the controls through
 * setControlDataFromConfig. Picking a maker fills the model combo. Picking a model reads that
 * model's capability row from dsAileConfig and fills the format, resolution, framerate, channel,
 * rotation, overlay and unit combos through cmbItemAdd and setComboItemsForNeca6.
 * setCameraInfoTemp copies the screen back into in_CameraInfo before a maker or model switch
 * clears it, so typed values carry over. On confirm, IsValidateInputValue checks the input, then
 * setConfigOutDataForView rebuilds a CameraInfo from the controls and writes it into the list for
 * m_main to persist; isAlterConfigContents builds the same record into a copied list and compares
 * it field by field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    public partial class CameraDetailsControl : BaseControl
    {
        // 表示しているページのID
        private int ID;
        // ConfigClass.xmlのcameraの値を受け取る
        private List<CameraInfo> cameraConfigList;
        /// <summary>
        /// Shallow copy of cameraConfigList made in UpdateCameraSettingView. isAlterConfigContents
        /// has setConfigOutDataForView replace slot ID - 1 of this copy with the rebuilt record.
        /// Because only the slot is replaced, the entry held by cameraConfigList is left as it was
        /// and both can be compared.
        /// </summary>
        private List<CameraInfo> newCameraConfigList;
        /// <summary>
        /// Position of the edited entry in cameraConfigList, as passed to UpdateCameraSettingView.
        /// It is used for the new-entry removal in alterCancelConfirm, the unset-port check in the
        /// model handler, the stored subnet in validation and the write made when a new entry is
        /// opened.
        /// </summary>
        private int index;
        /// <summary>
        /// Working copy of the edited entry, made with the CameraInfo copy constructor.
        /// setCameraInfoTemp writes the screen into it before a maker or model switch clears the
        /// controls, and the model handler shows it again afterwards. The copy button replaces it
        /// with a copy of another entry.
        /// </summary>
        private CameraInfo in_CameraInfo;

        #region Control

        /// <summary>
        /// Row tables of named values read from dsAileConfig. cmbItemAdd matches their FIndex
        /// column to decide which Name/Value pairs become combo items. They are loaded on Load and
        /// loaded again on every model change, so they are filled even when m_main was still null
        /// at Load time.
        /// </summary>
        private dsSettings.DeliveryFormatRow[] deliveryFormatRows = null;
        private dsSettings.ResolutionRow[] resolutionRows = null;
        private dsSettings.FrameRateRow[] frameRateRows = null;
        private dsSettings.RotationRow[] rotationRows = null;
        private dsSettings.OverlayRow[] overlayRows = null;
        private dsSettings.ChannelRow[] channelRows = null;

        /// <summary>
        /// Symbols allowed in the user name and password besides letters and digits. The same
        /// string goes to the key filters and to validateCameraUserName/validateCameraPassword, so
        /// what can be typed and what passes the final check use one set.
        /// </summary>
        private string permitInputSymbol = ".-_~!#$%()+-;=^{}@";
        /// <summary>
        /// Narrower symbol set for the host address, shared by its key filters,
        /// validateDomainAddress and the host check in IsValidateInputValue.
        /// </summary>
        private string serverAddrPermitInputSymbol = ".-_";

        //カメラメーカー
        private int makerSelectedIndex = -1;
        /// <summary>
        /// makerSelectedIndex holds the maker position last handled as a real change (-1 for none
        /// yet). This field holds the position it had before that change. The model handler
        /// compares the two, together with modelSelectedIndex, to tell an event repeated by code
        /// from a real selection.
        /// </summary>
        private int previousMakerSelectedIndex = -1;  //内部処理に利用する退避用

        // モデル
        private int modelSelectedIndex = -1;

        /// <summary>
        /// Shows the full host text when it is longer than Settings.HostShowMaxLength. The text is
        /// set in txtCameraHostAddress_TextChanged and setControlDataFromConfig, and cleared in
        /// initEditControl; the delays are set in the constructor.
        /// </summary>
        private ToolTip addressToolTip = new ToolTip();

        /// <summary>
        /// Two places for the framerate row. The normal ones match the designer's third row. The
        /// Neca6 ones are the resolution row's places (label 3,53 and combo 169,50), because the
        /// resolution row is hidden for that maker and the framerate moves up into its slot.
        /// </summary>
        private Point framerateLabelPosNormal = new Point(3, 81);
        private Point framerateLabelPosNeca6 = new Point(3, 53);
        private Point framerateComboPosNormal = new Point(169, 78);
        private Point framerateComboPosNeca6 = new Point(169, 50);
        #endregion

        #region API
        //編集中かどうかの判定
        /// <summary>
        /// カメラ設定の入力内容と元データが一致するかを比較する
        /// 引数：なし
        /// 戻り値：true  不一致はあり
        ///         false 一致
        /// </summary>
        public override bool isAlterConfigContents(Object ctrl)
        {
            // Starts as "no change". setConfigOutDataForView is called with isSave false, so
            // stored multicast values win over the fields, and the rebuilt entry is compared with
            // the stored entry at slot ID - 1.
            bool result = false;
            // When the base class check answers true, true is returned at once and no record is
            // built or compared.
            if (base.alterCancelConfirm(ctrl))
            {
                return true;
            }

            //入力された内容を反映したデータの作成
            setConfigOutDataForView(ID - 1, ref newCameraConfigList, false);

            // Fields left out of the comparison. ID is rewritten from the page ID, ModelNameDummy
            // is never assigned by setConfigOutDataForView, and OnvifMcMethod is copied from the
            // stored entry or forced to "0". A difference in these alone is not reported as an
            // edit.
            List<string> excludeMembers = new List<string>() {
                "ID",
                "ModelNameDummy",
                "OnvifMcMethod"
            };
            // For ONVIF entries setConfigOutDataForView forces Mode to H264Mode and H264Mode to
            // RTSP or over-HTTP, whatever the controls show. Both fields are excluded so that a
            // stored value differing from these forced ones does not by itself count as an edit.
            if (cameraConfigList[ID - 1].Onvif.Equals("1"))
            {
                excludeMembers.Add("Mode");
                excludeMembers.Add("H264Mode");
            }

            // isEqualsExclusiveMembers returns false at the first public field of CameraInfo whose
            // values differ, which makes the result true.
            if (!isEqualsExclusiveMembers(typeof(CameraInfo), newCameraConfigList[ID - 1], cameraConfigList[ID - 1], excludeMembers))
            {
                result = true;
            }

            // True means at least one compared field differs. alterCancelConfirm uses this to
            // decide whether to ask before leaving.
            return result;
        }

        /// <summary>
        /// 編集中の内容を破棄するかの確認
        /// </summary>
        public override bool alterCancelConfirm(Object ctrl)
        {
            // Defaults to true, so an unchanged screen may be left without any dialog.
            bool result = true;
            // Same shortcut as in isAlterConfigContents. This path returns before the new-entry
            // cleanup below.
            if (base.alterCancelConfirm(ctrl))
            {
                return true;
            }

            //入力された内容を反映したデータの作成
            if (isAlterConfigContents(ctrl))
            {
                // Title and body are looked up by message key in dsAileConfig. The confirmation
                // asks whether to discard the edit, so OK means leave.
                string title = m_main.dsAileConfig.getMessageTitle("AS001CNF002");
                string msg = m_main.dsAileConfig.getMessage("AS001I007");
                Form_Confirmation checkForm = new Form_Confirmation(title, new string[] { msg });
                // Both handlers are empty; the user's choice is read only from ShowDialog's
                // result.
                checkForm.btnOKEvent += confirmOKEvent;
                checkForm.btnCancelEvent += confirmCancelEvent;

                // OK keeps result true (discard and leave); any other result makes it false, and
                // the caller stays on this screen.
                if (checkForm.ShowDialog() == DialogResult.OK)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            //新規にカメラの設定を追加し編集中に放棄した場合の復旧処理
            if (result)
            {
                // A new slot is appended to the list with its ID equal to the list count, and its
                // button reads "登録". Discarding the edit removes that last entry, so the list does
                // not keep an empty camera. An existing slot, the last one too, is never removed.
                if (cameraConfigList[index].ID.Equals(cameraConfigList.Count.ToString()) && btnConfirm.Text.Equals("登録"))
                {
                    cameraConfigList.RemoveAt(index);
                }
            }

            // btnBack_Click goes back to the camera configuration screen only when this is true.
            return result;
        }
        #endregion

        public CameraDetailsControl()
        {
            InitializeComponent();

            // The tooltip appears 200 ms after hovering, waits 1000 ms before showing again when
            // the pointer moves between controls, and stays up for 50 s. ShowAlways lets it show
            // even when the form is not active.
            addressToolTip.InitialDelay = 200;
            addressToolTip.ReshowDelay = 1000;
            addressToolTip.AutoPopDelay = 50000;
            addressToolTip.ShowAlways = true;
        }

        private void CameraDetailsControl_Load(object sender, EventArgs e)
        {
            // Without SupportsTransparentBackColor, WinForms rejects Color.Transparent as a
            // BackColor. The style must be set before the color so the parent's background shows
            // through.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.BackColor = System.Drawing.Color.Transparent;

            // m_main can be null, for example in the designer. Loading is skipped then, and the
            // row arrays stay null until the model handler loads them.
            if (m_main != null)
            {
                deliveryFormatRows = m_main.dsAileConfig.getDeliveryFormatRows();
                resolutionRows = m_main.dsAileConfig.getResolutionRows();
                frameRateRows = m_main.dsAileConfig.getFrameRateRows();
                rotationRows = m_main.dsAileConfig.getRotationRows();
                overlayRows = m_main.dsAileConfig.getOverlayRows();
                channelRows = m_main.dsAileConfig.getChannelRows();
            }
        }

        #region CameraMaker
        //CameraMakerの選択時のイベント
        private void cmbCameraMaker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every maker event first disables the edit fields and puts the framerate row back in
            // its normal place; the branches below re-enable what fits the chosen maker.
            setEditControlEnabled(false, framerateLabelPosNormal, framerateComboPosNormal);
            // -1 comes from code clearing the selection (updateCameraDetailView, for example). The
            // fields stay disabled and nothing else changes.
            if (cmbCameraMaker.SelectedIndex == -1)
                return;

            // Maker items are DictionaryEntry(VMakerName, MakerNo) added in
            // updateCameraDetailView: Key is the shown name and Value the maker number.
            DictionaryEntry dic = (DictionaryEntry)cmbCameraMaker.SelectedItem;
            //内部処理的な理由でイベントが起動するケースもあるため明示的に変更されたか確認をする。
            if (makerSelectedIndex != -1 && makerSelectedIndex == cmbCameraMaker.SelectedIndex)
            {
                // The same maker as the one last handled: the model list and data are kept, and
                // only the fields disabled above are enabled again, with the framerate placed for
                // the maker.
                Point framerateLabelPos = framerateLabelPosNormal;
                Point framerateComboPos = framerateComboPosNormal;
                //モデルと表示フォーマットの形式に合わせて表示している
                if (dic.Value.ToString().Equals(Properties.Settings.Default.cameraMakerMeLook3))
                {
                    setMitsubishiForm();
                }
                else if (dic.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    framerateLabelPos = framerateLabelPosNeca6;
                    framerateComboPos = framerateComboPosNeca6;
                    setNeca6Form();
                }
                setEditControlEnabled(true, framerateLabelPos, framerateComboPos);
            }
            else
            {
                // A different maker: the old position is remembered for the model handler and the
                // new one recorded. The screen is saved into in_CameraInfo before initEditControl
                // clears the text boxes. modelSelectedIndex still names the old model here, so
                // setCameraInfoTemp copies the typed text.
                previousMakerSelectedIndex = makerSelectedIndex;
                makerSelectedIndex = cmbCameraMaker.SelectedIndex;
                setCameraInfoTemp();
                // initEditControl empties the combos and text fields. initCameraSettingsControl
                // also disables the setting combos and shows the channel, rotation and overlay
                // rows again, so each maker starts from the full layout.
                initEditControl();
                initCameraSettingsControl();

                // 変更前のイベントによって選択済みのままなのでリセットする
                modelSelectedIndex = -1;

                // Setting the model combo to -1 fires cmbModelName_SelectedIndexChanged, which
                // returns at once for -1. The list is then emptied and locked until models for the
                // new maker are added.
                cmbModelName.SelectedIndex = -1;
                cmbModelName.Items.Clear();
                cmbModelName.Enabled = false;

                // A maker item whose Value is the int -1 gets no model list, and the fields stay
                // disabled.
                if (!dic.Value.Equals(-1))
                {
                    // The branch number is looked up from the maker number and the shown name,
                    // because the same number can appear in the maker list under more than one
                    // name with different model sets.
                    int makerNo = int.Parse(dic.Value.ToString());
                    string vMakerName = dic.Key.ToString();
                    int makerBranchNo = m_main.dsAileConfig.getMakerBranchNo(makerNo, vMakerName);
                    dsSettings.SupportCameraModelRow[] supportModels = m_main.dsAileConfig.getSupportModels(makerNo, makerBranchNo);
                    for (int i = 0; i < supportModels.Length; i++)
                    {
                        // Key is the shown VModelName; Value is ModelName, used for the capability
                        // lookup and saved in the entry.
                        cmbModelName.Items.Add(new DictionaryEntry(
                            supportModels[i].VModelName,    //ModelName
                            supportModels[i].ModelName));   //Value
                    }
                    cmbModelName.DisplayMember = "Key";
                    cmbModelName.ValueMember = "Value";

                    // The model combo is unlocked only when the maker has a real number, so a
                    // model can be picked.
                    cmbModelName.Enabled = true;
                    //メーカーがONVIFの場合はモデル1つのみの設定項目のため、選択状態へ

                    if (makerNo.Equals(int.Parse(Properties.Settings.Default.cameraMakerOnvif)))
                    {
                        // For the ONVIF maker, selecting item 0 runs the model handler at once and
                        // fills the setting combos. For other makers nothing is selected until the
                        // user picks a model.
                        cmbModelName.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbModelName.SelectedIndex = -1;
                    }

                    //モデルと表示フォーマットの形式に合わせて表示している
                    if (dic.Value.ToString().Equals(Properties.Settings.Default.cameraMakerMeLook3))
                    {
                        // The maker-specific limits are applied before any model is chosen:
                        // setMitsubishiForm also sets the port to Settings.mitsubishiPort and
                        // locks it, setNeca6Form locks user name and password, and every other
                        // maker gets the default port.
                        setMitsubishiForm();
                    }
                    else if (dic.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                    {
                        setNeca6Form();
                    }
                    else
                    {
                        //ポート番号を初期化
                        txtCameraPortNumber.Text = Properties.Settings.Default.DefaultPort;
                    }
                    //コントロールの有効、無効切替
                    switchControlViewEnable(dic.Value.ToString(), false);
                }
            }

        }
        /// <summary>
        /// Only for the maker value Settings.cameraMakerNeca6: the framerate combo is usable only
        /// while the selected format's Value is "0". For other makers, or with no format selected,
        /// nothing changes. It is called after a format change and from the Neca6 layout methods.
        /// </summary>
        void switchEnableCmbFormat()
        {
            if (cmbDeliveryFormat.SelectedItem != null && cmbDeliveryFormat.SelectedIndex != -1)
            {
                var maker = (DictionaryEntry)cmbCameraMaker.SelectedItem;

                // The maker cast reads whatever maker is selected when a format exists. Format
                // items are only added after a maker and model are chosen.
                if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    if (((DictionaryEntry)cmbDeliveryFormat.SelectedItem).Value.ToString() == "0")
                    {
                        cmbFramerate.Enabled = true;
                    }
                    else
                    {
                        cmbFramerate.Enabled = false;
                    }
                }
            }
        }
        #endregion
        #region Model
        //Modelの選択時のイベント
        private void cmbModelName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 comes from clearing the model list in the maker handler or
            // updateCameraDetailView; nothing is rebuilt then.
            if (cmbModelName.SelectedIndex == -1)
                return;

            DictionaryEntry maker = (DictionaryEntry)cmbCameraMaker.SelectedItem;
            DictionaryEntry dic = (DictionaryEntry)cmbModelName.SelectedItem;

            // Normal framerate place unless the maker is Neca6, set below. The chosen place is
            // passed to setEditControlEnabled further down.
            var framerateLabelPos = framerateLabelPosNormal;
            var framerateComboPos = framerateComboPosNormal;

            // Repeated event: same maker and model as last handled, and the previous maker
            // position equals the current one. After a real maker switch those two differ, so the
            // first model event after a switch always rebuilds.
            if (makerSelectedIndex == cmbCameraMaker.SelectedIndex
                && modelSelectedIndex != -1 
                && modelSelectedIndex == cmbModelName.SelectedIndex 
                && previousMakerSelectedIndex == makerSelectedIndex)
            {
                // 前回処理のメーカーとモデルが一致している場合は何もしない。
                return;
            }
            else if(maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerOnvif))
            {
                // For the ONVIF maker the current maker position is recorded here as well, since
                // its model is selected from inside the maker handler.
                makerSelectedIndex = cmbCameraMaker.SelectedIndex;
            }

            // Neca6 places the framerate row in the resolution row's place, because its resolution
            // row is hidden.
            if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
            {
                framerateLabelPos = framerateLabelPosNeca6;
                framerateComboPos = framerateComboPosNeca6;
            }

            // The screen is saved into in_CameraInfo only when a model was already shown. On the
            // first selection the controls were just cleared, and saving them would overwrite the
            // loaded entry with blanks and the combo defaults ("1" for channel, overlay and unit,
            // "0" for rotation).
            if (-1 != modelSelectedIndex)
            {
                setCameraInfoTemp();
            }
            modelSelectedIndex = cmbModelName.SelectedIndex;

            // Both groups are emptied before filling, because cmbItemAdd appends to the existing
            // items and must start from an empty list.
            initEditControl();
            initCameraSettingsControl();

            // Loaded again here so the tables exist even if Load ran while m_main was null.
            if (m_main != null)
            {
                deliveryFormatRows = m_main.dsAileConfig.getDeliveryFormatRows();
                resolutionRows = m_main.dsAileConfig.getResolutionRows();
                frameRateRows = m_main.dsAileConfig.getFrameRateRows();
                rotationRows = m_main.dsAileConfig.getRotationRows();
                overlayRows = m_main.dsAileConfig.getOverlayRows();
                channelRows = m_main.dsAileConfig.getChannelRows();
            }

            // A model item with an empty Value has no capability row; the else branch disables and
            // empties the setting combos.
            if (!dic.Value.Equals(""))
            {
                int makerNo = int.Parse(maker.Value.ToString());
                string vMakerName = maker.Key.ToString();
                string modelValue = dic.Value.ToString();

                // Capability rows for this maker name and model. Null means the model is not in
                // the settings data, and an error is shown below.
                dsSettings.CameraSettingParamConfigRow[] initConfigSettings = m_main.dsAileConfig.getCameraModelSetting(makerNo, vMakerName, modelValue);
                // Recording the model in the working copy lets
                // setControlDataFromConfig(in_CameraInfo) below select it and fill the rest.
                in_CameraInfo.ModelName = modelValue;
                if (initConfigSettings != null)
                {
                    string keyName = "";
                    string dataColName = "";

                    //未設定の場合はカメラのデフォルトポート番号 ※120など設定が必要なカメラもある
                    if (cameraConfigList[index].Port.Equals("0"))
                    {
                        // A stored port of "0" is treated as unset, and the default port is shown.
                        // The check reads the stored entry, not the working copy.
                        txtCameraPortNumber.Text = Properties.Settings.Default.DefaultPort;
                    }

                    // Shared through ref by the four format calls: selectedItemCounter is the next
                    // combo position, so items from every column land in one list.
                    // existDefaultItemNumber ends as the position of the last item marked default,
                    // or 0 if none was marked. For example, if column 0 adds three items (0 to 2),
                    // column 1's first item becomes position 3.
                    int selectedItemCounter = 0;
                    int existDefaultItemNumber = 0;
                    // Columns StreamDeliveryFormat0 to StreamDeliveryFormat3 hold the formats for
                    // stream 1 to 4. cmbItemAdd shifts each column's FIndex by colIdx times
                    // FormatList.Length, so the same format bit in column 2 maps to row 2 ×
                    // FormatList.Length + its FIndex. setControlDataFromConfig uses the same
                    // offset per StreamNo.
                    for (int j = 0; j < 4; j++)
                    {
                        // 配信フォーマット
                        keyName = "StreamDeliveryFormat";
                        dataColName = string.Format("{0}{1}", keyName, j.ToString());
                        cmbItemAdd(cmbDeliveryFormat, 
                                   keyName, 
                                   dataColName, 
                                   j,
                                   CameraParamConstant.FormatList, 
                                   initConfigSettings, 
                                   deliveryFormatRows, 
                                   ref selectedItemCounter, 
                                   ref existDefaultItemNumber);
                    }

                    //解像度
                    keyName = "Resolution";
                    // Resolution has one column, so colIdx is 0 and both counters restart, making
                    // the first resolution item position 0.
                    dataColName = string.Format("{0}", keyName);
                    selectedItemCounter = 0;
                    existDefaultItemNumber = 0;
                    cmbItemAdd(cmbResolution,
                               keyName,
                               dataColName,
                               0,
                               CameraParamConstant.ResolutionList,
                               initConfigSettings,
                               resolutionRows,
                               ref selectedItemCounter,
                               ref existDefaultItemNumber);

                    //フレームレート
                    keyName = "FrameRate";
                    dataColName = string.Format("{0}", keyName);
                    selectedItemCounter = 0;
                    existDefaultItemNumber = 0;
                    cmbItemAdd(cmbFramerate,
                               keyName,
                               dataColName,
                               0,
                               CameraParamConstant.FramerateList,
                               initConfigSettings,
                               frameRateRows,
                               ref selectedItemCounter,
                               ref existDefaultItemNumber);

                    // チャンネル設定
                    if (initConfigSettings[0].DefaultChannel != -1)
                    {
                        // DefaultChannel -1 in the capability row means the model has no channel
                        // setting, and the row is hidden instead.
                        keyName = "Channel";
                        dataColName = string.Format("{0}", keyName);
                        selectedItemCounter = 0;
                        existDefaultItemNumber = 0;
                        cmbItemAdd(cmbChannel,
                                   keyName,
                                   dataColName,
                                   0,
                                   CameraParamConstant.ChannelList,
                                   initConfigSettings,
                                   channelRows,
                                   ref selectedItemCounter,
                                   ref existDefaultItemNumber);
                        // The default chosen by cmbItemAdd is replaced with the first channel not
                        // yet used by any entry of model PanaCamGXE500, as computed by
                        // channelAutoSelect.
                        cmbChannel.SelectedIndex = channelAutoSelect();
                    }
                    else
                    {
                        // Hidden for this model only: initCameraSettingsControl, run at the start
                        // of every model change, makes the row visible again.
                        lblChannel.Visible = false;
                        cmbChannel.Visible = false;
                    }

                    // ローテーション設定
                    if (initConfigSettings[0].DefaultRotation != -1)
                    {
                        // Same pattern as channel: DefaultRotation -1 hides the rotation row, any
                        // other value fills it from rotationRows.
                        keyName = "Rotation";
                        dataColName = string.Format("{0}", keyName);
                        selectedItemCounter = 0;
                        existDefaultItemNumber = 0;
                        cmbItemAdd(cmbRotation,
                                   keyName,
                                   dataColName,
                                   0,
                                   CameraParamConstant.RotationList,
                                   initConfigSettings,
                                   rotationRows,
                                   ref selectedItemCounter,
                                   ref existDefaultItemNumber);
                    }
                    else
                    {
                        lblRotation.Visible = false;
                        cmbRotation.Visible = false;
                    }

                    // オーバーレイ設定
                    if (initConfigSettings[0].DefaultOverlay != -1)
                    {
                        // DefaultOverlay -1 hides the overlay row; otherwise it is filled from
                        // overlayRows.
                        keyName = "Overlay";
                        dataColName = string.Format("{0}", keyName);
                        selectedItemCounter = 0;
                        existDefaultItemNumber = 0;
                        cmbItemAdd(cmbOverlay,
                                   keyName,
                                   dataColName,
                                   0,
                                   CameraParamConstant.OverlayList,
                                   initConfigSettings,
                                   overlayRows,
                                   ref selectedItemCounter,
                                   ref existDefaultItemNumber);
                    }
                    else
                    {
                        lblOverlay.Visible = false;
                        cmbOverlay.Visible = false;
                    }

                    //コントロールを有効にし、Comboの中身を入れコンフィグのサンプル値を反映
                    setEditControlEnabled(true, framerateLabelPos, framerateComboPos);

                    // Neca6 adds the unit rows. setControlEnableForNeca6 also empties and locks
                    // user name and password and hides resolution, channel, overlay and rotation.
                    if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                    {
                        string itemFormat = string.Empty;
                        //機能表のカメラ値（ユニット数、ユニット内カメラ数)の取得
                        setControlEnableForNeca6();

                        keyName = "Unit";
                        dataColName = string.Format("{0}", keyName);
                        // Built in two steps: the doubled braces survive this Format as a literal
                        // {0}, so a prefix P gives "P{0}", and setComboItemsForNeca6 puts the unit
                        // number there, for example "P2" for unit 2.
                        itemFormat = string.Format("{0}{{0}}", Properties.Settings.Default.unitItemPrefix);
                        setComboItemsForNeca6(cmbUnit, 
                                              initConfigSettings, 
                                              keyName, 
                                              dataColName, 
                                              itemFormat);

                        keyName = "UnitChannel";
                        dataColName = string.Format("{0}", keyName);
                        // Same two-step format with the number first and
                        // Settings.unitChannelPosfix after it.
                        itemFormat = string.Format("{{0}}{0}", Properties.Settings.Default.unitChannelPosfix);
                        setComboItemsForNeca6(cmbUnitChannel,
                                              initConfigSettings,
                                              keyName,
                                              dataColName,
                                              itemFormat);
                    }
                    else
                    {
                        // Other makers leave the unit combos disabled. setControlDataFromConfig
                        // skips disabled combos, and setConfigOutDataForView writes Unit and
                        // UnitChannel as "0".
                        cmbUnit.Enabled = false;
                        cmbUnitChannel.Enabled = false;
                    }

                    //編集中のカメラ情報を画面に反映する
                    setControlDataFromConfig(in_CameraInfo, false);

                    //モデルと表示フォーマットの形式に合わせて表示している
                    if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerMeLook3))
                    {
                        // Applied last so that nothing later in this handler turns the locked
                        // port, user name or password fields back on.
                        setMitsubishiForm();
                    }
                    else if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                    {
                        setNeca6Form();
                    }
                }
                else
                {
                    // No capability rows: everything is disabled and emptied, then an error names
                    // the model Value through the message format.
                    setEditControlEnabled(false, framerateLabelPos, framerateComboPos);
                    initCameraSettingsControl();
                    string title = m_main.dsAileConfig.getMessageTitle("AS001ERR005");
                    string msg = string.Format(m_main.dsAileConfig.getMessage("AS003E022"), dic.Value);
                    Form_Error form = new Form_Error(title, msg);
                    form.ShowDialog();
                    // A form shown with ShowDialog is not disposed when closed, so it is disposed
                    // here.
                    form.Dispose();
                }
            }
            else
            {
                // A model with an empty Value leaves the setting group disabled and empty.
                setEditControlEnabled(false, framerateLabelPos, framerateComboPos);
                initCameraSettingsControl();
            }
        }

        /// <summary>
        /// Runs on every format change, including the ones made by code while combos are filled or
        /// selected. The multicast address and port are cleared and filled again only from
        /// in_CameraInfo, not from what was typed before.
        /// </summary>
        private void cmbDeliveryFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // マルチキャスト用設定のために初期化
            setMulticastControlEnabled(true);
            // Cleared first so a non-multicast format leaves both fields empty and, through
            // setMulticastControlEnabled, disabled.
            MCIPInputControl.ClearText();
            txtMCPortNumber.Text = "";

            // マルチキャスト用の設定
            if (cmbDeliveryFormat.SelectedItem != null && cmbDeliveryFormat.SelectedIndex != -1)
            {
                DictionaryEntry d = (DictionaryEntry)cmbDeliveryFormat.SelectedItem;
                // Only Values listed in Settings.MulticastFormatValues count as multicast formats.
                // The same list drives RxType in setCameraInfoTemp and setConfigOutDataForView.
                if (Properties.Settings.Default.MulticastFormatValues.Contains(d.Value.ToString()))
                {
                    // Only non-empty saved values are restored, so an entry without multicast data
                    // leaves the fields blank.
                    if ("" != in_CameraInfo.MCAddress)
                    {
                        MCIPInputControl.SetIPAddressFromString(in_CameraInfo.MCAddress);
                    }

                    if ("" != in_CameraInfo.MCDataPort)
                    {
                        txtMCPortNumber.Text = in_CameraInfo.MCDataPort;
                    }
                }

                //フレームレートコンボボックスの有効化/無効化
                switchEnableCmbFormat();
            }
        }
        #endregion
        #region Edit
        /// <summary>
        /// 登録ボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // OK,キャンセルで分岐されている
            Form_Confirmation form = new Form_Confirmation(Properties.Resources.CAMERASETTING, new string[] { m_main.dsAileConfig.getMessage("AS001I004") });
            // Both handlers are empty; the dialog's result decides what happens.
            form.btnOKEvent += confirmOKEvent;
            form.btnCancelEvent += confirmCancelEvent;

            // Input is checked only after the user confirms. A failed check shows an error.
            // Cancelling the save-as dialog ends the click with no message and leaves the screen
            // as it is.
            if (form.ShowDialog() == DialogResult.OK)
            {
                string message = "";
                // 入力エラーチェック
                if (IsValidateInputValue(ref message))
                {
                    // 名前を付けて保存 からのファイル存在チェック
                    if (m_main.saveAs() == DialogResult.OK)
                    {
                        // isSave true makes the multicast values come from the fields, not the
                        // stored entry. cameraConfigList is the same list object the caller passed
                        // to UpdateCameraSettingView, so the caller's list holds the new record at
                        // slot ID - 1.
                        setConfigOutDataForView(ID - 1, ref cameraConfigList, true);
                        // m_main receives the whole list plus the slot that changed and writes the
                        // camera configuration.
                        m_main.writeCameraConfigWithViewConfig(cameraConfigList, ID - 1);

                        // Called after the configuration write, so the saved archive holds the new
                        // camera record.
                        m_main.saveAsZip();

                        string completeMessage = m_main.dsAileConfig.getMessage("AS003I001");
                        Form_Complete complete = new Form_Complete(Properties.Resources.CAMERASETTING, completeMessage);
                        complete.ShowDialog();
                        complete.Dispose();

                        //画面を戻る
                        m_main.changeProgressText(Properties.Resources.CAMERASETTING);
                        //カメラ構成画面に戻る
                        m_main.changeMainControl(Properties.Settings.Default.CameraConfigControlIndex);
                        // Switches the main area back to the camera configuration control and
                        // tells that control it is being shown.
                        m_main.getViewingMainControl().MoveInThisView();
                    }
                }
                else
                {
                    // IsValidateInputValue put the message text into the ref argument; only the
                    // title is looked up here.
                    string title = m_main.dsAileConfig.getMessageTitle("AS001ERR004");
                    Form_Error formError = new Form_Error(title, message);
                    formError.ShowDialog();
                    formError.Dispose();
                }

            }
            // Disposed on every path, whatever the dialog result or validation outcome.
            form.Dispose();
        }
        #endregion

        #region private
        /// <summary>
        /// 画面のコントロールからカメラ情報に反映します。
        /// </summary>
        private void setCameraInfoTemp()
        {
            // カメラメーカー
            if (cmbCameraMaker.SelectedItem != null)
            {
                // The maker is always copied. The maker handler calls this after the combo already
                // shows the new maker, so the new maker number is stored.
                DictionaryEntry maker = (DictionaryEntry)cmbCameraMaker.SelectedItem;
                in_CameraInfo.Maker = maker.Value.ToString();
            }

            // Text fields are copied only once a model has been shown; before that they hold
            // cleared values that would wipe the working copy.
            if (-1 != modelSelectedIndex)
            {
                // カメラ名
                in_CameraInfo.Name = txtCameraName.Text;
                // ユーザー名
                in_CameraInfo.AdminName = txtCameraUserName.Text;
                // パスワード
                in_CameraInfo.AdminPass = txtCameraPassword.Text;
                // ホストアドレス
                in_CameraInfo.Host = txtCameraHostAddress.Text;
                // ポート番号
                in_CameraInfo.Port = txtCameraPortNumber.Text;
                // マルチキャストアドレス
                string s = MCIPInputControl.GetAddressValue();
                // Multicast values only overwrite when non-empty, so a cleared field does not
                // erase the saved address or port.
                if ("" != s)
                {
                    in_CameraInfo.MCAddress = s;
                }
                if ("" != txtMCPortNumber.Text)
                {
                    in_CameraInfo.MCDataPort = txtMCPortNumber.Text;
                }
            }

            // 配信フォーマット
            if (cmbDeliveryFormat.SelectedItem != null)
            {
                DictionaryEntry deliveryFormat = (DictionaryEntry)cmbDeliveryFormat.SelectedItem;

                // StreamNo starts at "1" and becomes 2, 3 or 4 when the format Value is in the
                // matching DeliveryFormatStreamNo list; the first list that matches wins.
                // setConfigOutDataForView uses the same rule.
                in_CameraInfo.StreamNo = "1";
                if (Properties.Settings.Default.DeliveryFormatStreamNo2List.Contains(deliveryFormat.Value.ToString()))
                {
                    in_CameraInfo.StreamNo = "2";
                }
                else if (Properties.Settings.Default.DeliveryFormatStreamNo3List.Contains(deliveryFormat.Value.ToString()))
                {
                    in_CameraInfo.StreamNo = "3";
                }
                else if (Properties.Settings.Default.DeliveryFormatStreamNo4List.Contains(deliveryFormat.Value.ToString()))
                {
                    in_CameraInfo.StreamNo = "4";
                }

                // The codec is chosen from the shown Key text ("H.264" or "H.265") and the
                // transport from the Value lists. The H.265 transport is stored in the same
                // H264Mode field.
                if (deliveryFormat.Key.ToString().Contains("H.264"))
                {
                    in_CameraInfo.Mode = Properties.Settings.Default.H264Mode;
                    
                    if (Properties.Settings.Default.H264OverHttpModeValue.Contains(deliveryFormat.Value.ToString()))
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H264OverHttpMode;
                    }
                    else if (Properties.Settings.Default.H264HttpModeValue.Contains(deliveryFormat.Value.ToString()))
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H264HttpMode;
                    }
                    else
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H264RTSP;
                    }
                }
                else if (deliveryFormat.Key.ToString().Contains("H.265"))
                {
                    in_CameraInfo.Mode = Properties.Settings.Default.H265Mode;
                    
                    if (Properties.Settings.Default.H265OverHttpModeValue.Contains(deliveryFormat.Value.ToString()))
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H265OverHttpMode;
                    }
                    else if (Properties.Settings.Default.H265HttpModeValue.Contains(deliveryFormat.Value.ToString()))
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H265HttpMode;
                    }
                    else
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H265RTSP;
                    }
                }
                else
                {
                    // For MJPEG the H.264 transport already in the working copy is kept, so
                    // switching back to H.264 restores it. An empty or null value becomes RTSP.
                    string tmp = in_CameraInfo.H264Mode;
                    in_CameraInfo.Mode = Properties.Settings.Default.MJPEGMode;
                    if (in_CameraInfo.H264Mode == null || in_CameraInfo.H264Mode.Equals(""))
                    {
                        in_CameraInfo.H264Mode = Properties.Settings.Default.H264RTSP;
                    }
                    else
                    {
                        // MJPEGのときもH.264の設定を保持する
                        in_CameraInfo.H264Mode = tmp;
                    }
                }

                // RxType is reset to "0" on each pass and set to the multicast mode on a match, so
                // it ends as multicast only when the Value is in the list. If the list is empty,
                // RxType is left unchanged.
                foreach (string d in Properties.Settings.Default.MulticastFormatValues)
                {
                    in_CameraInfo.RxType = "0";

                    if (deliveryFormat.Value.ToString().Equals(d))
                    {
                        in_CameraInfo.RxType = Properties.Settings.Default.RxTypeMulticastMode;
                        break;
                    }
                }
            }

            // 解像度
            if (cmbResolution.SelectedItem != null)
            {
                // Resolution and framerate keep their previous working-copy values when nothing is
                // selected. The combos below fall back to fixed values instead.
                DictionaryEntry resolution = (DictionaryEntry)cmbResolution.SelectedItem;
                in_CameraInfo.Resolution = resolution.Value.ToString();
            }

            //  フレームレート
            if (cmbFramerate.SelectedItem != null)
            {
                DictionaryEntry framerate = (DictionaryEntry)cmbFramerate.SelectedItem;
                in_CameraInfo.fps = framerate.Value.ToString();
            }

            // チャネル
            if (cmbChannel.SelectedItem != null)
            {
                DictionaryEntry channel = (DictionaryEntry)cmbChannel.SelectedItem;
                in_CameraInfo.Ch = channel.Value.ToString();
            }
            else
            {
                // No channel selected (for example a hidden row) stores "1". Overlay falls back to
                // "1", rotation to "0", and unit and unit channel to "1".
                in_CameraInfo.Ch = "1";
            }

            // オーバーレイ
            if (cmbOverlay.SelectedItem != null)
            {
                DictionaryEntry d = (DictionaryEntry)cmbOverlay.SelectedItem;
                in_CameraInfo.Overlay = d.Value.ToString();
            }
            else
            {
                in_CameraInfo.Overlay = "1";
            }

            // ローテーション
            if (cmbRotation.SelectedItem != null)
            {
                DictionaryEntry d = (DictionaryEntry)cmbRotation.SelectedItem;
                in_CameraInfo.Rotation = d.Value.ToString();
            }
            else
            {
                in_CameraInfo.Rotation = "0"; // 上下反転しない
            }

            // ユニット
            if (cmbUnit.SelectedItem != null)
            {
                DictionaryEntry d = (DictionaryEntry)cmbUnit.SelectedItem;
                in_CameraInfo.Unit = d.Value.ToString();
            }
            else
            {
                in_CameraInfo.Unit = "1";
            }

            // ユニット内カメラ台数
            if (cmbUnitChannel.SelectedItem != null)
            {
                DictionaryEntry d = (DictionaryEntry)cmbUnitChannel.SelectedItem;
                in_CameraInfo.UnitChannel = d.Value.ToString();
            }
            else
            {
                in_CameraInfo.UnitChannel = "1";
            }
        }
        /// <summary>
        /// 戻るボタン　クリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBack_Click(object sender, EventArgs e)
        {
            //編集中の入力項目を破棄するか確認
            if (alterCancelConfirm(this))
            {
                //画面を戻る
                m_main.changeProgressText("カメラ設定");
                //カメラ構成画面に戻る
                m_main.changeMainControl(Properties.Settings.Default.CameraConfigControlIndex);
                // Reached only when alterCancelConfirm allows leaving. That call may also have
                // removed a newly appended entry from the list.
                m_main.getViewingMainControl().MoveInThisView();
            }
        }

        #region 入力値制限処理
        /// <summary>
        /// カメラユーザー名：入力値制限
        /// </summary>
        private void txtCameraUserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters typed keys to letters, digits and permitInputSymbol.
            // Settings.RegexEscapeWords is passed on with the symbols.
            LimitedInputText.KeyPress_NumericAlphaLimitedSymbol(sender, e, permitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
        }
        /// <summary>
        /// カメラユーザー名　ペースト入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraUserName_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // KeyDown check for the box, given its MaxLength (15 in the designer).
            LimitedInputText.KeyDown_LimitedInputText(textBox, e, textBox.MaxLength);
        }
        /// <summary>
        /// カメラユーザー名のペースト入力に対する入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraUserName_TextChanged(object sender, EventArgs e)
        {
            // Runs the same character filter on text that arrives by paste, which KeyPress does
            // not see.
            LimitedInputText.TextChange_NumericAlphaLimitedSymbol((TextBox)sender, e, permitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
        }
        /// <summary>
        /// カメラパスワード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            LimitedInputText.KeyPress_NumericAlphaLimitedSymbol(sender, e, permitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
        }
        /// <summary>
        /// カメラパスワード ぺースト入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPassword_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            LimitedInputText.KeyDown_LimitedInputText(textBox, e, textBox.MaxLength);
        }
        /// <summary>
        /// カメラパスワード ペースト入力に対する入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPassword_TextChanged(object sender, EventArgs e)
        {
            // Passes the field itself rather than sender; both refer to txtCameraPassword.
            LimitedInputText.TextChange_NumericAlphaLimitedSymbol(txtCameraPassword, e, permitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
        }
        /// <summary>
        /// カメラアドレス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraHostAddress_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            LimitedInputText.KeyDown_LimitedInputText(textBox, e, textBox.MaxLength);
        }
        /// <summary>
        /// カメラアドレス ぺースト入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraHostAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Host address keys use the narrower serverAddrPermitInputSymbol set.
            LimitedInputText.KeyPress_NumericAlphaLimitedSymbol(sender, e, serverAddrPermitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
        }
        /// <summary>
        /// カメラアドレス ペースト入力に対する入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraHostAddress_TextChanged(object sender, EventArgs e)
        {
            LimitedInputText.TextChange_NumericAlphaLimitedSymbol((TextBox)sender, e, serverAddrPermitInputSymbol, Properties.Settings.Default.RegexEscapeWords);
            // After filtering, the tooltip carries the full host text when it is longer than
            // Settings.HostShowMaxLength, and is cleared otherwise.
            if (((TextBox)sender).Text.Length > Properties.Settings.Default.HostShowMaxLength)
            {
                addressToolTip.SetToolTip((TextBox)sender, ((TextBox)sender).Text);
            }
            else
            {
                addressToolTip.SetToolTip((TextBox)sender, "");
            }
        }

        /// <summary>
        /// 切替ポート番号　入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPortNumber_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            LimitedInputText.KeyDown_LimitedInputText(textBox, e, textBox.MaxLength);
        }
        /// <summary>
        /// 切替ポート番号　ペースト入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPortNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits only; the designer limits the port to 5 characters.
            LimitedInputText.KeyPress_Numeric(sender, e);
        }
        /// <summary>
        /// 切替ポート番号　入力に対する入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCameraPortNumber_TextChanged(object sender, EventArgs e)
        {
            // Filters pasted port text to digits as well.
            LimitedInputText.TextChange_Numeric((TextBox)sender, e);
        }

        /// <summary>
        /// マルチキャストポート　入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMCPortNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Multicast port keys are limited to digits, like the camera port.
            LimitedInputText.KeyPress_Numeric(sender, e);
        }
        /// <summary>
        /// マルチキャストポート　ペースト入力制限
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtMCPortNumber_TextChanged(object sender, EventArgs e)
        {
            // Pasted multicast port text is filtered to digits.
            LimitedInputText.TextChange_Numeric((TextBox)sender, e);
        }
        #endregion

        private void btnCopyCameraSetting_Click(object sender, EventArgs e)
        {
            // Works only while the copy combo is enabled and has a selection.
            // UpdateCameraSettingView enables it only when at least one other entry exists.
            if(cmbCopyCameraCandidate.Enabled == true && cmbCopyCameraCandidate.SelectedIndex != -1)
            {
                DictionaryEntry copyCameraTargetCameraDic = (DictionaryEntry)cmbCopyCameraCandidate.SelectedItem;
                // The item Value is the zero-based list position stored in
                // UpdateCameraSettingView. For example, "3CH" carries 2.
                int copyCameraTargetCameraIndex = int.Parse(copyCameraTargetCameraDic.Value.ToString());
                // Positions past the end of the list are ignored.
                if (cameraConfigList.Count > copyCameraTargetCameraIndex)
                {
                    //コピー前のMACアドレスを保持
                    string beforeCopyCameraMac = lblCameraMac.Text;

                    // The working copy becomes a copy of the source entry, then gets back this
                    // camera's MAC from the label, so the copy never takes the other camera's MAC.
                    in_CameraInfo = new CameraInfo(cameraConfigList[copyCameraTargetCameraIndex]);

                    in_CameraInfo.Mac = beforeCopyCameraMac;

                    // isCopy true lays out the rows for the source's maker without clearing the
                    // unit combos.
                    switchControlViewEnable(cameraConfigList[copyCameraTargetCameraIndex].Maker, true);
                    // The model handler runs first with the current model selection and the new
                    // working copy. If no model is selected it returns at once.
                    cmbModelName_SelectedIndexChanged(sender, e);

                    // Selects the source's maker and model, which fires their handlers, then fills
                    // the fields. isCopy leaves the MAC label untouched.
                    setControlDataFromConfig(cameraConfigList[copyCameraTargetCameraIndex], true);
                    if (cameraConfigList[copyCameraTargetCameraIndex].Maker.Equals(Properties.Settings.Default.cameraMakerNeca6)) 
                    {
                        // Set last, after the handlers fired above have placed the row, so a Neca6
                        // source always ends with the raised framerate row.
                        lblFrameRate.Location = framerateLabelPosNeca6;
                        cmbFramerate.Location = framerateComboPosNeca6;
                    }
                }
            }
        }
        #endregion

        public void setID(int id)
        {
            // ID is one-based: ID - 1 is the list slot used by the comparison and save, and the
            // copy list skips position ID - 1.
            ID = id;
        }

        // 設定がない場合はConfigClass.xmlから設定を反映する
        public bool UpdateCameraSettingView(ref List<CameraInfo> cameraInfoList, int index)
        {
            // Stays true unless setControlDataFromConfig reports that the maker or model is
            // unknown.
            bool result = true;

            // Reset so the first maker and model events after opening are treated as real changes
            // and rebuild the combos.
            makerSelectedIndex = -1;
            modelSelectedIndex = -1;

            //cameraで始まるカメラ数の配列の取得
            cameraConfigList = cameraInfoList;
            // New list over the same entries; replacing a slot in it leaves cameraConfigList
            // unchanged.
            newCameraConfigList = new List<CameraInfo>(cameraConfigList);

            this.index = index;
            // The working copy is taken before any handler runs, because the maker and model
            // handlers read and write it.
            in_CameraInfo = new CameraInfo(cameraConfigList[this.index]);
            // Everything except labels is disabled; the back button is enabled again inside
            // setViewAllControlsEnable, and updateCameraDetailView then enables the maker combo.
            setViewAllControlsEnable(this, false);

            updateCameraDetailView();

            //新規に登録する処理ならボタンのラベルを変更
            if (cameraInfoList[index].ID.Equals(""))
            {
                // An empty ID marks an entry not saved yet. alterCancelConfirm later checks for
                // this label to decide whether to remove the appended slot on discard.
                btnConfirm.Text = "登録";
            }
            else
            {
                btnConfirm.Text = "設定保存";
            }

            if (cameraInfoList[index].ID != null)
            {
                result = setControlDataFromConfig(cameraConfigList[index], false);
            }
            // For a new entry a MAC is generated into the label, the fields are filled again, and
            // the built record (isSave false) is written back into the slot. The slot then holds a
            // full record whose ID is the page ID, which alterCancelConfirm compares with the list
            // count.
            if (cameraConfigList[index].ID.Equals(""))
            {
                //Mac　アドレスの自動生成
                lblCameraMac.Text = macAddressGenerator.GenerateMacAddress();
                result = setControlDataFromConfig(cameraConfigList[index], false);
                if (result)
                {
                    setConfigOutDataForView(index, ref cameraConfigList, false);
                }
            }


            // An entry saved with the Neca6 maker gets its unit combos enabled and the Neca6
            // layout.
            if (!cameraConfigList[index].Maker.Equals(""))
            {
                if (cameraConfigList[index].Maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    setControlEnableForNeca6();
                }
            }
            // Disabled until at least one candidate is added below.
            cmbCopyCameraCandidate.Enabled = false;
            btnCopyCameraSetting.Enabled = false;
            if (cameraConfigList.Count > 0)
            {
                cmbCopyCameraCandidate.Items.Clear();
                // Every entry except the one on this page becomes a candidate, shown as
                // "<position+1>CH" with its zero-based position as Value. With three entries and
                // ID 2 the list is "1CH" (0) and "3CH" (2).
                for(int i = 0 ; i < cameraConfigList.Count ; ++i)
                {
                    if (i + 1 == ID)
                    {
                        continue;
                    }
                    string copyCameraCh = string.Format("{0}CH", i + 1);
                    cmbCopyCameraCandidate.Items.Add(new DictionaryEntry(copyCameraCh, i));
                }
                // A one-entry list gives no candidates, and the copy controls stay disabled.
                if (cmbCopyCameraCandidate.Items.Count != 0)
                {
                    cmbCopyCameraCandidate.DisplayMember = "Key";
                    cmbCopyCameraCandidate.ValueMember = "Value";
                    cmbCopyCameraCandidate.SelectedIndex = 0;
                    cmbCopyCameraCandidate.Enabled = true;
                    btnCopyCameraSetting.Enabled = true;
                }
            }

            return result;
        }

        /// <summary>
        /// 全コンポーネントの有無判断無しで操作権限有無を切替
        /// </summary>
        /// <param name="target"></param>
        /// <param name="enabled"></param>
        private void setViewAllControlsEnable(Control target, bool enabled)
        {
            // Walks the child tree depth first and sets Enabled on leaves other than labels, so
            // labels keep their normal look.
            foreach (Control element in target.Controls)
            {
                //IPコントロールの場合は子や兄弟ではないため例外とする
                bool isCameraOrMulticastIPControl = element.GetType() == typeof(IPInputControl);

                // IPInputControl has children of its own but is treated as one leaf, so its inner
                // boxes follow its own Enabled state.
                if (element.HasChildren && !isCameraOrMulticastIPControl)
                {
                    setViewAllControlsEnable(element, enabled);

                }
                else
                {
                    if (element.GetType() != typeof(System.Windows.Forms.Label))
                    {
                        element.Enabled = enabled;
                    }
                }
            }
            // The back button is enabled after any call, so the screen can always be left.
            btnBack.Enabled = true;
        }

        /// <summary>
        /// Rebuilds the maker list from dsAileConfig and returns the screen to a state with no
        /// maker, no model and the normal row layout.
        /// </summary>
        private void updateCameraDetailView()
        {
            //手動で変更を行う前にコンフィグを init
            initEditControl();

            // The model list is cleared before the maker list, so the maker handler fired by the
            // -1 selection below finds nothing to rebuild.
            cmbModelName.SelectedIndex = -1;
            cmbModelName.Items.Clear();

            //Makerの取得
            cmbCameraMaker.SelectedIndex = -1;
            cmbCameraMaker.Items.Clear();
            // Each item is DictionaryEntry(VMakerName, MakerNo); the maker handler and
            // setControlDataFromConfig read the number from Value.
            dsSettings.SupportMakerRow[] supportsMakers = m_main.dsAileConfig.getSupportMakers();
            for (int i = 0; i < supportsMakers.Length; i++)
            {
                cmbCameraMaker.Items.Add(new DictionaryEntry(
                    supportsMakers[i].VMakerName,   //MakerName
                    supportsMakers[i].MakerNo));   //Value
            }
            cmbCameraMaker.DisplayMember = "Key";
            cmbCameraMaker.ValueMember = "Value";
            // Set again after filling so no maker is selected until setControlDataFromConfig or
            // the user picks one.
            cmbCameraMaker.SelectedIndex = -1;
            cmbCameraMaker.Enabled = true;

            //コントロールの有効、無効切替
            switchControlViewEnable("", false);
        }

        /// <summary>
        /// メーカーがNeca-6の項目に切替
        /// </summary>
        private void setControlEnableForNeca6()
        {
            //ユニット設定
            //ユニットカメラ設定
            lblUnit.Visible = true;
            // The unit rows are shown and usable only in this layout; switchControlViewEnable
            // hides them for other makers.
            cmbUnit.Enabled = true;
            cmbUnit.Visible = true;
            lblUnitChannel.Visible = true;
            cmbUnitChannel.Enabled = true;
            cmbUnitChannel.Visible = true;

            //カメラ本体で設定するためカメラ側は操作不可に
            txtCameraUserName.Enabled = false;
            // Cleared as well as locked, because IsValidateInputValue rejects any user name or
            // password for this maker.
            txtCameraUserName.Text = string.Empty;
            txtCameraPassword.Enabled = false;
            txtCameraPassword.Text = string.Empty;

            //フレームレートは取得必要
            lblFrameRate.Visible = true;
            // Disabled here; switchEnableCmbFormat at the end enables it again when the format
            // Value is "0".
            cmbFramerate.Enabled = false;
            cmbFramerate.Visible = true;
            lblFrameRate.Location = framerateLabelPosNeca6;
            cmbFramerate.Location = framerateComboPosNeca6;

            // Resolution, channel, overlay and rotation are hidden and disabled, so
            // setControlDataFromConfig and setConfigOutDataForView skip them.
            lblResolution.Visible = false;
            cmbResolution.Enabled = false;
            cmbResolution.Visible = false;

            // Channel
            lblChannel.Visible = false;
            cmbChannel.Enabled = false;
            cmbChannel.Visible = false;

            // Overlay
            lblOverlay.Visible = false;
            cmbOverlay.Enabled = false;
            cmbOverlay.Visible = false;

            // Rotation
            lblRotation.Visible = false;
            cmbRotation.Enabled = false;
            cmbRotation.Visible = false;

            switchEnableCmbFormat();
        }

        /// <summary>
        /// カメラ情報から、カメラ設定画面に反映します。
        /// </summary>
        /// <returns>カメラ情報が読み込めた場合は真を、
        /// メーカーまたは機種が存在しない場合は偽を返す。</returns>
        private bool setControlDataFromConfig(CameraInfo cameraInfo, bool isCopy)
        {
            // 機種まで反映できたか
            bool control_enable = false;
            //初期定義でエラー防止
            string modelName = string.Empty;

            // Stays in the normal place unless the stored maker is Neca6.
            var framerateLabelPos = framerateLabelPosNormal;
            var framerateComboPos = framerateComboPosNormal;

            // An entry without a maker skips maker and model selection; the text fields below are
            // still filled.
            if (!cameraInfo.Maker.Equals(""))
            {
                // 読み込んだカメラの情報が存在しない場合はエラー
                bool isCameraMakerExist = true;
                // A maker that is not numeric makes int.Parse throw, and the catch treats it as
                // missing.
                try
                {
                    isCameraMakerExist = m_main.dsAileConfig.existMakerNo(int.Parse(cameraInfo.Maker));

                }
                catch
                {
                    // Any failure of the lookup counts as an unknown maker: the error dialog is
                    // shown and false is returned.
                    isCameraMakerExist = false;
                }
                if (!isCameraMakerExist)
                {
                    string title = m_main.dsAileConfig.getMessageTitle("AS001ERR002");
                    string msg = m_main.dsAileConfig.getMessage("AS003E025");
                    Form_Error form = new Form_Error(title, msg);
                    form.ShowDialog();
                    form.Dispose();
                    return false;
                }

                //Makerが一致する項目のIndexを選択（JVCとPanasonicは下で機種名から枝番を求めて選択する）
                if (!cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerJVC) && !cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerPanasonic))
                {
                    // Makers other than the JVC and Panasonic settings are selected straight from
                    // the number. Those two need the model name to find the right list position,
                    // below.
                    int cameraMakerIndex = m_main.dsAileConfig.getMakerViewIndex(int.Parse(cameraInfo.Maker));
                    cmbCameraMaker.SelectedIndex = cameraMakerIndex;
                }
                if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerOnvif))
                {
                    // For the ONVIF maker the model shown is taken from ModelNameDummy; for every
                    // other maker it comes from ModelName.
                    modelName = cameraInfo.ModelNameDummy;
                }
                else
                {
                    modelName = cameraInfo.ModelName;
                }
                if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    framerateLabelPos = framerateLabelPosNeca6;
                    framerateComboPos = framerateComboPosNeca6;
                }
            }

            // No model name: maker only, and control_enable stays false, so the edit fields are
            // not enabled here.
            if (!modelName.Equals(""))
            {
                // JVCはモデル名からメーカーの枝番を取得して選択する
                if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerJVC))
                {
                    // The branch number comes from the model name and picks which of the maker's
                    // list positions to select.
                    int makerBranchNo = m_main.dsAileConfig.getMakerBranchNoFromModelName(
                                        int.Parse(cameraInfo.Maker),
                                        modelName);

                    int cameraMakerIndex = m_main.dsAileConfig.getMakerViewIndex(int.Parse(cameraInfo.Maker), makerBranchNo);
                    cmbCameraMaker.SelectedIndex = cameraMakerIndex;
                }
                // Panasonicはモデル名からPanasonicかPanasonicBBかを判定して選択する
                if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerPanasonic))
                {
                    // A model that is not in branch 1 of the Panasonic maker number is looked up
                    // under the PanasonicBB maker number instead.
                    var modelList = m_main.dsAileConfig.getSupportModelNames(Int32.Parse(cameraInfo.Maker), 1);
                    int panasonicMakerNo = -1;
                    // setConfigOutDataForView maps this back on save: the PanasonicBB maker is
                    // stored as Panasonic unless the model starts with one of the two listed
                    // prefixes.
                    if (!(modelList.Contains(modelName)))
                    {
                        panasonicMakerNo = Int32.Parse(Properties.Settings.Default.cameraMakerPanasonicBB);
                    }
                    else
                    {
                        panasonicMakerNo = Int32.Parse(cameraInfo.Maker);
                    }
                    int makerBranchNo = m_main.dsAileConfig.getMakerBranchNoFromModelName(
                        panasonicMakerNo,
                        modelName);

                    int cameraMakerIndex = m_main.dsAileConfig.getMakerViewIndex(panasonicMakerNo, makerBranchNo);
                    cmbCameraMaker.SelectedIndex = cameraMakerIndex;
                }

                // The model must exist under one of the names that share this maker number;
                // otherwise an error is shown and false is returned.
                List<string> makerNameList = m_main.dsAileConfig.getMakerNames(int.Parse(cameraInfo.Maker));

                //モデルが存在するか
                if (!m_main.dsAileConfig.existEachCameraSetting(makerNameList, modelName))
                {
                    string title = m_main.dsAileConfig.getMessageTitle("AS001ERR005");
                    string msg = string.Format(m_main.dsAileConfig.getMessage("AS003E025"), modelName);
                    Form_Error form = new Form_Error(title, msg);
                    form.ShowDialog();
                    form.Dispose();
                    return false;
                }

                // Reads the maker now selected in the combo, because the JVC and Panasonic
                // branches above may have picked a branch-specific position.
                var dicM = (DictionaryEntry)cmbCameraMaker.SelectedItem;
                int modelIndex = m_main.dsAileConfig.getModelIndex(
                    int.Parse(dicM.Value.ToString()),
                    dicM.Key.ToString(),
                    modelName);

                // Selecting the model fires the model handler, which fills the setting combos.
                // This must come before the format, resolution and other selections below, which
                // search those combo items.
                cmbModelName.SelectedIndex = modelIndex;

                control_enable = true;
            }

            // アクセス情報(カメラ名)
            if (!cameraInfo.Name.Equals(""))
            {
                // Each text field is written only when the stored value is non-empty, so a blank
                // entry keeps what is on screen, such as the default port.
                txtCameraName.Text = cameraInfo.Name;
            }

            // メーカーがMobotix、Neca-6の場合は Config に保存されていても入力不可
            if (!cameraInfo.AdminName.Equals(""))
            {
                // User name and password are never shown for the MeLook3 and Neca6 makers,
                // matching the check in IsValidateInputValue.
                if (!cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerMeLook3)
                    && !cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    txtCameraUserName.Text = cameraInfo.AdminName;
                }
            }

            // アクセス情報(カメラパスワード)
            if (!cameraInfo.AdminPass.Equals(""))
            {
                if (!cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerMeLook3)
                    && !cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
                {
                    txtCameraPassword.Text = cameraInfo.AdminPass;
                }
            }

            // MACアドレス
            if (!cameraInfo.Mac.Equals(""))
            {
                // When copying, the MAC label keeps this camera's own value.
                if (!isCopy)
                {
                    lblCameraMac.Text = cameraInfo.Mac;
                }
            }

            // ホスト
            if (!cameraInfo.Host.Equals(""))
            {
                txtCameraHostAddress.Text = cameraInfo.Host;
                // Same tooltip rule as txtCameraHostAddress_TextChanged.
                if (cameraInfo.Host.Length > Properties.Settings.Default.HostShowMaxLength)
                {
                    addressToolTip.SetToolTip(txtCameraHostAddress, cameraInfo.Host);
                }
                else
                {
                    addressToolTip.SetToolTip(txtCameraHostAddress, "");
                }
            }

            // ポート番号
            if (!cameraInfo.Port.Equals(""))
            {
                txtCameraPortNumber.Text = cameraInfo.Port;
            }

            // マルチキャスト情報
            if (cameraInfo.RxType.Equals(Properties.Settings.Default.RxTypeMulticastMode))
            {
                // Multicast values are shown only when the entry's RxType is the multicast mode.
                if (!cameraInfo.MCAddress.Equals(""))
                {
                    MCIPInputControl.SetIPAddressFromString(cameraInfo.MCAddress);
                }
                if (!cameraInfo.MCDataPort.Equals(""))
                {
                    txtMCPortNumber.Text = cameraInfo.MCDataPort;
                }
            }

            // 配信フォーマット
            //StreamNo Mode(h264/mjpeg) H264Mode RxType の情報からのFormat取得
            if (!cameraInfo.StreamNo.Equals("") && !cameraInfo.Mode.Equals("") && !cameraInfo.H264Mode.Equals("") && !cameraInfo.RxType.Equals(""))
            {
                // Format items carry Value numbers laid out per stream. Within one block: MJPEG 0,
                // H.264 RTSP 1, over-HTTP 2, HTTP 3, multicast 4, H.265 RTSP 5, over-HTTP 6, HTTP
                // 7, multicast 8. The block for stream n starts at (n - 1) × FormatList.Length.
                int comboSelectIndex = -1;
                int deliveryFormatIndex = -1;
                int streamNoOffset = -1;

                // For the ONVIF maker, position 0 is the fallback when no item matches; for other
                // makers no selection is made.
                if (cameraInfo.Maker == Properties.Settings.Default.cameraMakerOnvif)
                {
                    deliveryFormatIndex = 0;
                }

                // StreamNo "1" has no offset.
                if (cameraInfo.StreamNo.Equals("1"))
                {
                    streamNoOffset = 0;
                }
                else
                {
                    // StreamNo "3" gives 2 × FormatList.Length, so H.264 over-HTTP on stream 3
                    // looks for Value 2 + 2 × FormatList.Length.
                    streamNoOffset = (int.Parse(cameraInfo.StreamNo) - 1) * CameraParamConstant.FormatList.Length;
                }

                // MJPEG is the first Value of its stream block.
                if (cameraInfo.Mode.Equals(Properties.Settings.Default.MJPEGMode))
                {
                    comboSelectIndex = streamNoOffset;
                }
                else
                {
                    // For both codecs multicast is checked before the transport, so a multicast
                    // entry maps to 8 or 4 whatever H264Mode holds. A transport matching none of
                    // the settings leaves -1, which finds no item.
                    if (cameraInfo.Mode.Equals(Properties.Settings.Default.H265Mode))
                    {
                        if (cameraInfo.RxType.Equals(Properties.Settings.Default.RxTypeMulticastMode))
                        {
                            // Multicast (H265)
                            comboSelectIndex = 8 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H265RTSP))
                        {
                            // RTSP (H265)
                            comboSelectIndex = 5 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H265OverHttpMode))
                        {
                            comboSelectIndex = 6 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H265HttpMode))
                        {
                            comboSelectIndex = 7 + streamNoOffset;
                        }
                    }
                    else
                    {
                        // H.264, and any Mode other than MJPEG or H.265, uses Values 1 to 4 of the
                        // block.
                        if (cameraInfo.RxType.Equals(Properties.Settings.Default.RxTypeMulticastMode))
                        {
                            // Multicast
                            comboSelectIndex = 4 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H264RTSP))
                        {
                            // RTSP
                            comboSelectIndex = 1 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H264OverHttpMode))
                        {
                            comboSelectIndex = 2 + streamNoOffset;
                        }
                        else if (cameraInfo.H264Mode.Equals(Properties.Settings.Default.H264HttpMode))
                        {
                            comboSelectIndex = 3 + streamNoOffset;
                        }
                    }
                }

                // The offset computed above is a combo Value, not a position. Here it is turned
                // into the position of the item whose Value string matches. If nothing matches,
                // deliveryFormatIndex keeps -1, or 0 for the ONVIF maker value.
                for (int index = 0; index < cmbDeliveryFormat.Items.Count; index++)
                {
                    var dPairsItem = (DictionaryEntry)cmbDeliveryFormat.Items[index];
                    if (comboSelectIndex.ToString().Equals(dPairsItem.Value.ToString()))
                    {
                        deliveryFormatIndex = index;
                        break;
                    }
                }

                // Setting the position fires the format handler. It clears the multicast fields
                // filled above and fills them again from in_CameraInfo.
                cmbDeliveryFormat.SelectedIndex = deliveryFormatIndex;
            }

            // 解像度
            if (!cameraInfo.Resolution.Equals(""))
            {
                // A stored value that matches no item leaves -1 and clears the selection, except
                // for ONVIF, which falls back to position 0. Framerate below follows the same
                // rule.
                int comboSelectIndex = -1;

                if (cameraInfo.Maker == Properties.Settings.Default.cameraMakerOnvif)
                {
                    comboSelectIndex = 0;
                }

                for (int index = 0; index < cmbResolution.Items.Count; index++)
                {
                    var dPairsItem = (DictionaryEntry)cmbResolution.Items[index];
                    if ((cameraInfo.Resolution).Equals(dPairsItem.Value.ToString()))
                    {
                        comboSelectIndex = index;
                        break;
                    }
                }
                cmbResolution.SelectedIndex = comboSelectIndex;
            }

            // フレームレート
            if (!cameraInfo.fps.Equals(""))
            {
                int comboSelectIndex = -1;

                if (cameraInfo.Maker == Properties.Settings.Default.cameraMakerOnvif)
                {
                    comboSelectIndex = 0;
                }

                for (int index = 0; index < cmbFramerate.Items.Count; index++)
                {
                    var dPairsItem = (DictionaryEntry)cmbFramerate.Items[index];
                    if ((cameraInfo.fps).Equals(dPairsItem.Value.ToString()))
                    {
                        comboSelectIndex = index;
                        break;
                    }
                }
                cmbFramerate.SelectedIndex = comboSelectIndex;
            }

            // チャンネル
            if (cmbChannel.Enabled)
            {
                // Only enabled combos are matched. Disabled ones, such as a NoEntryItem
                // placeholder or a hidden row, keep what cmbItemAdd set.
                if (!cameraInfo.Ch.Equals(""))
                {
                    int comboSelectIndex = -1;

                    for (int index = 0; index < cmbChannel.Items.Count; index++)
                    {
                        var cmbItem = (DictionaryEntry)cmbChannel.Items[index];
                        if ((cameraInfo.Ch).Equals(cmbItem.Value.ToString()))
                        {
                            comboSelectIndex = index;
                            break;
                        }
                    }
                    // No item with this Value leaves -1 and clears the channel selection.
                    // Rotation, overlay and both unit combos below behave the same way.
                    cmbChannel.SelectedIndex = comboSelectIndex;
                }
            }

            // ローテーション
            if (cmbRotation.Enabled)
            {
                if (!cameraInfo.Rotation.Equals(""))
                {
                    int comboSelectIndex = -1;

                    for (int index = 0; index < cmbRotation.Items.Count; index++)
                    {
                        var cmbItem = (DictionaryEntry)cmbRotation.Items[index];
                        if ((cameraInfo.Rotation).Equals(cmbItem.Value.ToString()))
                        {
                            comboSelectIndex = index;
                            break;
                        }
                    }
                    cmbRotation.SelectedIndex = comboSelectIndex;
                }
            }
            // オーバーレイ
            if (cmbOverlay.Enabled)
            {
                if (!cameraInfo.Overlay.Equals(""))
                {
                    int comboSelectIndex = -1;

                    for (int index = 0; index < cmbOverlay.Items.Count; index++)
                    {
                        var cmbItem = (DictionaryEntry)cmbOverlay.Items[index];
                        if ((cameraInfo.Overlay).Equals(cmbItem.Value.ToString()))
                        {
                            comboSelectIndex = index;
                            break;
                        }
                    }
                    cmbOverlay.SelectedIndex = comboSelectIndex;
                }
            }

            // ユニット
            if (cmbUnit.Enabled)
            {
                // The unit combos are enabled only for Neca6, so other makers skip these matches.
                if (!cameraInfo.Unit.Equals(""))
                {
                    int comboSelectIndex = -1;

                    for (int index = 0; index < cmbUnit.Items.Count; index++)
                    {
                        var cmbItem = (DictionaryEntry)cmbUnit.Items[index];
                        if ((cameraInfo.Unit).Equals(cmbItem.Value.ToString()))
                        {
                            comboSelectIndex = index;
                            break;
                        }
                    }
                    cmbUnit.SelectedIndex = comboSelectIndex;
                }
            }
            // ユニット内カメラ台数
            if (cmbUnitChannel.Enabled)
            {
                if (!cameraInfo.UnitChannel.Equals(""))
                {
                    int comboSelectIndex = -1;

                    for (int index = 0; index < cmbUnitChannel.Items.Count; index++)
                    {
                        var cmbItem = (DictionaryEntry)cmbUnitChannel.Items[index];
                        if ((cameraInfo.UnitChannel).Equals(cmbItem.Value.ToString()))
                        {
                            comboSelectIndex = index;
                            break;
                        }
                    }
                    cmbUnitChannel.SelectedIndex = comboSelectIndex;
                }
            }

            // The edit fields are enabled only after a model was selected, then the maker limits
            // are applied so they are not undone.
            if (control_enable == true)
            {
                setEditControlEnabled(true, framerateLabelPos, framerateComboPos);

                if (cameraInfo.Maker == Properties.Settings.Default.cameraMakerMeLook3)
                {
                    setMitsubishiForm();
                }
                else if (cameraInfo.Maker == Properties.Settings.Default.cameraMakerNeca6)
                {
                    setNeca6Form();
                }
            }

            // Reached only after a maker and model were found or were blank; false comes only from
            // the two error returns above.
            return true;
        }

        /// <summary>
        /// カメラ設定画面の初期化
        /// </summary>
        private void initEditControl()
        {
            // Empties the format, resolution, framerate, rotation, overlay and unit combos and the
            // text fields. The port is reset to Settings.DefaultPort rather than blanked. Enabled
            // and Visible states are left alone.
            cmbDeliveryFormat.SelectedIndex = -1;
            cmbDeliveryFormat.Items.Clear();

            cmbResolution.SelectedIndex = -1;
            cmbResolution.Items.Clear();

            cmbFramerate.SelectedIndex = -1;
            cmbFramerate.Items.Clear();

            cmbRotation.SelectedIndex = -1;
            cmbRotation.Items.Clear();

            cmbOverlay.SelectedIndex = -1;
            cmbOverlay.Items.Clear();

            cmbUnit.SelectedIndex = -1;
            cmbUnit.Items.Clear();

            cmbUnitChannel.SelectedIndex = -1;
            cmbUnitChannel.Items.Clear();

            //カメラ名
            txtCameraName.Text = "";
            //ユーザー名
            txtCameraUserName.Text = "";
            //パスワード
            txtCameraPassword.Text = "";
            //ホストアドレス
            txtCameraHostAddress.Text = "";
            //ホストアドレス表示用ツールチップの設定
            addressToolTip.SetToolTip(txtCameraHostAddress, "");
            //ポート番号 ※120など設定が必要なカメラもある
            txtCameraPortNumber.Text = Properties.Settings.Default.DefaultPort;
            //マルチキャストアドレス
            MCIPInputControl.ClearText();

            //マルチキャストポート番号
            txtMCPortNumber.Text = "";
        }

        /// <summary>
        /// Empties the setting combos, including channel, and disables them, so that only a model's
        /// capability rows can fill and enable them again.
        /// </summary>
        private void initCameraSettingsControl()
        {
            // Clearing the format selection fires its handler, which also disables the multicast
            // fields.
            cmbDeliveryFormat.SelectedIndex = -1;
            cmbDeliveryFormat.Items.Clear();
            cmbDeliveryFormat.Enabled = false;

            cmbResolution.SelectedIndex = -1;
            cmbResolution.Items.Clear();
            cmbResolution.Enabled = false;

            cmbFramerate.SelectedIndex = -1;
            cmbFramerate.Items.Clear();
            cmbFramerate.Enabled = false;

            cmbRotation.SelectedIndex = -1;
            cmbRotation.Items.Clear();
            cmbRotation.Enabled = false;
            // Rotation, overlay and channel are made visible again so each model starts from the
            // full layout; the model handler hides the ones its model lacks.
            lblRotation.Visible = true;
            cmbRotation.Visible = true;

            cmbOverlay.SelectedIndex = -1;
            cmbOverlay.Items.Clear();
            cmbOverlay.Enabled = false;
            lblOverlay.Visible = true;
            cmbOverlay.Visible = true;

            cmbChannel.SelectedIndex = -1;
            cmbChannel.Items.Clear();
            cmbChannel.Enabled = false;
            lblChannel.Visible = true;
            cmbChannel.Visible = true;

            // The unit combos are disabled but their visibility is left alone;
            // switchControlViewEnable decides that per maker.
            cmbUnit.SelectedIndex = -1;
            cmbUnit.Items.Clear();
            cmbUnit.Enabled = false;

            cmbUnitChannel.SelectedIndex = -1;
            cmbUnitChannel.Items.Clear();
            cmbUnitChannel.Enabled = false;

        }

        /// <summary>
        /// Enables or disables the text fields and the confirm button together, and places the
        /// framerate row. The maker limits (setMitsubishiForm, setNeca6Form) must be applied after
        /// an enabling call.
        /// </summary>
        private void setEditControlEnabled(bool enabled, Point framerateLabelPos, Point framerateComboPos)
        {
            //カメラ名
            txtCameraName.Enabled = enabled;
            //ユーザー名
            txtCameraUserName.Enabled = enabled;
            //パスワード
            txtCameraPassword.Enabled = enabled;
            //ホストアドレス
            txtCameraHostAddress.Enabled = enabled;
            //ポート番号 ※120など設定が必要なカメラもある
            txtCameraPortNumber.Enabled = enabled;
            // 登録
            btnConfirm.Enabled = enabled;
            // The row is moved on every call, which is why each caller passes the place for the
            // current maker.
            lblFrameRate.Location = framerateLabelPos;
            cmbFramerate.Location = framerateComboPos;

            // The multicast fields follow the enabled flag only while a multicast format is
            // selected.
            setMulticastControlEnabled(enabled);
        }

        /// <summary>
        /// Mitsubishi とNeca-6用はコントロールに独自の制限が入るため、それを反映します。
        /// </summary>
        private void setMitsubishiForm()
        {
            // Port, user name and password are fixed for this maker. The port is set to
            // Settings.mitsubishiPort and locked.
            txtCameraPortNumber.Text = Properties.Settings.Default.mitsubishiPort;

            //入力項目制限
            txtCameraPortNumber.Enabled = false;
            txtCameraUserName.Enabled = false;
            txtCameraPassword.Enabled = false;
        }

        /// <summary>
        /// Locks user name and password only; the port stays editable.
        /// </summary>
        private void setNeca6Form()
        {
            //入力項目制限
            txtCameraUserName.Enabled = false;
            txtCameraPassword.Enabled = false;
        }

        /// <summary>
        /// メーカーごとにコントロールの有効、無効
        /// </summary>
        /// <param name="maker"></param>
        /// <param name="isCopy"></param>
        private void switchControlViewEnable(string maker, bool isCopy)
        {
            // Row layout per maker: Neca6 shows only format, framerate (raised) and the unit rows,
            // and every other maker shows all rows except the unit rows.
            if (maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
            {
                //フレームレート以外の項目を非表示に
                lblResolution.Visible = false;
                cmbResolution.Visible = false;

                lblFrameRate.Visible = true;
                cmbFramerate.Enabled = false;
                cmbFramerate.Visible = true;
                lblFrameRate.Location = framerateLabelPosNeca6;
                cmbFramerate.Location = framerateComboPosNeca6;

                lblChannel.Visible = false;
                cmbChannel.Visible = false;

                lblRotation.Visible = false;
                cmbRotation.Visible = false;

                lblOverlay.Visible = false;
                cmbOverlay.Visible = false;

                //メーカーがNeca-6の場合のみ操作可能項目
                lblUnit.Visible = true;
                cmbUnit.Visible = true;
                lblUnitChannel.Visible = true;
                cmbUnitChannel.Visible = true;

                // On a maker change the unit combos are emptied and locked until a model fills
                // them. A copy keeps them, so the copied unit values can still be selected.
                if (!isCopy)
                {
                    cmbUnit.Enabled = false;
                    cmbUnit.SelectedIndex = -1;
                    cmbUnitChannel.Enabled = false;
                    cmbUnitChannel.SelectedIndex = -1;
                }
                // Sets the framerate's Enabled state from the selected format once the layout is
                // in place.
                switchEnableCmbFormat();
            }
            else
            {
                //コントロールを全て表示の有効に変更
                lblResolution.Visible = true;
                // Only Visible and the framerate place change here; the Enabled state of each row
                // is left to the model handler.
                cmbResolution.Visible = true;

                lblFrameRate.Visible = true;
                cmbFramerate.Visible = true;
                lblFrameRate.Location = framerateLabelPosNormal;
                cmbFramerate.Location = framerateComboPosNormal;

                lblChannel.Visible = true;
                cmbChannel.Visible = true;

                lblRotation.Visible = true;
                cmbRotation.Visible = true;

                lblOverlay.Visible = true;
                cmbOverlay.Visible = true;
                //メーカーがNeca-6の場合のみ操作可能項目
                lblUnit.Visible = false;
                cmbUnit.Visible = false;
                lblUnitChannel.Visible = false;
                cmbUnitChannel.Visible = false;
            }
        }

        /// <summary>
        /// マルチキャスト用の設定　Enabledの切り替え 
        /// </summary>
        /// <param name="enabled"></param>
        private void setMulticastControlEnabled(bool enabled)
        {
            // Both fields start disabled. A true flag enables them only when the selected format
            // is multicast, so true with an M-JPEG format still leaves them off.
            MCIPInputControl.Enabled = false;
            txtMCPortNumber.Enabled = false;

            // マルチキャスト用の設定
            if (cmbDeliveryFormat.SelectedItem != null && cmbDeliveryFormat.SelectedIndex != -1)
            {
                DictionaryEntry d = (DictionaryEntry)cmbDeliveryFormat.SelectedItem;
                // Uses the same Settings.MulticastFormatValues list as RxType and validation.
                if (Properties.Settings.Default.MulticastFormatValues.Contains(d.Value.ToString()))
                {
                    MCIPInputControl.Enabled = enabled;
                    txtMCPortNumber.Enabled = enabled;
                }
            }
        }

        /// <summary>
        /// Fills one combo from the capability column dataColName. Each itemList entry carries a
        /// bit mask (getSyubetu) and an FIndex, and the column's value is read as a bit set. For
        /// every entry whose bits are all set, every dataRow with FIndex colIdx × itemList.Length +
        /// entry FIndex becomes an item (Name shown, Value stored). The selection ends at
        /// cameraEachConfigSelectedDefault.
        /// </summary>
        private void cmbItemAdd(ComboBox cmbObj, 
            string keyName, 
            string dataColName, 
            int colIdx, 
            CameraParamPair[] itemList, 
            dsSettings.CameraSettingParamConfigRow[] cameraSettings,
            DataRow[] dataRow, 
            ref int cmbItemIndex, 
            ref int cameraEachConfigSelectedDefault)
        {
            int rowDefaultValue = -1;
            // No capability rows: nothing is added and the combo, its Enabled state and its
            // selection stay as they were.
            if (cameraSettings == null)
            {
                return;
            }
            // InitialDisp<key> is an optional column; -1 or a missing column leaves
            // rowDefaultValue at -1.
            string colName = string.Format("InitialDisp{0}", keyName);
            if (m_main.dsAileConfig.existCameraSettingColumnName(colName))
            {
                if (!(int.Parse(cameraSettings[0][colName].ToString()).Equals(-1)))
                {
                    rowDefaultValue = int.Parse(cameraSettings[0][colName].ToString());
                }
            }
            string configColumnName = string.Format("Default{0}", keyName);
            // For example, a column value of 5 (binary 101) with entry masks 1, 2 and 4 keeps the
            // entries with masks 1 and 4.
            uint baseValue = uint.Parse(cameraSettings[0][dataColName].ToString());
            for (int i = 0; i < itemList.Length; i++)
            {
                uint value = itemList[i].getSyubetu();
                // An entry is kept only when all of its mask bits are set, so a mask of 3 needs
                // both bit 1 and bit 2.
                if ((baseValue & value) == value)
                {
                    // With colIdx 2 and an entry FIndex of 1, rows with FIndex 2 × itemList.Length
                    // + 1 are taken.
                    int rowLineFIndex = colIdx * itemList.Length + itemList[i].getFIndex();
                    for (int j = 0; j < dataRow.Length; j++)
                    {
                        string paramWord = dataRow[j]["Name"].ToString();
                        string paramValue = dataRow[j]["Value"].ToString();
                        string dataRowFIndex = dataRow[j]["FIndex"].ToString();
                        if (rowLineFIndex.Equals(int.Parse(dataRowFIndex)))
                        {
                            // A Default<key> column of type int or long is compared as a number,
                            // and a string column as text. Any other column type marks no default.
                            if (cameraSettings[0][configColumnName].GetType() == typeof(int) ||
                                cameraSettings[0][configColumnName].GetType() == typeof(long))
                            {
                                if (int.Parse(cameraSettings[0][configColumnName].ToString()).Equals(int.Parse(paramValue)))
                                {
                                    paramWord = paramWord + " " + Properties.Settings.Default.DefaultValueSign;
                                    cameraEachConfigSelectedDefault = cmbItemIndex;
                                }
                                // An InitialDisp match moves the selection without adding the
                                // mark. The variable is overwritten on each match, so the last
                                // matching item wins: Default on item 1 and InitialDisp on item 3
                                // select item 3.
                                if (rowDefaultValue.Equals(int.Parse(paramValue)))
                                {
                                    cameraEachConfigSelectedDefault = cmbItemIndex;
                                }
                            }
                            else if (cameraSettings[0][configColumnName].GetType() == typeof(string))
                            {
                                if (cameraSettings[0][configColumnName].ToString().Equals(paramValue))
                                {
                                    paramWord = paramWord + " " + Properties.Settings.Default.DefaultValueSign;
                                    cameraEachConfigSelectedDefault = cmbItemIndex;
                                }

                            }
                            cmbObj.Items.Add(new DictionaryEntry(
                                    paramWord,   //ParamWord
                                    paramValue));    //Value
                            // The counter is passed by ref, so for the four format columns it
                            // keeps counting across calls and positions stay unique.
                            cmbItemIndex = cmbItemIndex + 1;
                        }
                    }
                }
            }
            cmbObj.DisplayMember = "Key";
            cmbObj.ValueMember = "Value";
            // An empty result gets one NoEntryItem placeholder whose Value is the int 0.
            if (cmbObj.Items.Count == 0)
            {
                DictionaryEntry de = new DictionaryEntry(Properties.Settings.Default.NoEntryItem, 0);
                cmbObj.Items.Add(de);
            }
            // Only the lone placeholder leaves the combo disabled. Disabled combos are skipped by
            // the selection code, by validation and by the record builder.
            if (cmbObj.Items.Count == 1)
            {
                if (((DictionaryEntry)cmbObj.Items[0]).Key.ToString().Equals(Properties.Settings.Default.NoEntryItem))
                {
                    cmbObj.Enabled = false;
                }
                else
                {
                    cmbObj.Enabled = true;
                }
            }
            else
            {
                cmbObj.Enabled = true;
            }

            //初期表示の設定
            cmbObj.SelectedIndex = cameraEachConfigSelectedDefault;
        }

        private void setComboItemsForNeca6(ComboBox cmbObj, dsSettings.CameraSettingParamConfigRow[] cameraSettings, string keyName, string dataColName, string itemFormat)
        {
            // Creates items 1 to N, where N is the count in dataColName. Labels come from
            // itemFormat and Value is the int number. The item equal to Default<key> is selected:
            // a count of 3 with default 2 gives three items with position 1 selected.
            string configColumnName = string.Format("Default{0}", keyName);
            int configTargetValue = int.Parse(cameraSettings[0][dataColName].ToString());
            int configDefaultValue = int.Parse(cameraSettings[0][configColumnName].ToString());
            int selectItemIndex = -1;

            cmbObj.Items.Clear();
            // A count of -1 leaves the combo empty, and its Enabled state is not changed.
            if (configTargetValue != -1)
            {
                for (int i = 0; i < configTargetValue; i++)
                {
                    // The number is passed as text into the {0} place that the caller built into
                    // itemFormat.
                    string idxName = string.Format(itemFormat, (i + 1).ToString());
                    cmbObj.Items.Add(new DictionaryEntry(
                                idxName,
                                i + 1)
                                );
                    if (configDefaultValue == i + 1)
                    {
                        selectItemIndex = i;
                    }
                }

                cmbObj.DisplayMember = "Key";
                cmbObj.ValueMember = "Value";
                cmbObj.Enabled = true;
                // A default outside 1 to N leaves nothing selected, and IsValidateInputValue then
                // reports the unit as not chosen.
                if (selectItemIndex != -1)
                {
                    cmbObj.SelectedIndex = selectItemIndex;
                }
            }
        }

        private int channelAutoSelect()
        {
            // Four slots for channels 1 to 4, marked for every entry whose model is
            // Settings.PanaCamGXE500, the entry being edited included. The first free slot's
            // zero-based number is returned and used directly as the cmbChannel position. Entries
            // on "1" and "3" give 1 (channel 2); all four used gives 0.
            int channelIndex = 0;
            int[] usedChannels = new int[4];
            for (int i = 0; i < cameraConfigList.Count; i++)
            {
                if (cameraConfigList[i].ModelName.Equals(Properties.Settings.Default.PanaCamGXE500))
                {
                    // Ch is read as a one-based channel number.
                    usedChannels[int.Parse(cameraConfigList[i].Ch) - 1] = 1;
                }
            }
            // The first unmarked slot wins, scanning from channel 1.
            for (int i = 0; i < usedChannels.Length; i++)
            {
                if (usedChannels[i] == 0)
                {
                    channelIndex = i;
                    break;
                }
            }

            return channelIndex;
        }

        /// <summary>
        /// 入力内容、存在内容から出力及び表示用の情報を作成
        /// </summary>
        /// <param name="cameraIndex"></param>
        /// <param name="cameraConfig"></param>
        /// <param name="isSave"></param>
        private void setConfigOutDataForView(int cameraIndex, ref List<CameraInfo> cameraConfig, bool isSave)
        {
            // Builds a new CameraInfo from the controls and stores it at cameraIndex. The empty
            // DictionaryEntry defaults make Value.ToString() give "" for any combo with no
            // selection.
            CameraInfo cameraInfo = new CameraInfo();
            DictionaryEntry maker = new DictionaryEntry("", "");
            DictionaryEntry modelName = new DictionaryEntry("", "");
            DictionaryEntry deliveryFormat = new DictionaryEntry("", "");
            DictionaryEntry resolution = new DictionaryEntry("", "");
            DictionaryEntry framerate = new DictionaryEntry("", "");
            NetworkConfig networkConfig = new NetworkConfig();

            // カメラメーカー
            if (cmbCameraMaker.SelectedItem != null)
            {
                maker = (DictionaryEntry)cmbCameraMaker.SelectedItem;
            }
            //機種名
            if (cmbModelName.SelectedItem != null)
            {
                modelName = (DictionaryEntry)cmbModelName.SelectedItem;
            }

            // 配信フォーマット
            if (cmbDeliveryFormat.SelectedItem != null)
            {
                deliveryFormat = (DictionaryEntry)cmbDeliveryFormat.SelectedItem;
            }

            // 解像度
            if (cmbResolution.SelectedItem != null)
            {
                resolution = (DictionaryEntry)cmbResolution.SelectedItem;
            }

            // フレームレート
            if (cmbFramerate.SelectedItem != null)
            {
                framerate = (DictionaryEntry)cmbFramerate.SelectedItem;
            }

            DictionaryEntry rotation = new DictionaryEntry("", "");
            DictionaryEntry overlay = new DictionaryEntry("", "");
            // The network configuration is read only when its file exists; otherwise the subnet
            // and gateway come from a fresh NetworkConfig.
            var networkFilePath = m_main.getAileConfigFileName(Properties.Resources.NETWORKCONFIG);
            if (System.IO.File.Exists(networkFilePath))
            {
                m_main.readNetworkConfig(ref networkConfig);
            }

            // チャンネル
            DictionaryEntry channel = new DictionaryEntry("", "");
            // Disabled combos add "" even when they show a selection; the overlay and rotation
            // rules below then use stored values.
            if (cmbChannel.Enabled)
            {
                if (cmbChannel.SelectedItem != null)
                {
                    channel = (DictionaryEntry)cmbChannel.SelectedItem;
                }
            }

            // ローテーション
            if (cmbRotation.Enabled)
            {
                if (cmbRotation.SelectedItem != null)
                {
                    rotation = (DictionaryEntry)cmbRotation.SelectedItem;
                }
            }

            // オーバーレイ
            if (cmbOverlay.Enabled)
            {
                if (cmbOverlay.SelectedItem != null)
                {
                    overlay = (DictionaryEntry)cmbOverlay.SelectedItem;
                }
            }

            IPAddress addr = null;
            // An IP literal gets IPtype "1" for IPv6 and "0" for IPv4. A host name also gets "0".
            if (UtilString.isIpFormat(txtCameraHostAddress.Text))
            {
                try
                {
                    addr = IPAddress.Parse(txtCameraHostAddress.Text);
                    if (addr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // IPv4
                        cameraInfo.IPtype = "0";
                    }
                    else
                    {
                        // IPv6
                        cameraInfo.IPtype = "1";
                    }
                }
                catch { addr = IPAddress.Any; }
            }
            else
            {
                // A host that is not in IP format is stored with IPtype "0".
                cameraInfo.IPtype = "0";
            }


            cameraInfo.Host = txtCameraHostAddress.Text;
            cameraInfo.ID = ID.ToString();
            cameraInfo.Name = txtCameraName.Text;
            // DictionaryEntryのKeyが表示名、Valueが値
            cameraInfo.Maker = maker.Value.ToString();
            // Entries saved under the PanasonicBB maker are stored as Panasonic unless the model
            // starts with "BB-HC" or "KK-HC". setControlDataFromConfig picks the list position
            // again from the model name.
            if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerPanasonicBB))
            {
                if (!modelName.Value.ToString().StartsWith("BB-HC") && !modelName.Value.ToString().StartsWith("KK-HC"))
                {
                    cameraInfo.Maker = Properties.Settings.Default.cameraMakerPanasonic;
                }
            }
            // An empty MAC label gets a newly generated address; otherwise the label's MAC is
            // saved.
            if (lblCameraMac.Text.Equals(""))
            {
                cameraInfo.Mac = macAddressGenerator.GenerateMacAddress();
            }
            else
            {
                cameraInfo.Mac = lblCameraMac.Text;
            }
            // The port text goes through TrimHeadZeroString before it is stored.
            cameraInfo.Port = UtilString.TrimHeadZeroString(txtCameraPortNumber.Text);
            cameraInfo.Subnet = networkConfig.subnetMask;
            // The stored entry's own subnet and gateway win over the network configuration's
            // values whenever they are non-empty.
            if (!cameraConfig[cameraIndex].Subnet.Equals(""))
            {
                cameraInfo.Subnet = cameraConfig[cameraIndex].Subnet;
            }
            cameraInfo.Gateway = networkConfig.gateway;
            if (!cameraConfig[cameraIndex].Gateway.Equals(""))
            {
                cameraInfo.Gateway = cameraConfig[cameraIndex].Gateway;
            }
            cameraInfo.DNS1 = "";
            cameraInfo.DNS2 = "";
            cameraInfo.AdminName = txtCameraUserName.Text;
            cameraInfo.AdminPass = txtCameraPassword.Text;
            cameraInfo.Powerfrq = "0";
            // An enabled overlay with no selection keeps the stored value. A disabled one keeps
            // the stored value, or "0" when that is empty. Rotation below follows the same rule.
            if (cmbOverlay.Enabled)
            {
                if (overlay.Value.Equals(""))
                {
                    cameraInfo.Overlay = cameraConfig[cameraIndex].Overlay;
                }
                else
                {
                    cameraInfo.Overlay = overlay.Value.ToString();
                }
            }
            else
            {
                // デフォルト設定を利用する部分の白紙対応
                if (cameraConfig[cameraIndex].Overlay.Equals(""))
                {
                    cameraInfo.Overlay = "0";
                }
                else
                {
                    cameraInfo.Overlay = cameraConfig[cameraIndex].Overlay;
                }
            }
            if (cmbRotation.Enabled)
            {
                if (rotation.Value.Equals(""))
                {
                    cameraInfo.Rotation = cameraConfig[cameraIndex].Rotation;
                }
                else
                {
                    cameraInfo.Rotation = rotation.Value.ToString();
                }
            }
            else
            {
                // デフォルト設定を利用する部分の白紙対応
                if (cameraConfig[cameraIndex].Rotation.Equals(""))
                {
                    cameraInfo.Rotation = "0";
                }
                else
                {
                    cameraInfo.Rotation = cameraConfig[cameraIndex].Rotation;
                }
            }
            cameraInfo.EasyError = "0";
            // An enabled channel with no selection stores ""; a disabled one stores "1".
            if (cmbChannel.Enabled)
            {
                cameraInfo.Ch = channel.Value.ToString();
            }
            else
            {
                cameraInfo.Ch = "1";
            }

            // Same StreamNo and Mode rules as setCameraInfoTemp, applied to the selected format.
            cameraInfo.StreamNo = "1";
            if (Properties.Settings.Default.DeliveryFormatStreamNo2List.Contains(deliveryFormat.Value.ToString()))
            {
                cameraInfo.StreamNo = "2";
            }
            else if (Properties.Settings.Default.DeliveryFormatStreamNo3List.Contains(deliveryFormat.Value.ToString()))
            {
                cameraInfo.StreamNo = "3";
            }
            else if (Properties.Settings.Default.DeliveryFormatStreamNo4List.Contains(deliveryFormat.Value.ToString()))
            {
                cameraInfo.StreamNo = "4";
            }

            // The codec is picked from the shown Key text, and the transport from the Value lists.
            if (deliveryFormat.Key.ToString().Contains("H.264"))
            {
                cameraInfo.Mode = Properties.Settings.Default.H264Mode;

                if (Properties.Settings.Default.H264OverHttpModeValue.Contains(deliveryFormat.Value.ToString()))
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H264OverHttpMode;
                }
                else if (Properties.Settings.Default.H264HttpModeValue.Contains(deliveryFormat.Value.ToString()))
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H264HttpMode;
                }
                else
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H264RTSP;
                }

            }
            else if (deliveryFormat.Key.ToString().Contains("H.265"))
            {
                cameraInfo.Mode = Properties.Settings.Default.H265Mode;

                if (Properties.Settings.Default.H265OverHttpModeValue.Contains(deliveryFormat.Value.ToString()))
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H265OverHttpMode;
                }
                else if (Properties.Settings.Default.H265HttpModeValue.Contains(deliveryFormat.Value.ToString()))
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H265HttpMode;
                }
                else
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H265RTSP;
                }

            }
            else
            {
                // MJPEGの場合はH264Modeの設定を引き継ぐ
                cameraInfo.Mode = Properties.Settings.Default.MJPEGMode;
                // MJPEG keeps the stored transport, or RTSP when none is stored.
                if (cameraConfig[cameraIndex].H264Mode == null || cameraConfig[cameraIndex].H264Mode.Equals(""))
                {
                    cameraInfo.H264Mode = Properties.Settings.Default.H264RTSP;
                }
                else
                {
                    cameraInfo.H264Mode = cameraConfig[cameraIndex].H264Mode;
                }

            }
            cameraInfo.Resolution = resolution.Value.ToString();
            cameraInfo.Quality = "1";
            cameraInfo.fps = framerate.Value.ToString();
            // ONVIF forces Onvif "1", UDP and H.264 RTSP. For existing entries, OnvifOverHttp is
            // replaced by the stored value further down.
            if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerOnvif))
            {
                cameraInfo.Onvif = "1";
                cameraInfo.OnvifOverHttp = Properties.Settings.Default.OnvifRtspTypeUdp;
                cameraInfo.Mode = Properties.Settings.Default.H264Mode; //オンビフは別管理
                cameraInfo.H264Mode = Properties.Settings.Default.H264RTSP; //オンビフは別管理
            }
            else
            {
                cameraInfo.Onvif = "0";
            }
            // For Neca6, Unit and UnitChannel are taken only from enabled combos with a selection;
            // otherwise they keep CameraInfo's initial values.
            if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerNeca6))
            {
                if (cmbUnit.Enabled)
                {
                    if (cmbUnit.SelectedItem != null)
                    {
                        cameraInfo.Unit = ((DictionaryEntry)cmbUnit.SelectedItem).Value.ToString();
                    }
                }
                if (cmbUnitChannel.Enabled)
                {
                    if(cmbUnitChannel.SelectedItem != null)
                    {
                        cameraInfo.UnitChannel = ((DictionaryEntry)cmbUnitChannel.SelectedItem).Value.ToString();
                    }
                }
            }
            else
            {
                cameraInfo.Unit = "0";       //機能表にない場合のデフォルトパラメータ
                cameraInfo.UnitChannel = "0";        //機能表にない場合のデフォルトパラメータ
            }

            // Entries with an ID take their multicast fields from the controls and their ONVIF
            // fields from the stored entry. New entries get fixed blanks and defaults instead.
            if (!cameraConfig[cameraIndex].ID.Equals(""))
            {
                // Same loop as in setCameraInfoTemp: RxType ends as the multicast mode only when
                // the format Value is in the list.
                foreach (string d in Properties.Settings.Default.MulticastFormatValues)
                {
                    cameraInfo.RxType = "0";

                    if (deliveryFormat.Value.ToString().Equals(d))
                    {
                        cameraInfo.RxType = Properties.Settings.Default.RxTypeMulticastMode;
                        break;
                    }
                }

                // MCIPtype is "1" only for an address that parses as IPv6. An unparsable address
                // becomes IPAddress.Any, which is IPv4, and an empty field gives "0".
                if (MCIPInputControl.GetAddressValue() != "")
                {
                    IPAddress addr_mc = null;
                    try
                    {
                        addr_mc = IPAddress.Parse(MCIPInputControl.GetAddressValue());
                    }
                    catch { addr_mc = IPAddress.Any; }

                    // InterNetwork is the IPv4 address family; any other family is stored as "1".
                    if (addr_mc.AddressFamily == AddressFamily.InterNetwork)
                    {
                        // IPv4
                        cameraInfo.MCIPtype = "0";
                    }
                    else
                    {
                        // IPv6
                        cameraInfo.MCIPtype = "1";
                    }
                }
                else
                {
                    cameraInfo.MCIPtype = "0";
                }

                //先頭の"0"を切り落とす
                cameraInfo.MCAddress = MCIPInputControl.GetAddressValue();
                // An empty port is stored as "0"; otherwise leading zeros are trimmed.
                cameraInfo.MCDataPort = txtMCPortNumber.Text.Equals("") ? "0" : UtilString.TrimHeadZeroString(txtMCPortNumber.Text);
                cameraInfo.MCReportPort = "0";
                cameraInfo.OnvifProfileType = cameraConfig[cameraIndex].OnvifProfileType;
                cameraInfo.OnvifProfile = cameraConfig[cameraIndex].OnvifProfile;
                cameraInfo.OnvifOverHttp = cameraConfig[cameraIndex].OnvifOverHttp;
                cameraInfo.OnvifStreamType = cameraConfig[cameraIndex].OnvifStreamType;
                cameraInfo.OnvifFps = cameraConfig[cameraIndex].OnvifFps;
                cameraInfo.OnvifWidth = cameraConfig[cameraIndex].OnvifWidth;
                cameraInfo.OnvifHeight = cameraConfig[cameraIndex].OnvifHeight;
                cameraInfo.ModelName = modelName.Value.ToString();

                cameraInfo.OnvifMcMethod = cameraConfig[cameraIndex].OnvifMcMethod;

                // For ONVIF the resolution becomes Settings.OnvifNoEntryValue. The stored model
                // name is kept when the stored maker is also ONVIF and its model is not
                // Settings.OnvifNewEntryModelName.
                if (cameraInfo.Maker.Equals(Properties.Settings.Default.cameraMakerOnvif))
                {
                    cameraInfo.Resolution = Properties.Settings.Default.OnvifNoEntryValue;

                    //Onvifの場合は、登録済みのモデル名を引き継ぐ
                    if (cameraConfig[cameraIndex].Maker.Equals(cameraInfo.Maker)
                        && !cameraConfig[cameraIndex].ModelName.Equals(Properties.Settings.Default.OnvifNewEntryModelName))
                    {
                        cameraInfo.ModelName = cameraConfig[cameraIndex].ModelName;
                    }

                    //ONVIFでHTTPの場合、H264をHTTPに変換
                    if (cameraConfig[cameraIndex].OnvifOverHttp.Equals(Properties.Settings.Default.OnvifRtspTypeHttp))
                    {
                        cameraInfo.H264Mode = Properties.Settings.Default.H264OverHttpMode;
                    }
                }
            }
            else
            {
                // A new entry gets empty multicast fields, UDP ONVIF transport and "0" for the
                // unit, profile type and OnvifMcMethod fields.
                cameraInfo.RxType = "";
                cameraInfo.MCIPtype = "";
                cameraInfo.MCAddress = "";
                cameraInfo.MCDataPort = "";
                cameraInfo.MCReportPort = "";
                cameraInfo.OnvifProfileType = "0";
                cameraInfo.OnvifProfile = "";
                cameraInfo.OnvifOverHttp = Properties.Settings.Default.OnvifRtspTypeUdp;
                cameraInfo.OnvifStreamType = "";
                cameraInfo.OnvifFps = "";
                cameraInfo.OnvifWidth = "";
                cameraInfo.OnvifHeight = "";
                cameraInfo.ModelName = modelName.Value.ToString();

                cameraInfo.Unit = "0";       //機能表にない場合のデフォルトパラメータ
                cameraInfo.UnitChannel = "0";        //機能表にない場合のデフォルトパラメータ
                cameraInfo.OnvifMcMethod = "0";
            }

            //保存中かのチェック
            if (!isSave)
            {
                // Outside a save, any non-empty stored RxType, multicast address, ports and IP
                // type replace the values built above. The comparison and the record written when
                // a new entry is opened therefore keep the stored multicast data.
                if (!cameraConfig[cameraIndex].RxType.Equals(""))
                {
                    cameraInfo.RxType = cameraConfig[cameraIndex].RxType;
                }
                if (!cameraConfig[cameraIndex].MCIPtype.Equals(""))
                {
                    cameraInfo.MCIPtype = cameraConfig[cameraIndex].MCIPtype;
                }
                if (!cameraConfig[cameraIndex].MCAddress.Equals(""))
                {
                    cameraInfo.MCAddress = cameraConfig[cameraIndex].MCAddress;
                }
                if (!cameraConfig[cameraIndex].MCDataPort.Equals(""))
                {
                    cameraInfo.MCDataPort = cameraConfig[cameraIndex].MCDataPort;
                }
                if (!cameraConfig[cameraIndex].MCReportPort.Equals(""))
                {
                    cameraInfo.MCReportPort = cameraConfig[cameraIndex].MCReportPort;
                }
            }

            //H264をHTTPに変換
            if (m_main != null)
            {
                // m_main converts the HTTP H.264 mode to the over-HTTP mode for the maker values
                // in the array, here only the Settings.cameraMakerSonyG6 maker.
                m_main.convertH264HttpMode2H264OverHttp(ref cameraInfo, new string[] { Properties.Settings.Default.cameraMakerSonyG6 });
            }

            // A cameraIndex past the end of the list appends the entry. Otherwise the slot is
            // replaced.
            if (cameraIndex < cameraConfig.Count)
            {
                cameraConfig[cameraIndex] = cameraInfo;
            }
            else
            {
                cameraConfig.Add(cameraInfo);
            }
        }

        private bool isEqualsExclusiveMembers(Type t,object baseInfo, object alterInfo, List<string> excludeMembers)
        {
            bool result = true;
            // Compares the public fields of the given type only; properties are not compared.
            FieldInfo[] fieldinfo = t.GetFields();

            foreach (FieldInfo field in fieldinfo)
            {
                string fieldName = field.Name;

                // Fields named in excludeMembers are skipped.
                if (excludeMembers.Contains(fieldName))
                {
                    continue;
                }

                // Values are compared with object.Equals on the first object's value, so strings
                // match by content. The first difference sets false and stops the loop.
                if (!baseInfo.GetType().GetField(fieldName).GetValue(baseInfo).Equals(
                    alterInfo.GetType().GetField(fieldName).GetValue(alterInfo)))
                {
                    result = false;
                    break;
                }
            }

            return result;
        }

        private bool IsValidateInputValue(ref string message)
        {
            string outMsg = string.Empty;


            // Checks run in a fixed order and the first failure returns with its message: maker,
            // model, camera name, credentials, units, host, port, required combos, then multicast
            // values.
            if (-1 == cmbCameraMaker.SelectedIndex)
            {
                message = m_main.dsAileConfig.getMessage("AS003E001");
                return false;
            }
            else if (-1 == cmbModelName.SelectedIndex)
            {
                message = m_main.dsAileConfig.getMessage("AS003E002");
                return false;
            }
            else if (txtCameraName.Text == "")
            {
                message = m_main.dsAileConfig.getMessage("AS003E003");
                return false;
            }
            else
            {
                if (cmbCameraMaker.SelectedItem != null)
                {
                    DictionaryEntry maker = (DictionaryEntry)cmbCameraMaker.SelectedItem;
                    // 認証なし対象
                    if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerMeLook3)
                        || maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                    {
                        // MeLook3 and Neca6 take no credentials, so any user name or password is
                        // rejected.
                        if (!txtCameraUserName.Text.Equals("")
                            || !txtCameraPassword.Text.Equals(""))
                        {
                            message = m_main.dsAileConfig.getMessage("AS003E026");
                            return false;
                        }
                    }
                    else
                    {
                        // Other makers have both fields checked by inputValidation with the same
                        // symbol set the key filters use; the message key comes back in outMsg.
                        if (!inputValidation.validateCameraUserName(txtCameraUserName.Text, permitInputSymbol, ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }
                        if (!inputValidation.validateCameraPassword(txtCameraPassword.Text, permitInputSymbol, ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }
                    }
                    //メーカーがNeca-6で、ユニットとユニット内カメラ数の未選択が存在するか
                    if (maker.Value.ToString().Equals(Properties.Settings.Default.cameraMakerNeca6))
                    {
                        // Neca6 needs both unit combos selected. setComboItemsForNeca6 leaves them
                        // unselected when the default is out of range.
                        if (cmbUnit.SelectedIndex == -1 || cmbUnit.SelectedItem == null)
                        {
                            message = m_main.dsAileConfig.getMessage("AS003E016");
                            return false;
                        }
                        if (cmbUnitChannel.SelectedIndex == -1 || cmbUnitChannel.SelectedItem == null)
                        {
                            message = m_main.dsAileConfig.getMessage("AS003E017");
                            return false;
                        }
                    }

                }

                // The character check runs before the empty check, so the message for an empty
                // host is the one validateDomainAddress gives, if any.
                if (!inputValidation.validateDomainAddress(txtCameraHostAddress.Text, serverAddrPermitInputSymbol, ref outMsg))
                {
                    message = m_main.dsAileConfig.getMessage(outMsg);
                    return false;
                }
                //アドレスが入力されているか
                else if (txtCameraHostAddress.Text == "")
                {
                    message = m_main.dsAileConfig.getMessage("AS003E007");
                    return false;
                }
                else
                {
                    //IPアドレスチェック
                    if (UtilString.isIpFormat(txtCameraHostAddress.Text))
                    {
                        // For an IP literal the format is checked first. Then validateIpLimited
                        // refuses the subnet's network and broadcast addresses, the gateway and
                        // this terminal's own address, using the stored subnet of slot index.
                        if (!inputValidation.validateIpFormat(txtCameraHostAddress.Text, ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }

                        // 使用できないIPアドレスの確認
                        // 「サブネットマスク」、「ネットワークアドレス」、「ブロードキャストアドレス」、
                        // 「ゲートウェイアドレス」、「端末設定画面のIPアドレス」を入力していないか確認してください。
                        NetworkConfig networkConfig = new NetworkConfig();
                        m_main.readNetworkConfig(ref networkConfig);
                        // The network configuration is read here on every check, and its address
                        // and gateway are passed along.
                        if (!inputValidation.validateIpLimited(txtCameraHostAddress.Text, cameraConfigList[index].Subnet, null, networkConfig.ipAddress, networkConfig.gateway, true))
                        {
                            message = m_main.dsAileConfig.getMessage("AS003E006");
                            return false;
                        }
                    }
                    else
                    {
                        // Names that are not IP literals get a domain format check instead.
                        if (!inputValidation.validateDomainAddressFormat(txtCameraHostAddress.Text, ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }
                    }

                    // The port check runs for every maker, including when the port field is
                    // locked.
                    if (!inputValidation.validatePortValue(txtCameraPortNumber.Text, ref outMsg))
                    {
                        message = m_main.dsAileConfig.getMessage(outMsg);
                        return false;
                    }


                    // Combos are required only while enabled, so a NoEntryItem placeholder, which
                    // is disabled, is never demanded.
                    if (cmbDeliveryFormat.Enabled && cmbDeliveryFormat.SelectedIndex < 0)
                    {
                        message = m_main.dsAileConfig.getMessage("AS003E011");
                        return false;
                    }

                    if (cmbResolution.Enabled && cmbResolution.SelectedIndex < 0)
                    {
                        message = m_main.dsAileConfig.getMessage("AS003E012");
                        return false;
                    }

                    if (cmbFramerate.Enabled && cmbFramerate.SelectedIndex < 0)
                    {
                        message = m_main.dsAileConfig.getMessage("AS003E013");
                        return false;
                    }


                    if (cmbOverlay.Enabled && cmbOverlay.SelectedIndex < 0)
                    {
                        message = m_main.dsAileConfig.getMessage("AS003E014");
                        return false;
                    }

                    if (cmbRotation.Enabled && cmbRotation.SelectedIndex < 0)
                    {
                        // An enabled rotation with no selection is still accepted when the stored
                        // rotation equals Settings.Rotation_90 or Settings.Rotation_270.
                        if (!cameraConfigList[ID - 1].Rotation.Equals(Properties.Settings.Default.Rotation_90)
                            && !cameraConfigList[ID - 1].Rotation.Equals(Properties.Settings.Default.Rotation_270))
                        {
                            message = m_main.dsAileConfig.getMessage("AS003E015");
                            return false;
                        }
                    }

                    // マルチキャストの入力値チェック
                    DictionaryEntry deliveryFormat = new DictionaryEntry("", "");
                    if (cmbDeliveryFormat.SelectedItem != null)
                    {
                        deliveryFormat = (DictionaryEntry)cmbDeliveryFormat.SelectedItem;
                    }
                    bool isMulticast = false;
                    // A format counts as multicast when its Value is in
                    // Settings.MulticastFormatValues; with no format selected the Value is "" and
                    // matches none.
                    foreach (string d in Properties.Settings.Default.MulticastFormatValues)
                    {
                        if (deliveryFormat.Value.ToString().Equals(d))
                        {
                            isMulticast = true;
                            break;
                        }
                    }
                    if (isMulticast)
                    {
                        // Multicast address and port are checked only for multicast formats,
                        // because setMulticastControlEnabled disables both fields otherwise.
                        if (!inputValidation.validateMulticastIpFormat(MCIPInputControl.GetAddressValue(), ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }

                        if (!inputValidation.validateMulticastPortValue(txtMCPortNumber.Text, ref outMsg))
                        {
                            message = m_main.dsAileConfig.getMessage(outMsg);
                            return false;
                        }
                    }
                }

            }

            return true;

        }

        /// <summary>
        /// Passed to Form_Confirmation as its OK and Cancel events but does nothing; callers read
        /// the dialog's result instead.
        /// </summary>
        private void confirmOKEvent()
        {

        }

        private void confirmCancelEvent()
        {

        }
    }
}
