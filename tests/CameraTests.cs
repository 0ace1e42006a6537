using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Settings = NetworkMoniteringnitWellatia7.Properties.Settings;

namespace NetworkMoniteringnitWellatia7.Tests
{
    public class CameraTests
    {
        private static CameraSettingControl List(App app)
        {
            // The index comes from the program's settings; if that setting names a control of
            // another type, the cast throws InvalidCastException.
            return (CameraSettingControl)app.Main.listControl[Settings.Default.CameraConfigControlIndex];
        }

        private static CameraDetailsControl Details(App app)
        {
            return (CameraDetailsControl)app.Main.listControl[Settings.Default.CameraDetailControlIndex];
        }

        private static T Control<T>(App app, string name)
        {
            // App.Field searches the details control's type and its base types for an instance
            // field of this name, and throws MissingFieldException if a control is renamed.
            return App.Field<T>(Details(app), name);
        }

        private static DataGridView Grid(App app)
        {
            return App.Field<DataGridView>(List(app), "dgvCameraList");
        }

        private static string Cell(App app, int column, int row)
        {
            // Read through app.Get so the grid is touched on the UI thread; Convert.ToString turns
            // a null cell value into "", so an empty cell compares equal to an empty string.
            return app.Get(() => Convert.ToString(Grid(app)[column, row].Value));
        }

        private static string Cell(App app, string column, int row)
        {
            return app.Get(() => Convert.ToString(Grid(app).Rows[row].Cells[column].Value));
        }

        private static void ClickCell(App app, string column, int row, params Answer[] answers)
        {
            // Calls the private grid handler directly, with the column index looked up by name,
            // instead of clicking on screen. Through app.Run the answers are queued first; if none
            // are given and a dialog opens anyway, the action never returns and Run throws
            // TimeoutException after 90 seconds, listing the open forms.
            app.Run(() => App.Call(List(app), "dgvCameraList_CellContentClick", Grid(app),
                new DataGridViewCellEventArgs(Grid(app).Columns[column].Index, row)), answers);
        }

        private static string Progress(App app)
        {
            // The tests compare this label's text to tell which screen is showing, the list or the
            // details of a given camera number.
            return app.Get(() => App.Field<Label>(app.Main, "lblProgress").Text);
        }

        private static void Select(App app, string combo, string text)
        {
            // A text that matches no item makes FindIndex return -1, which clears the selection
            // instead of failing, so a misspelt name only surfaces in a later assertion.
            app.Do(() =>
            {
                ComboBox box = Control<ComboBox>(app, combo);
                // The default item carries the default sign after its name.
                box.SelectedIndex = box.Items.Cast<DictionaryEntry>().ToList()
                    .FindIndex(item => item.Key.ToString() == text || item.Key.ToString() == text + " " + Settings.Default.DefaultValueSign);
            });
        }

        private static void Type(App app, string textBox, string text)
        {
            // Setting Text directly raises TextChanged as typing would, but no key events are
            // raised.
            app.Do(() => Control<TextBox>(app, textBox).Text = text);
        }

        private static string Saved(App app)
        {
            // The path lies in the test's temporary folder, which App.Dispose deletes; the file
            // exists only after a save dialog has been answered with this path.
            return Path.Combine(app.Folder, "saved.zip");
        }

        [Fact]
        public void LoadingASettingsFileListsItsCameras()
        {
            using (App app = App.WithSample())
            {
                Assert.True(app.Get(() => App.Field<Button>(app.Main, "btnCameraSetting").Enabled));
                Assert.Equal("カメラ設定", Progress(app));
                // Row 0, column by column: number, name, model and host address, then the Entry
                // button text that a registered camera shows.
                Assert.Equal(new[] { "1", "正面玄関", "PN-1000", "192.168.0.101", "設定" },
                    new[] { Cell(app, 0, 0), Cell(app, 1, 0), Cell(app, 2, 0), Cell(app, 3, 0), Cell(app, "Entry", 0) });
                Assert.Equal("P12/M20", Cell(app, 2, 1));
                Assert.Equal("倉庫", Cell(app, 1, 2));
                Assert.Equal("登録", Cell(app, "Entry", 3));
                Assert.Equal("未登録", Cell(app, "Entry", 4));
                Assert.False(app.Get(() => App.Field<Button>(List(app), "btnNextPage").Enabled));
            }
        }

        [Fact]
        public void RegisteringACameraWritesItToTheSettingsFile()
        {
            using (App app = App.WithSample())
            {
                // Row 3 is the first free slot, so the details open for camera number 4.
                ClickCell(app, "Entry", 3);
                Assert.Equal("カメラ設定＞詳細設定＞カメラ番号4", Progress(app));
                string mac = app.Get(() => Control<Label>(app, "lblCameraMac").Text);
                // The address is filled in before anything is typed: 02 followed by five
                // upper-case hex pairs. It is kept so the test can check that the saved file
                // carries the same address.
                Assert.Matches("^02(:[0-9A-F]{2}){5}$", mac);

                Select(app, "cmbCameraMaker", "Panasonic");
                Select(app, "cmbModelName", "PN-1000");
                Assert.Equal("ストリーム1 H.264(RTSP) *", app.Get(() => Control<ComboBox>(app, "cmbDeliveryFormat").Text));
                Assert.Equal("1920x1080 *", app.Get(() => Control<ComboBox>(app, "cmbResolution").Text));
                Type(app, "txtCameraName", "裏口");
                Type(app, "txtCameraUserName", "admin");
                Type(app, "txtCameraPassword", "pass1234");
                Type(app, "txtCameraHostAddress", "192.168.0.104");

                // Three dialogs in this order: the confirmation answered OK, the save dialog given
                // Saved(app), and the completion dialog, whose text must equal message AS003I001
                // from the program's message table.
                app.Run(() => Control<Button>(app, "btnConfirm").PerformClick(),
                    App.Confirm(), App.File(Saved(app)),
                    App.Complete(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS003I001"), message)));

                // ReadZip turns backslashes in entry names into slashes, so this entry is found
                // whichever separator the zip used.
                string config = App.ReadZip(Saved(app), "W7A/config/AileConfig.conf");
                Assert.Contains("<Name>裏口</Name>", config);
                Assert.Contains("<Mac>" + mac + "</Mac>", config);
                Assert.Equal("カメラ設定", Progress(app));
                Assert.Equal("裏口", Cell(app, 1, 3));
                Assert.Equal("登録", Cell(app, "Entry", 4));
            }
        }
            [Fact]
        public void AFailedCheckShowsItsMessageAndSavesNothing()
        {
            using (App app = App.WithSample())
            {
                // The first confirm runs with name, user name and password still empty, and
                // expects error AS003E003 before any save dialog.
                ClickCell(app, "Entry", 3);
                Select(app, "cmbCameraMaker", "Panasonic");
                Select(app, "cmbModelName", "PN-1000");
                Type(app, "txtCameraHostAddress", "192.168.0.104");
                app.Run(() => Control<Button>(app, "btnConfirm").PerformClick(),
                    App.Confirm(), App.Error(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS003E003"), message)));
                // A port beyond the range of a number is reported like any other port out of range.
                Type(app, "txtCameraName", "裏口");
                Type(app, "txtCameraUserName", "admin");
                Type(app, "txtCameraPassword", "pass1234");
                Type(app, "txtCameraPortNumber", "99999999999");
                app.Run(() => Control<Button>(app, "btnConfirm").PerformClick(),
                    App.Confirm(), App.Error(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS002E001"), message)));
                // Both errors stop before the save dialog, so no file exists and the details for
                // camera number 4 stay open.
                Assert.False(File.Exists(Saved(app)));
                Assert.Equal("カメラ設定＞詳細設定＞カメラ番号4", Progress(app));
            }
        }

        [Fact]
        public void EditingACameraShowsItsValuesAndSavesTheChange()
        {
            using (App app = App.WithSample())
            {
                // Row 0 is a registered camera, so the details open filled with its stored values.
                ClickCell(app, "Entry", 0);
                Assert.Equal("正面玄関", app.Get(() => Control<TextBox>(app, "txtCameraName").Text));
                Assert.Equal("192.168.0.101", app.Get(() => Control<TextBox>(app, "txtCameraHostAddress").Text));
                Assert.Equal("02:11:22:33:44:01", app.Get(() => Control<Label>(app, "lblCameraMac").Text));
                Assert.Equal("PN-1000", app.Get(() => Control<ComboBox>(app, "cmbModelName").Text));
                Assert.Equal("設定保存", app.Get(() => Control<Button>(app, "btnConfirm").Text));

                Type(app, "txtCameraName", "正面玄関2");
                Select(app, "cmbDeliveryFormat", "ストリーム2 H.265(over HTTP)");
                app.Run(() => Control<Button>(app, "btnConfirm").PerformClick(), App.Confirm(), App.File(Saved(app)), App.Complete());

                List<CameraInfo> cameras = new List<CameraInfo>();
                app.Do(() => app.Main.readCameraConfig(ref cameras));
                // readCameraConfig fills the list passed by ref from the program's current config;
                // an edit must not add a camera, so the count stays at 3.
                Assert.Equal(3, cameras.Count);
                Assert.Equal("正面玄関2", cameras[0].Name);
                // Stream 2, H.265 over HTTP: the delivery format numbering read back as settings.
                Assert.Equal(new[] { "2", Settings.Default.H265Mode, Settings.Default.H265OverHttpMode },
                    new[] { cameras[0].StreamNo, cameras[0].Mode, cameras[0].H264Mode });
                Assert.Contains("<Name>正面玄関2</Name>", App.ReadZip(Saved(app), "W7A/config/AileConfig.conf"));
                Assert.Equal("正面玄関2", Cell(app, 1, 0));
            }
        }

        [Fact]
        public void CopyingTakesAnotherCamerasMakerModelAndStreamButKeepsTheOwnMac()
        {
            using (App app = App.WithSample())
            {
                ClickCell(app, "Entry", 3);
                string mac = app.Get(() => Control<Label>(app, "lblCameraMac").Text);
                // Candidate 0 is expected to carry row 0's maker, model and stream, which the
                // assertions below check.
                app.Do(() => Control<ComboBox>(app, "cmbCopyCameraCandidate").SelectedIndex = 0);
                // No answers are queued, so the copy must finish without any dialog or Run times
                // out; the address of the new slot must survive the copy.
                app.Run(() => Control<Button>(app, "btnCopyCameraSetting").PerformClick());
                Assert.Equal("Panasonic", app.Get(() => Control<ComboBox>(app, "cmbCameraMaker").Text));
                Assert.Equal("PN-1000", app.Get(() => Control<ComboBox>(app, "cmbModelName").Text));
                Assert.StartsWith("ストリーム1 H.264(RTSP)", app.Get(() => Control<ComboBox>(app, "cmbDeliveryFormat").Text));
                Assert.Equal(mac, app.Get(() => Control<Label>(app, "lblCameraMac").Text));
            }
        }

        [Fact]
        public void BackAsksOnlyAfterAnEditAndDropsANewSlotThatWasNeverSaved()
        {
            using (App app = App.WithSample())
            {
                // Back on the last registered camera keeps it in the list the screens share.
                List<CameraInfo> shared = app.Get(() => List(app).listCameraInfo);
                // Row 2 holds the last sample camera; going back without an edit must open no
                // dialog, since Run has no answer queued.
                ClickCell(app, "Entry", 2);
                app.Run(() => Control<Button>(app, "btnBack").PerformClick());
                Assert.Equal("カメラ設定", Progress(app));
                Assert.Equal(3, app.Get(() => shared.Count));

                ClickCell(app, "Entry", 3);
                Type(app, "txtCameraName", "裏口");
                // After a name has been typed, back asks first, and Cancel keeps the details
                // screen open.
                app.Run(() => Control<Button>(app, "btnBack").PerformClick(), App.Confirm(false));
                Assert.Equal("カメラ設定＞詳細設定＞カメラ番号4", Progress(app));
                // OK leaves the screen and drops the slot that was never saved, so row 3 is
                // offered for registration again.
                app.Run(() => Control<Button>(app, "btnBack").PerformClick(), App.Confirm(true));
                Assert.Equal("カメラ設定", Progress(app));
                Assert.Equal(3, app.Get(() => List(app).listCameraInfo.Count));
                Assert.Equal("登録", Cell(app, "Entry", 3));
            }
        }

        [Fact]
        public void DeletingACameraRenumbersTheRestAndClearsItsViewerPanels()
        {
            using (App app = App.WithSample())
            {
                // Cancelling the save keeps the camera, and its row still opens it.
                ClickCell(app, "Delete", 0, App.Confirm(), App.File(null));
                ClickCell(app, "Entry", 0);
                Assert.Equal("正面玄関", app.Get(() => Control<TextBox>(app, "txtCameraName").Text));
                app.Run(() => Control<Button>(app, "btnBack").PerformClick());

                ClickCell(app, "Delete", 0, App.Confirm(), App.File(Saved(app)),
                    App.Complete(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS003I003"), message)));

                List<CameraInfo> cameras = new List<CameraInfo>();
                ViewerConfig viewer = new ViewerConfig();
                app.Do(() => app.Main.readViewerConfig(ref viewer, ref cameras));
                // The two remaining cameras are renumbered from 1: former camera 2 becomes 1 and
                // former camera 3 becomes 2.
                Assert.Equal(new[] { "1:駐車場", "2:倉庫" }, cameras.Select(c => c.ID + ":" + c.Name));
                // Viewer panel 0 showed the deleted camera and is left empty; panels 1 and 2 keep
                // their cameras by address under the new numbers.
                Assert.Null(viewer.viewerCameraInfo[0].cameraMac);
                Assert.Equal(new ViewerCameraInfo("1", "02:11:22:33:44:02"), viewer.viewerCameraInfo[1]);
                Assert.Equal(new ViewerCameraInfo("2", "02:11:22:33:44:03"), viewer.viewerCameraInfo[2]);
                Assert.DoesNotContain("正面玄関", App.ReadZip(Saved(app), "W7A/config/AileConfig.conf"));
                Assert.Equal("駐車場", Cell(app, 1, 0));
                Assert.Equal("登録", Cell(app, "Entry", 2));
            }
        }

        [Fact]
        public void MoreThanEightRowsInUsePageThroughTheList()
        {
            using (App app = App.WithSample())
            {
                // The config is written directly, bypassing the screens, and the list is then
                // refreshed through MoveInThisView.
                app.Do(() =>
                {
                    List<CameraInfo> cameras = new List<CameraInfo>();
                    app.Main.readCameraConfig(ref cameras);
                    // For i from 3 to 7 this adds five copies of camera 1, with IDs 4 to 8 and
                    // addresses ending 03 to 07 from the X2 format, eight cameras in all.
                    for (int i = 3; i < 8; i++)
                    {
                        CameraInfo camera = new CameraInfo(cameras[0]);
                        camera.ID = (i + 1).ToString();
                        camera.Mac = string.Format("02:00:00:00:00:{0:X2}", i);
                        cameras.Add(camera);
                    }
                    app.Main.writeCameraConfigWithViewConfig(cameras, -1);
                    List(app).MoveInThisView();
                });
                Button next = App.Field<Button>(List(app), "btnNextPage");
                Button prev = App.Field<Button>(List(app), "btnPrevPage");
                // Eight cameras fill rows 0 to 7 and the free slot is row 8, so nine rows are in
                // use and a second page exists.
                Assert.True(app.Get(() => next.Enabled));
                app.Do(() => next.PerformClick());
                Assert.Equal("2ページ", app.Get(() => App.Field<Label>(List(app), "lblCurrentCameraListPage").Text));
                // Page 2 starts at row 8 and hides row 7, so a page holds eight rows.
                Assert.True(app.Get(() => Grid(app).Rows[8].Visible && !Grid(app).Rows[7].Visible));
                Assert.Equal("登録", Cell(app, "Entry", 8));
                // Next on the last page wraps to page 1, and previous on page 1 wraps back to page
                // 2.
                app.Do(() => next.PerformClick());
                Assert.Equal("1ページ", app.Get(() => App.Field<Label>(List(app), "lblCurrentCameraListPage").Text));
                app.Do(() => prev.PerformClick());
                Assert.Equal("2ページ", app.Get(() => App.Field<Label>(List(app), "lblCurrentCameraListPage").Text));
            }
        }
            private static void Register(App app, string maker, string model, string format, string name, string host)
        {
            // The first free slot's row equals the number of cameras in the shared list, for
            // example 3 with the sample and 4 after one registration.
            ClickCell(app, "Entry", app.Get(() => List(app).listCameraInfo.Count));
            Select(app, "cmbCameraMaker", maker);
            Select(app, "cmbModelName", model);
            if (format != null) Select(app, "cmbDeliveryFormat", format);
            Type(app, "txtCameraName", name);
            Type(app, "txtCameraUserName", "admin");
            Type(app, "txtCameraPassword", "pass1234");
            Type(app, "txtCameraHostAddress", host);
            // Each registration saves to a zip named after the camera in the test folder, so two
            // registrations in one test use separate files.
            app.Run(() => Control<Button>(app, "btnConfirm").PerformClick(), App.Confirm(), App.File(Path.Combine(app.Folder, name + ".zip")), App.Complete());
        }

        private static CameraInfo Stored(App app, int index)
        {
            List<CameraInfo> cameras = new List<CameraInfo>();
            app.Do(() => app.Main.readCameraConfig(ref cameras));
            return cameras[index];
        }

        [Fact]
        public void HttpH264BecomesOverHttpOnlyForTheListedMaker()
        {
            using (App app = App.WithSample())
            {
                // The same H.264(HTTP) choice is stored as the over-HTTP mode for this maker and
                // as the plain HTTP mode for the maker in the next registration.
                Register(app, "Sony 第6世代", "SNC-G6A", "ストリーム1 H.264(HTTP)", "Sony", "192.168.0.105");
                Assert.Equal(Settings.Default.H264OverHttpMode, Stored(app, 3).H264Mode);
                Register(app, "Panasonic", "PN-1000", "ストリーム1 H.264(HTTP)", "Pana", "192.168.0.106");
                Assert.Equal(Settings.Default.H264HttpMode, Stored(app, 4).H264Mode);
            }
        }

        [Fact]
        public void AModelListedUnderABranchIsStoredUnderItsMakerAndFoundAgainByItsBranch()
        {
            using (App app = App.WithSample())
            {
                // A model listed under a branch entry is stored with the parent maker's value, yet
                // reopening rows 3 and 4 must select the branch entry again.
                Register(app, "Panasonic BB", "BB-ST100", null, "BB", "192.168.0.105");
                Assert.Equal(Settings.Default.cameraMakerPanasonic, Stored(app, 3).Maker);
                Register(app, "JVC (VN-T)", "VN-T100", null, "JVC", "192.168.0.106");

                ClickCell(app, "Entry", 3);
                Assert.Equal("Panasonic BB", app.Get(() => Control<ComboBox>(app, "cmbCameraMaker").Text));
                Assert.Equal("BB-ST100", app.Get(() => Control<ComboBox>(app, "cmbModelName").Text));
                app.Run(() => Control<Button>(app, "btnBack").PerformClick());
                ClickCell(app, "Entry", 4);
                Assert.Equal("JVC (VN-T)", app.Get(() => Control<ComboBox>(app, "cmbCameraMaker").Text));
                Assert.Equal("VN-T100", app.Get(() => Control<ComboBox>(app, "cmbModelName").Text));
            }
        }

        [Fact]
        public void TheModelRowDecidesWhichControlsAreOffered()
        {
            using (App app = App.WithSample())
            {
                ClickCell(app, "Entry", 3);
                Select(app, "cmbCameraMaker", "Panasonic");
                Select(app, "cmbModelName", "GXE500");
                Assert.True(app.Get(() => Control<ComboBox>(app, "cmbChannel").Visible && Control<ComboBox>(app, "cmbChannel").Enabled));
                Assert.False(app.Get(() => Control<ComboBox>(app, "cmbRotation").Visible || Control<ComboBox>(app, "cmbOverlay").Visible));

                // The maker is switched on the same open details screen; this model is expected to
                // offer units U1 to U4 with 1ch, and no user name or resolution.
                Select(app, "cmbCameraMaker", "Neca6");
                Select(app, "cmbModelName", "NECA6-U4");
                Assert.Equal(new[] { "U1", "U2", "U3", "U4" }, app.Get(() => Control<ComboBox>(app, "cmbUnit").Items.Cast<DictionaryEntry>().Select(i => i.Key.ToString()).ToArray()));
                Assert.Equal("1ch", app.Get(() => Control<ComboBox>(app, "cmbUnitChannel").Text));
                Assert.False(app.Get(() => Control<TextBox>(app, "txtCameraUserName").Enabled || Control<ComboBox>(app, "cmbResolution").Visible));

                Select(app, "cmbCameraMaker", "Mitsubishi");
                Select(app, "cmbModelName", "ML3-100");
                Assert.Equal(Settings.Default.mitsubishiPort, app.Get(() => Control<TextBox>(app, "txtCameraPortNumber").Text));
                Assert.False(app.Get(() => Control<TextBox>(app, "txtCameraPortNumber").Enabled));
            }
        }
    }
}
