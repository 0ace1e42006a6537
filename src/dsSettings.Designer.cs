using System;
using System.Data;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// アプリケーションの定義データ（メッセージ、カメラ、表示設定の項目）を保持する型指定されたデータセットです。
    /// テーブル名と列名はデータファイルの要素名と同じです。
    /// </summary>
    [Serializable]
    public partial class dsSettings : DataSet
    {
        public dsSettings()
        {
            this.DataSetName = "dsSettings";
            this.Tables.Add(new MessageDataTable());
            this.Tables.Add(new MessageTitleDataTable());
            this.Tables.Add(new DeliveryFormatDataTable());
            this.Tables.Add(new ResolutionDataTable());
            this.Tables.Add(new FrameRateDataTable());
            this.Tables.Add(new RotationDataTable());
            this.Tables.Add(new OverlayDataTable());
            this.Tables.Add(new ChannelDataTable());
            this.Tables.Add(new SupportMakerDataTable());
            this.Tables.Add(new SupportCameraModelDataTable());
            this.Tables.Add(new CameraSettingParamConfigDataTable());
            this.Tables.Add(new ViewerShowInfoDataTable());
            this.Tables.Add(new ViewerSplitDataTable());
            this.Tables.Add(new StartViewerSeqDataTable());
            this.Tables.Add(new LiveviewFittingItemDataTable());
            this.Tables.Add(new BackgroundColorItemDataTable());
            this.Tables.Add(new PartingLineSizeItemDataTable());
            this.Tables.Add(new CustomLayoutUseItemDataTable());
            this.Tables.Add(new CustomLayoutVSplitItemDataTable());
            this.Tables.Add(new CustomLayoutHSplitItemDataTable());
            this.Tables.Add(new ViewerSettingDefaultDataTable());
        }

        public MessageDataTable Message { get { return (MessageDataTable)this.Tables["Message"]; } }
        public MessageTitleDataTable MessageTitle { get { return (MessageTitleDataTable)this.Tables["MessageTitle"]; } }
        public DeliveryFormatDataTable DeliveryFormat { get { return (DeliveryFormatDataTable)this.Tables["DeliveryFormat"]; } }
        public ResolutionDataTable Resolution { get { return (ResolutionDataTable)this.Tables["Resolution"]; } }
        public FrameRateDataTable FrameRate { get { return (FrameRateDataTable)this.Tables["FrameRate"]; } }
        public RotationDataTable Rotation { get { return (RotationDataTable)this.Tables["Rotation"]; } }
        public OverlayDataTable Overlay { get { return (OverlayDataTable)this.Tables["Overlay"]; } }
        public ChannelDataTable Channel { get { return (ChannelDataTable)this.Tables["Channel"]; } }
        public SupportMakerDataTable SupportMaker { get { return (SupportMakerDataTable)this.Tables["SupportMaker"]; } }
        public SupportCameraModelDataTable SupportCameraModel { get { return (SupportCameraModelDataTable)this.Tables["SupportCameraModel"]; } }
        public CameraSettingParamConfigDataTable CameraSettingParamConfig { get { return (CameraSettingParamConfigDataTable)this.Tables["CameraSettingParamConfig"]; } }
        public ViewerShowInfoDataTable ViewerShowInfo { get { return (ViewerShowInfoDataTable)this.Tables["ViewerShowInfo"]; } }
        public ViewerSplitDataTable ViewerSplit { get { return (ViewerSplitDataTable)this.Tables["ViewerSplit"]; } }
        public StartViewerSeqDataTable StartViewerSeq { get { return (StartViewerSeqDataTable)this.Tables["StartViewerSeq"]; } }
        public LiveviewFittingItemDataTable LiveviewFittingItem { get { return (LiveviewFittingItemDataTable)this.Tables["LiveviewFittingItem"]; } }
        public BackgroundColorItemDataTable BackgroundColorItem { get { return (BackgroundColorItemDataTable)this.Tables["BackgroundColorItem"]; } }
        public PartingLineSizeItemDataTable PartingLineSizeItem { get { return (PartingLineSizeItemDataTable)this.Tables["PartingLineSizeItem"]; } }
        public CustomLayoutUseItemDataTable CustomLayoutUseItem { get { return (CustomLayoutUseItemDataTable)this.Tables["CustomLayoutUseItem"]; } }
        public CustomLayoutVSplitItemDataTable CustomLayoutVSplitItem { get { return (CustomLayoutVSplitItemDataTable)this.Tables["CustomLayoutVSplitItem"]; } }
        public CustomLayoutHSplitItemDataTable CustomLayoutHSplitItem { get { return (CustomLayoutHSplitItemDataTable)this.Tables["CustomLayoutHSplitItem"]; } }
        public ViewerSettingDefaultDataTable ViewerSettingDefault { get { return (ViewerSettingDefaultDataTable)this.Tables["ViewerSettingDefault"]; } }

        /// <summary>
        /// 各テーブルの共通部分です。列名の後ろに ":int" を付けた列は整数、それ以外は文字列です。
        /// </summary>
        public class SettingsDataTable<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            private readonly Func<DataRowBuilder, TRow> newRow;

            protected SettingsDataTable(string tableName, Func<DataRowBuilder, TRow> newRow, params string[] columns)
            {
                this.TableName = tableName;
                this.newRow = newRow;
                foreach (string column in columns)
                {
                    string[] nameAndType = column.Split(':');
                    this.Columns.Add(nameAndType[0], nameAndType.Length > 1 ? typeof(int) : typeof(string));
                }
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return newRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(TRow);
            }
        }

        public class MessageDataTable : SettingsDataTable<MessageRow>
        {
            public MessageDataTable() : base("Message", b => new MessageRow(b), "Id", "Text") { }
        }
        public class MessageTitleDataTable : SettingsDataTable<MessageTitleRow>
        {
            public MessageTitleDataTable() : base("MessageTitle", b => new MessageTitleRow(b), "Id", "Text") { }
        }
        public class DeliveryFormatDataTable : SettingsDataTable<DeliveryFormatRow>
        {
            public DeliveryFormatDataTable() : base("DeliveryFormat", b => new DeliveryFormatRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class ResolutionDataTable : SettingsDataTable<ResolutionRow>
        {
            public ResolutionDataTable() : base("Resolution", b => new ResolutionRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class FrameRateDataTable : SettingsDataTable<FrameRateRow>
        {
            public FrameRateDataTable() : base("FrameRate", b => new FrameRateRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class RotationDataTable : SettingsDataTable<RotationRow>
        {
            public RotationDataTable() : base("Rotation", b => new RotationRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class OverlayDataTable : SettingsDataTable<OverlayRow>
        {
            public OverlayDataTable() : base("Overlay", b => new OverlayRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class ChannelDataTable : SettingsDataTable<ChannelRow>
        {
            public ChannelDataTable() : base("Channel", b => new ChannelRow(b), "FIndex:int", "Name", "Value") { }
        }
        public class SupportMakerDataTable : SettingsDataTable<SupportMakerRow>
        {
            public SupportMakerDataTable() : base("SupportMaker", b => new SupportMakerRow(b), "MakerNo:int", "BranchNo:int", "MakerName", "VMakerName") { }
        }
        public class SupportCameraModelDataTable : SettingsDataTable<SupportCameraModelRow>
        {
            public SupportCameraModelDataTable() : base("SupportCameraModel", b => new SupportCameraModelRow(b), "MakerNo:int", "BranchNo:int", "ModelName", "VModelName") { }
        }
        public class CameraSettingParamConfigDataTable : SettingsDataTable<CameraSettingParamConfigRow>
        {
            public CameraSettingParamConfigDataTable() : base("CameraSettingParamConfig", b => new CameraSettingParamConfigRow(b),
                "MakerName", "ModelName",
                "StreamDeliveryFormat0", "StreamDeliveryFormat1", "StreamDeliveryFormat2", "StreamDeliveryFormat3",
                "Resolution", "FrameRate", "Channel", "Rotation", "Overlay",
                "DefaultStreamDeliveryFormat:int", "DefaultResolution:int", "DefaultFrameRate:int",
                "DefaultChannel:int", "DefaultRotation:int", "DefaultOverlay:int", "InitialDispFrameRate:int",
                "Unit:int", "UnitChannel:int", "DefaultUnit:int", "DefaultUnitChannel:int") { }
        }
        public class ViewerShowInfoDataTable : SettingsDataTable<ViewerShowInfoRow>
        {
            public ViewerShowInfoDataTable() : base("ViewerShowInfo", b => new ViewerShowInfoRow(b), "Name", "Value") { }
        }
        public class ViewerSplitDataTable : SettingsDataTable<ViewerSplitRow>
        {
            public ViewerSplitDataTable() : base("ViewerSplit", b => new ViewerSplitRow(b), "Name", "Value") { }
        }
        public class StartViewerSeqDataTable : SettingsDataTable<StartViewerSeqRow>
        {
            public StartViewerSeqDataTable() : base("StartViewerSeq", b => new StartViewerSeqRow(b), "Name", "Value") { }
        }
        public class LiveviewFittingItemDataTable : SettingsDataTable<LiveviewFittingItemRow>
        {
            public LiveviewFittingItemDataTable() : base("LiveviewFittingItem", b => new LiveviewFittingItemRow(b), "Name", "Value") { }
        }
        public class BackgroundColorItemDataTable : SettingsDataTable<BackgroundColorItemRow>
        {
            public BackgroundColorItemDataTable() : base("BackgroundColorItem", b => new BackgroundColorItemRow(b), "Name", "Value") { }
        }
        public class PartingLineSizeItemDataTable : SettingsDataTable<PartingLineSizeItemRow>
        {
            public PartingLineSizeItemDataTable() : base("PartingLineSizeItem", b => new PartingLineSizeItemRow(b), "Name", "Value") { }
        }
        public class CustomLayoutUseItemDataTable : SettingsDataTable<CustomLayoutUseItemRow>
        {
            public CustomLayoutUseItemDataTable() : base("CustomLayoutUseItem", b => new CustomLayoutUseItemRow(b), "Name", "Value") { }
        }
        public class CustomLayoutVSplitItemDataTable : SettingsDataTable<CustomLayoutVSplitItemRow>
        {
            public CustomLayoutVSplitItemDataTable() : base("CustomLayoutVSplitItem", b => new CustomLayoutVSplitItemRow(b), "Name", "Value") { }
        }
        public class CustomLayoutHSplitItemDataTable : SettingsDataTable<CustomLayoutHSplitItemRow>
        {
            public CustomLayoutHSplitItemDataTable() : base("CustomLayoutHSplitItem", b => new CustomLayoutHSplitItemRow(b), "Name", "Value") { }
        }
        public class ViewerSettingDefaultDataTable : SettingsDataTable<ViewerSettingDefaultRow>
        {
            public ViewerSettingDefaultDataTable() : base("ViewerSettingDefault", b => new ViewerSettingDefaultRow(b), "Key", "Value") { }
        }

        public class MessageRow : DataRow
        {
            internal MessageRow(DataRowBuilder rb) : base(rb) { }
            public string Id { get { return (string)this["Id"]; } }
            public string Text { get { return (string)this["Text"]; } }
        }
        public class MessageTitleRow : DataRow
        {
            internal MessageTitleRow(DataRowBuilder rb) : base(rb) { }
            public string Id { get { return (string)this["Id"]; } }
            public string Text { get { return (string)this["Text"]; } }
        }
        public class DeliveryFormatRow : DataRow { internal DeliveryFormatRow(DataRowBuilder rb) : base(rb) { } }
        public class ResolutionRow : DataRow { internal ResolutionRow(DataRowBuilder rb) : base(rb) { } }
        public class FrameRateRow : DataRow { internal FrameRateRow(DataRowBuilder rb) : base(rb) { } }
        public class RotationRow : DataRow { internal RotationRow(DataRowBuilder rb) : base(rb) { } }
        public class OverlayRow : DataRow { internal OverlayRow(DataRowBuilder rb) : base(rb) { } }
        public class ChannelRow : DataRow { internal ChannelRow(DataRowBuilder rb) : base(rb) { } }
        public class SupportMakerRow : DataRow
        {
            internal SupportMakerRow(DataRowBuilder rb) : base(rb) { }
            public int MakerNo { get { return (int)this["MakerNo"]; } }
            public int BranchNo { get { return (int)this["BranchNo"]; } }
            public string MakerName { get { return (string)this["MakerName"]; } }
            public string VMakerName { get { return (string)this["VMakerName"]; } }
        }
        public class SupportCameraModelRow : DataRow
        {
            internal SupportCameraModelRow(DataRowBuilder rb) : base(rb) { }
            public int MakerNo { get { return (int)this["MakerNo"]; } }
            public int BranchNo { get { return (int)this["BranchNo"]; } }
            public string ModelName { get { return (string)this["ModelName"]; } }
            public string VModelName { get { return (string)this["VModelName"]; } }
        }
        public class CameraSettingParamConfigRow : DataRow
        {
            internal CameraSettingParamConfigRow(DataRowBuilder rb) : base(rb) { }
            public string MakerName { get { return (string)this["MakerName"]; } }
            public string ModelName { get { return (string)this["ModelName"]; } }
            public int DefaultChannel { get { return (int)this["DefaultChannel"]; } }
            public int DefaultRotation { get { return (int)this["DefaultRotation"]; } }
            public int DefaultOverlay { get { return (int)this["DefaultOverlay"]; } }
        }
        public class ViewerShowInfoRow : DataRow { internal ViewerShowInfoRow(DataRowBuilder rb) : base(rb) { } }
        public class ViewerSplitRow : DataRow { internal ViewerSplitRow(DataRowBuilder rb) : base(rb) { } }
        public class StartViewerSeqRow : DataRow { internal StartViewerSeqRow(DataRowBuilder rb) : base(rb) { } }
        public class LiveviewFittingItemRow : DataRow { internal LiveviewFittingItemRow(DataRowBuilder rb) : base(rb) { } }
        public class BackgroundColorItemRow : DataRow { internal BackgroundColorItemRow(DataRowBuilder rb) : base(rb) { } }
        public class PartingLineSizeItemRow : DataRow { internal PartingLineSizeItemRow(DataRowBuilder rb) : base(rb) { } }
        public class CustomLayoutUseItemRow : DataRow { internal CustomLayoutUseItemRow(DataRowBuilder rb) : base(rb) { } }
        public class CustomLayoutVSplitItemRow : DataRow { internal CustomLayoutVSplitItemRow(DataRowBuilder rb) : base(rb) { } }
        public class CustomLayoutHSplitItemRow : DataRow { internal CustomLayoutHSplitItemRow(DataRowBuilder rb) : base(rb) { } }
        public class ViewerSettingDefaultRow : DataRow
        {
            internal ViewerSettingDefaultRow(DataRowBuilder rb) : base(rb) { }
            public string Key { get { return (string)this["Key"]; } }
        }
    }
}
