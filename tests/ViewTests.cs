/*
 * Tests the display settings screen opened on the sample settings. The helpers find its controls
 * by field name and pick combo box items by their DictionaryEntry key, and Save presses the save
 * button while passing the answers for the dialogs that follow. The tests cover the values shown
 * on opening, writing them back to the zip and reading them again, input checks that block saving,
 * and the prompt shown when leaving the screen after an edit.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Settings = NetworkMoniteringnitWellatia7.Properties.Settings;

namespace NetworkMoniteringnitWellatia7.Tests
{
    public class ViewTests
    {
        private static ViewSettingControl View(App app)
        {
            // The screen is found through the index kept in the application settings, not by its
            // type in listControl.
            return (ViewSettingControl)app.Main.listControl[Settings.Default.ViewSettingControlIndex];
        }

        private static T Control<T>(App app, string name)
        {
            return App.Field<T>(View(app), name);
        }

        private static string Text(App app, string name)
        {
            return app.Get(() => Control<Control>(app, name).Text);
        }

        private static ComboBox Panel(App app, int number)
        {
            // The search covers only the direct children of the viewer control. Indexing [0]
            // throws if no box has that number.
            return (ComboBox)Control<ViewerSettingControl>(app, "viewerSettingControl").Controls.Find("cmbViewerCamera" + number, false)[0];
        }

        private static void Select(App app, ComboBox box, string text)
        {
            // Items are matched on their key text. If no key matches, FindIndex returns -1 and
            // setting SelectedIndex to -1 clears the selection instead of failing.
            app.Do(() => box.SelectedIndex = box.Items.Cast<DictionaryEntry>().ToList().FindIndex(item => item.Key.ToString() == text));
        }

        private static void Select(App app, string combo, string text)
        {
            Select(app, Control<ComboBox>(app, combo), text);
        }

        private static App Opened()
        {
            App app = App.WithSample();
            app.Run(() => App.Call(app.Main, "btnViewSetting_Click", null, null));
            return app;
        }

        private static void Save(App app, params Answer[] answers)
        {
            app.Run(() => Control<Button>(app, "btnSaveConfigure").PerformClick(), answers);
        }

        [Fact]
        public void OpeningShowsTheFilesValuesWithDefaultsMarked()
        {
            using (App app = Opened())
            {
                Assert.Equal("表示設定", app.Get(() => App.Field<Label>(app.Main, "lblProgress").Text));
                // The default option carries a trailing " *" in its text, and the other option has
                // no marker.
                Assert.Equal(new[] { "しない *", "する" }, app.Get(() => Control<ComboBox>(app, "cmbViewerShowInfo").Items.Cast<DictionaryEntry>().Select(i => i.Key.ToString()).ToArray()));
                Assert.Equal("しない *", Text(app, "cmbViewerShowInfo"));
                Assert.Equal("10", Text(app, "txtViewerSeqInterval"));
                Assert.Equal("４分割 *", Text(app, "cmbStartViewer"));
                Assert.Equal("細線 *", Text(app, "cmbPartingLineSize"));
                Assert.Equal("黒 *", Text(app, "cmbLiveviewerBackground"));
                Assert.Equal("1:正面玄関", app.Get(() => Panel(app, 1).Text));
                Assert.Equal("3:倉庫", app.Get(() => Panel(app, 3).Text));
                // Panel 4 has no camera assigned in the sample data, so it shows this value
                // instead of a numbered camera.
                Assert.Equal("なし", app.Get(() => Panel(app, 4).Text));
            }
        }

        [Fact]
        public void SavingWritesTheViewerSettingsAndReopeningShowsThem()
        {
            using (App app = Opened())
            {
                string saved = Path.Combine(app.Folder, "saved.zip");
                app.Do(() => Control<TextBox>(app, "txtViewerSeqInterval").Text = "30");
                Select(app, "cmbStartViewer", "６分割B");
                Select(app, "cmbLiveviewerBackground", "青");
                Select(app, Panel(app, 4), "1:正面玄関");
                Save(app, App.Confirm(), App.File(saved),
                    App.Complete(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS004I001"), message)));

                ViewerConfig viewer = new ViewerConfig();
                List<CameraInfo> cameras = new List<CameraInfo>();
                BackgroundColorConfig color = new BackgroundColorConfig("");
                app.Do(() =>
                {
                    // Both methods fill their ref arguments from the app's current settings, so
                    // the checks below see what the save wrote back.
                    app.Main.readViewerConfig(ref viewer, ref cameras);
                    app.Main.readBackgroundColorConfig(ref color);
                });
                Assert.Equal(new[] { "30", "11", "8", "1" }, new[] { viewer.viewSeqTime, viewer.startViewer, viewer.viewSplit, color.color });
                // Index 3 is checked because panel 4 was set, and the list keeps 16 entries
                // whichever panels are used.
                Assert.Equal(new ViewerCameraInfo("1", "02:11:22:33:44:01"), viewer.viewerCameraInfo[3]);
                Assert.Equal(16, viewer.viewerCameraInfo.Count);
                Assert.Contains("<viewSeqTime>30</viewSeqTime>", App.ReadZip(saved, "W7A/config/AileConfig.conf"));

                // Switching to camera settings and back rebuilds the screen from the saved values.
                // The background then shows a non-default option with no marker.
                app.Run(() => App.Call(app.Main, "btnCameraSetting_Click", null, null));
                app.Run(() => App.Call(app.Main, "btnViewSetting_Click", null, null));
                Assert.Equal("30", Text(app, "txtViewerSeqInterval"));
                Assert.Equal("青", Text(app, "cmbLiveviewerBackground"));
                Assert.Equal("1:正面玄関", app.Get(() => Panel(app, 4).Text));
            }
        }

        [Fact]
        public void SequenceTimeAndCustomLayoutChecksStopTheSave()
        {
            using (App app = Opened())
            {
                string seqTimeMessage = app.Main.dsAileConfig.getMessage("AS004E002");
                // 4, 61 and an empty box each give the same message and stop the save before the
                // file dialog.
                foreach (string seqTime in new[] { "4", "61", "" })
                {
                    app.Do(() => Control<TextBox>(app, "txtViewerSeqInterval").Text = seqTime);
                    Save(app, App.Confirm(), App.Error(message => Assert.Equal(seqTimeMessage, message)));
                }
                app.Do(() => Control<TextBox>(app, "txtViewerSeqInterval").Text = "60");
                Select(app, "cmbStartViewer", "カスタムレイアウト(横)");
                Save(app, App.Confirm(), App.Error(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS004E003"), message)));
                // No save dialog was answered, so no zip exists.
                Assert.False(File.Exists(Path.Combine(app.Folder, "saved.zip")));
            }
        }

        [Fact]
        public void LeavingAsksOnlyAfterAnEdit()
        {
            using (App app = Opened())
            {
                // With no edit yet, leaving needs no answer at all.
                app.Run(() => App.Call(app.Main, "btnCameraSetting_Click", null, null));
                Assert.Equal("カメラ設定", app.Get(() => App.Field<Label>(app.Main, "lblProgress").Text));

                app.Run(() => App.Call(app.Main, "btnViewSetting_Click", null, null));
                Select(app, "cmbViewerShowInfo", "する");
                // After an edit, declining the prompt keeps the display screen open, and accepting
                // it moves to camera settings.
                app.Run(() => App.Call(app.Main, "btnCameraSetting_Click", null, null), App.Confirm(false));
                Assert.Equal("表示設定", app.Get(() => App.Field<Label>(app.Main, "lblProgress").Text));
                app.Run(() => App.Call(app.Main, "btnCameraSetting_Click", null, null), App.Confirm(true));
                Assert.Equal("カメラ設定", app.Get(() => App.Field<Label>(app.Main, "lblProgress").Text));
            }
        }
    }
}
