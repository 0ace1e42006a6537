/*
 * Answers lookups over the definition tables with LINQ queries on their rows. Message lookups
 * return an empty string for an unknown ID. The row getters return new arrays in table order. The
 * maker and model queries turn a maker display name into a branch number, then into the model rows
 * for that maker number and branch. A missing entry comes back as -1, an empty list or null
 * depending on the method, so callers must check for the form each method uses.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 定義データの検索処理です。メーカーは MakerNo と枝番（BranchNo）の組で一意になり、
    /// 画面のメーカー一覧は SupportMaker テーブルの並び順です。
    /// 機種ごとの設定（CameraSettingParamConfig）はメーカー名（MakerName）と機種名で引きます。
    /// </summary>
    public partial class dsSettings
    {
        #region メッセージ
        /// <summary>
        /// IDs are compared by exact, case-sensitive string equality, and the first matching row is
        /// used.
        /// </summary>
        public string getMessage(string messageId)
        {
            MessageRow row = Message.FirstOrDefault(r => r.Id == messageId);
            return row == null ? "" : row.Text;
        }

        public string getMessageTitle(string titleId)
        {
            MessageTitleRow row = MessageTitle.FirstOrDefault(r => r.Id == titleId);
            return row == null ? "" : row.Text;
        }
        #endregion

        #region カメラ設定項目
        /// <summary>
        /// Each call copies the table's current rows into a new array, so later changes to the
        /// table do not reach an array already returned.
        /// </summary>
        public DeliveryFormatRow[] getDeliveryFormatRows() { return DeliveryFormat.ToArray(); }
        public ResolutionRow[] getResolutionRows() { return Resolution.ToArray(); }
        public FrameRateRow[] getFrameRateRows() { return FrameRate.ToArray(); }
        public RotationRow[] getRotationRows() { return Rotation.ToArray(); }
        public OverlayRow[] getOverlayRows() { return Overlay.ToArray(); }
        public ChannelRow[] getChannelRows() { return Channel.ToArray(); }
        #endregion

        #region メーカー・機種
        public SupportMakerRow[] getSupportMakers()
        {
            return SupportMaker.ToArray();
        }

        public bool existMakerNo(int makerNo)
        {
            return SupportMaker.Any(r => r.MakerNo == makerNo);
        }

        public List<string> getMakerNames(int makerNo)
        {
            // One maker number can have several branches. A maker name that appears on more than
            // one branch is listed once, in first-seen order.
            return SupportMaker.Where(r => r.MakerNo == makerNo).Select(r => r.MakerName).Distinct().ToList();
        }

        /// <summary>表示名（VMakerName）からメーカーの枝番を返します。見つからない場合は -1 です。</summary>
        public int getMakerBranchNo(int makerNo, string vMakerName)
        {
            // Only the first row with this number and display name counts.
            SupportMakerRow row = SupportMaker.FirstOrDefault(r => r.MakerNo == makerNo && r.VMakerName == vMakerName);
            return row == null ? -1 : row.BranchNo;
        }

        /// <summary>機種名からメーカーの枝番を返します。見つからない場合は -1 です。</summary>
        public int getMakerBranchNoFromModelName(int makerNo, string modelName)
        {
            // Searches the model table, so a model listed under two branches gives the branch of
            // its first row.
            SupportCameraModelRow row = SupportCameraModel.FirstOrDefault(r => r.MakerNo == makerNo && r.ModelName == modelName);
            return row == null ? -1 : row.BranchNo;
        }

        /// <summary>メーカー一覧での位置を返します。見つからない場合は -1 です。</summary>
        public int getMakerViewIndex(int makerNo)
        {
            // The position counts every row of the table, all branches included. With rows (1,0),
            // (2,0) and (2,1), maker 2 gives 1.
            return SupportMaker.ToList().FindIndex(r => r.MakerNo == makerNo);
        }

        public int getMakerViewIndex(int makerNo, int branchNo)
        {
            // With the same rows, maker 2 and branch 1 give 2.
            return SupportMaker.ToList().FindIndex(r => r.MakerNo == makerNo && r.BranchNo == branchNo);
        }

        public SupportCameraModelRow[] getSupportModels(int makerNo, int branchNo)
        {
            // Rows keep table order, which is the order of the model list and of the positions
            // from getModelIndex.
            return SupportCameraModel.Where(r => r.MakerNo == makerNo && r.BranchNo == branchNo).ToArray();
        }

        public List<string> getSupportModelNames(int makerNo, int branchNo)
        {
            return getSupportModels(makerNo, branchNo).Select(r => r.ModelName).ToList();
        }

        /// <summary>メーカー（番号と表示名）の機種一覧での位置を返します。見つからない場合は -1 です。</summary>
        public int getModelIndex(int makerNo, string vMakerName, string modelName)
        {
            // An unknown display name gives branch -1. The lookup then finds a position only if
            // some model row has branch -1; otherwise the result is -1.
            return getSupportModelNames(makerNo, getMakerBranchNo(makerNo, vMakerName)).IndexOf(modelName);
        }

        public bool existEachCameraSetting(List<string> makerNames, string modelName)
        {
            // True if any of the given maker names has a setting row for the model. An empty name
            // list gives false.
            return CameraSettingParamConfig.Any(r => makerNames.Contains(r.MakerName) && r.ModelName == modelName);
        }

        /// <summary>機種の設定行を返します。設定がない機種は null です。</summary>
        public CameraSettingParamConfigRow[] getCameraModelSetting(int makerNo, string vMakerName, string modelName)
        {
            // maker is null for an unknown display name. The filter then rejects every row, so the
            // method returns null rather than an empty array.
            SupportMakerRow maker = SupportMaker.FirstOrDefault(r => r.MakerNo == makerNo && r.VMakerName == vMakerName);
            CameraSettingParamConfigRow[] rows = CameraSettingParamConfig
                .Where(r => maker != null && r.MakerName == maker.MakerName && r.ModelName == modelName).ToArray();
            return rows.Length == 0 ? null : rows;
        }

        public bool existCameraSettingColumnName(string columnName)
        {
            // Lets callers check that a column exists before reading it by name from a setting
            // row.
            return CameraSettingParamConfig.Columns.Contains(columnName);
        }
        #endregion

        #region 表示設定項目
        /// <summary>
        /// These getters also return new arrays in table order.
        /// </summary>
        public ViewerShowInfoRow[] getViewerShowInfoItems() { return ViewerShowInfo.ToArray(); }
        public ViewerSplitRow[] getViewerSplitItems() { return ViewerSplit.ToArray(); }
        public StartViewerSeqRow[] getStartViewerSeqItems() { return StartViewerSeq.ToArray(); }
        public LiveviewFittingItemRow[] getLiveviewFittingItem() { return LiveviewFittingItem.ToArray(); }
        public BackgroundColorItemRow[] getBackgroundColorSettingItems() { return BackgroundColorItem.ToArray(); }
        public PartingLineSizeItemRow[] getPartingLineSizeItem() { return PartingLineSizeItem.ToArray(); }
        public CustomLayoutUseItemRow[] getCustomLayoutUseItem() { return CustomLayoutUseItem.ToArray(); }
        public CustomLayoutVSplitItemRow[] getCustomLayoutVSplitItem() { return CustomLayoutVSplitItem.ToArray(); }
        public CustomLayoutHSplitItemRow[] getCustomLayoutHSplitItem() { return CustomLayoutHSplitItem.ToArray(); }

        public ViewerSettingDefaultRow getViewerSettingDefaultItems(string key)
        {
            // Returns null when no row has the key, and the first row when several do.
            return ViewerSettingDefault.FirstOrDefault(r => r.Key == key);
        }
        #endregion
    }
}
