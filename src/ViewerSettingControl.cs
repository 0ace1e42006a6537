/*
 * Builds one label and one drop-down per display slot, then fills, presets and reads those
 * drop-downs. Callers fill every slot with setComboBoxInitItem, preselect from saved data with
 * setControlDataFromConfig, and read each slot back with getViewerCameraInfo. Every item holds a
 * DictionaryEntry whose value is a position in the camera list passed in. The same camera list
 * must therefore reach all three calls, or positions point at the wrong camera.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NetworkMoniteringnitWellatia7
{
    /// <summary>
    /// 表示設定画面のカメラ表示欄です。表示欄ごとに、登録済みカメラから1台を選びます。
    /// 項目の値はカメラ設定リストの位置で、-1 は未選択です。
    /// </summary>
    public partial class ViewerSettingControl : UserControl
    {
        /// <summary>
        /// Slots per row. Each column is 163 pixels wide and each row 30 pixels high.
        /// </summary>
        private const int COLUMN_COUNT = 4;

        private List<ComboBox> cmbViewerCameras = new List<ComboBox>();

        public ViewerSettingControl()
        {
            InitializeComponent();

            // The slot count is fixed here at construction. For i = 5 the column is 5 % 4 = 1 and
            // the row is 5 / 4 = 1, so the label sits at (169, 40) and the drop-down at (217, 40).
            for (int i = 0; i < Properties.Settings.Default.CameraMaxNumber; i++)
            {
                Label label = new Label();
                label.Text = string.Format("画面{0}", i + 1);
                label.Location = new Point(6 + (i % COLUMN_COUNT) * 163, 10 + (i / COLUMN_COUNT) * 30);
                label.Size = new Size(48, 20);
                label.TextAlign = ContentAlignment.MiddleLeft;

                ComboBox combo = new ComboBox();
                combo.Name = string.Format("cmbViewerCamera{0}", i + 1);
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Location = new Point(54 + (i % COLUMN_COUNT) * 163, 10 + (i / COLUMN_COUNT) * 30);
                combo.Size = new Size(104, 20);

                this.Controls.Add(label);
                this.Controls.Add(combo);
                // The list keeps slot order, and that position is the viewerNo used by the other
                // methods.
                cmbViewerCameras.Add(combo);
            }
        }

        /// <summary>
        /// 全表示欄の選択項目を消去します。
        /// </summary>
        public void initControls()
        {
            // Afterwards every drop-down has no items. setComboBoxInitItem must run before
            // setControlDataFromConfig, whose SelectedIndex = 0 would otherwise be out of range.
            foreach (ComboBox combo in cmbViewerCameras)
            {
                combo.SelectedIndex = -1;
                combo.Items.Clear();
            }
        }

        /// <summary>
        /// 全表示欄に「なし」と登録済みカメラ（IDのあるもの）を設定します。
        /// </summary>
        public void setComboBoxInitItem(List<CameraInfo> cameraConfig)
        {
            foreach (ComboBox combo in cmbViewerCameras)
            {
                combo.Items.Clear();
                // The "なし" entry carries -1, which getViewerCameraInfo reads as no camera.
                combo.Items.Add(new DictionaryEntry("なし", -1));
                for (int i = 0; i < cameraConfig.Count; i++)
                {
                    // Cameras without an ID are skipped, but each value keeps the camera's list
                    // position, so item and camera positions can differ. For IDs "1", "" and "3"
                    // the items are なし(-1), 1:name(0) and 3:name(2).
                    if (!string.IsNullOrEmpty(cameraConfig[i].ID))
                    {
                        combo.Items.Add(new DictionaryEntry(string.Format("{0}:{1}", cameraConfig[i].ID, cameraConfig[i].Name), i));
                    }
                }
                // The drop-down shows the entry's key text, and its value is the camera position.
                combo.DisplayMember = "Key";
                combo.ValueMember = "Value";
                combo.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 表示欄ごとに、MACアドレスが一致するカメラを選択します。一致しない欄は「なし」です。
        /// </summary>
        public void setControlDataFromConfig(List<ViewerCameraInfo> viewerCameraInfo, List<CameraInfo> cameraConfig)
        {
            // The loop stops at the shorter of the two lists, so slots past the end of
            // viewerCameraInfo keep their current selection.
            for (int viewerNo = 0; viewerNo < cmbViewerCameras.Count && viewerNo < viewerCameraInfo.Count; viewerNo++)
            {
                ComboBox combo = cmbViewerCameras[viewerNo];
                combo.SelectedIndex = 0;
                // Starting at 1 skips なし. The first camera whose MAC equals the slot's MAC wins,
                // and an empty MAC leaves なし selected.
                for (int i = 1; i < combo.Items.Count; i++)
                {
                    int cameraIndex = (int)((DictionaryEntry)combo.Items[i]).Value;
                    if (!string.IsNullOrEmpty(viewerCameraInfo[viewerNo].cameraMac)
                        && viewerCameraInfo[viewerNo].cameraMac.Equals(cameraConfig[cameraIndex].Mac))
                    {
                        combo.SelectedIndex = i;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 表示欄の選択カメラを返します。未選択の欄は空の ViewerCameraInfo です。
        /// </summary>
        public ViewerCameraInfo getViewerCameraInfo(int viewerNo, List<CameraInfo> cameraConfig)
        {
            // viewerNo must be a valid slot position, or the list indexer throws.
            ComboBox combo = cmbViewerCameras[viewerNo];
            if (combo.SelectedItem != null)
            {
                int cameraIndex = (int)((DictionaryEntry)combo.SelectedItem).Value;
                if (cameraIndex >= 0)
                {
                    // Turns the stored list position back into that camera's ID and MAC.
                    return new ViewerCameraInfo(cameraConfig[cameraIndex].ID, cameraConfig[cameraIndex].Mac);
                }
            }
            // Returned both when nothing is selected and when なし is selected.
            return new ViewerCameraInfo();
        }
    }
}
