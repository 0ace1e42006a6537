/*
 * Drives the download and upload forms against a UnitStandIn server listening on a local port.
 * Each test either fills the form with good values and checks what reaches the camera list or the
 * server, or runs one failing attempt after another and checks each message shown. Fill, Close and
 * Error build Answer objects for the windows the app opens, and app.Run receives them in the order
 * those windows appear. Each UnitStandIn is stopped once the App using it is disposed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace NetworkMoniteringnitWellatia7.Tests
{
    /// <summary>
    /// Download and upload against the unit stand-in on 127.0.0.1.
    /// </summary>
    public class UnitTests
    {
        private const string User = "admin";
        private const string Password = "secret";

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port. The listener is stopped straight
        /// away so that UnitStandIn, or nothing at all, can use that port afterwards.
        /// </summary>
        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The server is seeded from the sample folder with the fixed user and password. Its
        /// version defaults to 7.0.0, and a test passes an older version to get the version error.
        /// </summary>
        private static UnitStandIn.UnitStandIn StartUnit(int port, string version = "7.0.0")
        {
            UnitStandIn.UnitStandIn unit = new UnitStandIn.UnitStandIn(port, User, Password, version,
                Path.Combine(App.TestDirectory, "sample"));
            unit.Start();
            return unit;
        }

        /// <summary>Fills the transfer form that is open and presses its button.</summary>
        private static Answer Fill<T>(int port, string user, string password, string file = null) where T : Form
        {
            return new Answer
            {
                Matches = f => f is T,
                Act = f =>
                {
                    App.Field<IPInputControl>(f, "wellatiaIpInputControl").SetIPAddressFromString("127.0.0.1");
                    App.Field<TextBox>(f, "txtWellatiaHttpPort").Text = port.ToString();
                    App.Field<TextBox>(f, "txtWebUserName").Text = user;
                    App.Field<TextBox>(f, "txtWebAccessPasswd").Text = password;
                    if (file != null) App.Field<TextBox>(f, "txtUploadSettingFile").Text = file;
                    Button button = App.Field<Button>(f, typeof(T) == typeof(Form_SettingDownload) ? "btnSettingDownload" : "btnSettingUpload");
                    // The click is queued on the form rather than run inline. Act returns first,
                    // and the confirm and result dialogs that the click opens can then be matched
                    // by the answers that follow.
                    f.BeginInvoke((Action)button.PerformClick);
                }
            };
        }

        private static Answer Close<T>() where T : Form
        {
            return new Answer { Matches = f => f is T, Act = f => f.Close() };
        }

        private static Answer Error(App app, string messageId, params object[] values)
        {
            // The expected text is the message template for messageId, looked up in the app's own
            // message data and formatted with the given values. A wording change therefore breaks
            // no test, but a wrong argument does.
            return App.Error(message => Assert.Equal(string.Format(app.Main.dsAileConfig.getMessage(messageId), values), message));
        }

        private static void Download(App app, params Answer[] answers)
        {
            // The save dialog opens in the user's Downloads folder, as the download form sets it.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Downloads"));
            app.Run(() => App.Call(app.Main, "btnSettingDownload_Click", null, null), answers);
        }

        private static string CameraName(App app, int row)
        {
            CameraSettingControl list = (CameraSettingControl)app.Main.listControl[0];
            // Column 1 of the camera grid holds the name. Row 0 and row 2 are the first and third
            // cameras in the sample data.
            return app.Get(() => Convert.ToString(App.Field<DataGridView>(list, "dgvCameraList")[1, row].Value));
        }

        [Fact]
        public void DownloadSavesImportsAndListsTheUnitsCameras()
        {
            int port = FreePort();
            UnitStandIn.UnitStandIn unit = StartUnit(port);
            using (App app = new App())
            {
                string saved = Path.Combine(app.Folder, "downloaded.zip");
                // A successful download runs through three windows in this order: the filled form,
                // a confirmation, then the save dialog answered with the zip path.
                Download(app, Fill<Form_SettingDownload>(port, User, Password), App.Confirm(), App.File(saved));
                Assert.True(File.Exists(saved));
                Assert.Equal("正面玄関", CameraName(app, 0));
                Assert.Equal("倉庫", CameraName(app, 2));
                // Once the download succeeds, the download form must have closed itself.
                Assert.False(app.Get(() => Application.OpenForms.OfType<Form_SettingDownload>().Any()));
            }
            unit.Stop();
        }

        [Fact]
        public void AnOctetTypedOverATwoDigitOneStaysInItsBox()
        {
            using (App app = new App())
            {
                string typed = null;
                Download(app, new Answer
                {
                    Matches = f => f is Form_SettingDownload,
                    Act = f =>
                    {
                        IPInputControl address = App.Field<IPInputControl>(f, "wellatiaIpInputControl");
                        address.SetIPAddressFromString("12.0.0.1");
                        TextBox first = App.Field<TextBox>(address, "IPTxtBox0");
                        first.Focus();
                        first.SelectAll();
                        // Each key reaches the box that has the focus, as a typed character does.
                        foreach (char key in "127")
                        {
                            App.Call(address.ActiveControl, "WndProc", Message.Create(address.ActiveControl.Handle, 0x0102, (IntPtr)key, IntPtr.Zero));
                        }
                        typed = address.GetAddressValue();
                        f.Close();
                    }
                });
                Assert.Equal("127.0.0.1", typed);
            }
        }

        [Fact]
        public void DownloadErrorsShowTheirMessages()
        {
            int port = FreePort();
            int oldPort = FreePort();
            UnitStandIn.UnitStandIn unit = StartUnit(port);
            UnitStandIn.UnitStandIn oldUnit = StartUnit(oldPort, "6.2.0");
            using (App app = new App())
            {
                // The failures run in one form session: an empty password, a wrong password
                // formatted with 401, a server reporting version 6.2.0 formatted with "7", and a
                // fresh port where nothing listens. After each error the form stays open for the
                // next attempt, and Close ends the session.
                Download(app,
                    Fill<Form_SettingDownload>(port, User, ""), App.Confirm(), Error(app, "AS006E002"),
                    Fill<Form_SettingDownload>(port, User, "wrong"), App.Confirm(), Error(app, "AS006E003", 401),
                    Fill<Form_SettingDownload>(oldPort, User, Password), App.Confirm(), Error(app, "AS006E006", "7"),
                    Fill<Form_SettingDownload>(FreePort(), User, Password), App.Confirm(), Error(app, "AS006E004"),
                    Close<Form_SettingDownload>());
                // No download succeeded, so the camera settings screen is still disabled.
                Assert.False(app.Get(() => App.Field<Button>(app.Main, "btnCameraSetting").Enabled));
            }
            unit.Stop();
            oldUnit.Stop();
        }

        [Fact]
        public void UploadSendsTheFileTheUnitThenServes()
        {
            int port = FreePort();
            UnitStandIn.UnitStandIn unit = StartUnit(port);
            using (App app = new App())
            {
                // The current settings file, with one camera renamed.
                string work = Path.Combine(app.Folder, "edited");
                string sample = Path.Combine(App.TestDirectory, "sample");
                foreach (string file in Directory.GetFiles(sample, "*", SearchOption.AllDirectories))
                {
                    // The extra 1 skips the path separator after the sample folder. For example,
                    // sample\W7A\config\AileConfig.conf becomes W7A\config\AileConfig.conf under
                    // the work folder.
                    string target = Path.Combine(work, file.Substring(sample.Length + 1));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.WriteAllText(target, File.ReadAllText(file).Replace("倉庫", "資材庫"));
                }
                string edited = Path.Combine(app.Folder, "edited.zip");
                ZipFile.CreateFromDirectory(work, edited);
                // The edited zip becomes the app's current settings file, so the upload form sends
                // it.
                app.Do(() => app.Main.setSettingFilePath(edited));

                app.Run(() => App.Call(app.Main, "btnSettingUpload_Click", null, null),
                    Fill<Form_SettingUpload>(port, User, Password), App.Confirm(),
                    App.Complete(message => Assert.Equal(app.Main.dsAileConfig.getMessage("AS007I001"), message)));
                Assert.False(app.Get(() => Application.OpenForms.OfType<Form_SettingUpload>().Any()));

                Download(app, Fill<Form_SettingDownload>(port, User, Password), App.Confirm(), App.File(Path.Combine(app.Folder, "again.zip")));
                // Downloading again proves the server now serves the uploaded file: the third
                // camera carries the renamed value.
                Assert.Equal("資材庫", CameraName(app, 2));
            }
            unit.Stop();
        }

        [Fact]
        public void UploadChecksTheFileAndTheCredentials()
        {
            using (App app = new App())
            {
                string text = Path.Combine(app.Folder, "settings.txt");
                File.WriteAllText(text, "not a zip");
                string noNetworkConfig = zipWith(app, "partial.zip", "W7A/config/AileConfig.conf");
                string noModel = zipWith(app, "nomodel.zip", "other/config/AileConfig.conf", "other/config/NetworkConfig.conf");
                string good = zipWith(app, "good.zip", "W7A/config/AileConfig.conf", "W7A/config/NetworkConfig.conf");
                int port = FreePort();
                // No server is started on this port, yet each attempt gets its own message. The
                // cases are a file that is not a zip, a zip without NetworkConfig.conf, a zip
                // whose files sit under other instead of W7A, and a valid zip sent with an empty
                // user name.
                app.Run(() => App.Call(app.Main, "btnSettingUpload_Click", null, null),
                    Fill<Form_SettingUpload>(port, User, Password, text), App.Confirm(), Error(app, "AS007E005"),
                    Fill<Form_SettingUpload>(port, User, Password, noNetworkConfig), App.Confirm(), Error(app, "AS007E007"),
                    Fill<Form_SettingUpload>(port, User, Password, noModel), App.Confirm(), Error(app, "AS007E009"),
                    Fill<Form_SettingUpload>(port, "", Password, good), App.Confirm(), Error(app, "AS007E002"),
                    Close<Form_SettingUpload>());
            }
        }

        private static string zipWith(App app, string name, params string[] entries)
        {
            string zip = Path.Combine(app.Folder, name);
            using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
            {
                foreach (string entry in entries)
                {
                    // Every entry gets the same placeholder XML body. Only the entry paths differ
                    // between the test zips.
                    using (StreamWriter writer = new StreamWriter(archive.CreateEntry(entry).Open())) writer.Write("<x />");
                }
            }
            return zip;
        }
    }
}
