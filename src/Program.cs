/*
 * Enforces a single running instance, prepares the settings directories, checks that the required
 * data files exist, and then opens the main form. Main holds a named mutex for the whole run and
 * prepares the config directory and a freshly emptied working directory. It then calls
 * appStartupDiagnose and starts the UI only if every check passes. Each diagnose helper builds
 * paths from Properties.Settings.Default through one of the get...FilePath helpers. Every failure
 * path ends with an error dialog, after which the mutex is closed.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace NetworkMoniteringnitWellatia7
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The mutex is named after Application.ProductName, so every copy of this program asks
            // for the same name; WaitOne with a zero timeout returns at once, true only when no
            // other instance currently owns it.
            System.Threading.Mutex mutex = new System.Threading.Mutex(false, Application.ProductName);
            if (mutex.WaitOne(0, false))
            {
                // The config directory is ensured before the working directory so that the
                // Directory.GetFiles call further down always has an existing directory to read.
                createWellatiaConfigDirectory();

                bool isCreateAppDir = createAppWorkingDirectory();

                // False here means the working directory could not be deleted or recreated, for
                // example because another process holds a file in it open, so startup stops before
                // any diagnosis.
                if (!isCreateAppDir)
                {
                    MessageBox.Show("他のアプリケーションで" +
                                    Environment.NewLine +
                                    "アプリの設定ファイルを編集中または参照しているため" +
                                    Environment.NewLine +
                                    "起動できません",
                        "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    //起動時診断
                    bool isAppStartup = appStartupDiagnose();
                    if (isAppStartup)
                    {

                        // Every launch starts with an empty config directory: only the files
                        // directly inside it are deleted, and any subdirectories are left in
                        // place.
                        string[] strFiles = Directory.GetFiles(Path.Combine(Properties.Settings.Default.AppDataDirectory, Properties.Settings.Default.WellatiaConfigDirectory));
                        foreach (string file in strFiles)
                        {
                            if (File.Exists(file))
                            {
                                File.Delete(file);
                            }
                        }

                        // The catch also covers Application.Run, so an unhandled exception raised
                        // while the main form is running ends here with the same dialog instead of
                        // crashing.
                        try
                        {
                            //起動時、親機IPアドレスで初期化
                            Properties.Settings.Default.wellatiaUploadIp = Properties.Settings.Default.DefaultIPAddress;
                            Properties.Settings.Default.wellatiaUploadPort = Properties.Settings.Default.DefaultPort;
                            Properties.Settings.Default.wellatiaUploadWebUser = Properties.Settings.Default.DefaultWebAccessUser;
                            Properties.Settings.Default.wellatiaDownloadIp = Properties.Settings.Default.DefaultIPAddress;
                            Properties.Settings.Default.wellatiaDownloadPort = Properties.Settings.Default.DefaultPort;
                            Properties.Settings.Default.wellatiaDownloadWebUser = Properties.Settings.Default.DefaultWebAccessUser;
                            Properties.Settings.Default.Save();

                            //<--- フォームの設定 --->
                            Form_Main main = new Form_Main();
                            //<--- アプリケーションの実行 --->
                            Application.Run(main);

                        }
                        catch
                        {
                            MessageBox.Show("予期せぬエラーが発生したため" +
                                            Environment.NewLine +
                                            "アプリケーションを終了します",
                                "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("必要なファイルが存在しないためアプリケーションを起動できません", "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            }
            else
            {
                MessageBox.Show("既に起動しているため起動できません", "起動エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // GC.KeepAlive keeps the mutex reachable until this point, so it cannot be collected
            // while the form is running and free the name for a second instance; Close then
            // releases the handle.
            GC.KeepAlive(mutex);
            mutex.Close();
        }

        /// <summary>
        /// Creates the config directory under AppDataDirectory if it is absent; any exception from
        /// CreateDirectory is not caught here and propagates to Main.
        /// </summary>
        static void createWellatiaConfigDirectory()
        {
            string path = Path.Combine(Properties.Settings.Default.AppDataDirectory, Properties.Settings.Default.WellatiaConfigDirectory);
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Returns true only when the working directory ends up existing and empty; any exception
        /// while deleting or creating it is swallowed and turned into false.
        /// </summary>
        static bool createAppWorkingDirectory()
        {
            bool isCreateAppWorkingDir = true;
            string path = Path.Combine(Properties.Settings.Default.AppDataDirectory, Properties.Settings.Default.WellatiaConfigWorkingDirectory);
            try
            {
                //起動時作業用ディレクトリがあれば削除する。
                if (Directory.Exists(path))
                {
                    // Top-level files are deleted one by one before the recursive
                    // Directory.Delete, so a file locked by another process throws here and the
                    // method reports failure.
                    string[] strFiles = Directory.GetFiles(path);
                    foreach (string file in strFiles)
                    {
                        File.Delete(file);
                    }
                    Directory.Delete(path, true);
                }

                // Recreated on every start, whether or not it existed before.
                Directory.CreateDirectory(path);
            }
            catch
            {
                isCreateAppWorkingDir = false;
            }

            return isCreateAppWorkingDir;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: the data directory itself,
        /// then message files, body configs, viewer configs and camera configs; true means every
        /// listed file was found.
        /// </summary>
        static bool appStartupDiagnose()
        {
            if (!Directory.Exists(Properties.Settings.Default.AppDataDirectory))
            {
                return false;
            }

            if (!appMessageDiagnose())
            {
                return false;
            }

            if (!bodyConfigDiagnose())
            {
                return false;
            }

            if (!viewConfigDiagnose())
            {
                return false;
            }

            if (!cameraConfigDiagnose())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Message files live directly in AppDataDirectory, resolved through getAppDataFilePath.
        /// </summary>
        static bool appMessageDiagnose()
        {
            if (!File.Exists(getAppDataFilePath(Properties.Settings.Default.MessageFile)))
            {
                return false;
            }

            if (!File.Exists(getAppDataFilePath(Properties.Settings.Default.MessageTitleFile)))
            {
                return false;
            }

            return true;
        }

        static bool bodyConfigDiagnose()
        {
            if (!File.Exists(getBodyConfigFilePath(Properties.Settings.Default.AudioSettingConfig)))
            {
                return false;
            }

            if (!File.Exists(getBodyConfigFilePath(Properties.Settings.Default.PowerMenuConfig)))
            {
                return false;
            }

            if (!File.Exists(getBodyConfigFilePath(Properties.Settings.Default.BodyDefaultSetting)))
            {
                return false;
            }

            return true;
        }

        static bool viewConfigDiagnose()
        {
            if (!File.Exists(getViewConfigFilePath(Properties.Settings.Default.StartViewerSeqConfig)))
            {
                return false;
            }

            if (!File.Exists(getViewConfigFilePath(Properties.Settings.Default.StartViewerSeqConfig)))
            {
                return false;
            }

            if (!File.Exists(getViewConfigFilePath(Properties.Settings.Default.ViewerShowInfoConfig)))
            {
                return false;
            }

            if (!File.Exists(getViewConfigFilePath(Properties.Settings.Default.ViewerSplitConfig)))
            {
                return false;
            }

            if (!File.Exists(getViewConfigFilePath(Properties.Settings.Default.ViewerSettingDefault)))
            {
                return false;
            }

            return true;
        }

        static bool cameraConfigDiagnose()
        {
            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.DeliveryFormatConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.FrameRateConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.OverlayConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.ResolutionConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.ResolutionConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.SupportMakerConfig)))
            {
                return false;
            }

            if (!File.Exists(getCameraConfigFilePath(Properties.Settings.Default.SupportCameraModelConfig)))
            {
                return false;
            }

            return true;
        }

        private static string getAppDataFilePath(string file)
        {
            return Path.Combine(Properties.Settings.Default.AppDataDirectory, file);
        }

        private static string getBodyConfigFilePath(string file)
        {
            // The two setting values are joined by plain string concatenation, not Path.Combine,
            // so any separator between them has to be part of one of the values; the same holds
            // for the viewer and camera helpers below.
            string configDirectory = Properties.Settings.Default.AppDataDirectory + Properties.Settings.Default.BodyConfigDirecotry;
            return Path.Combine(configDirectory, file);
        }

        private static string getViewConfigFilePath(string file)
        {
            string configDirectory = Properties.Settings.Default.AppDataDirectory + Properties.Settings.Default.ViewerConfigDirecotry;
            return Path.Combine(configDirectory, file);
        }

        private static string getCameraConfigFilePath(string file)
        {
            string configDirectory = Properties.Settings.Default.AppDataDirectory + Properties.Settings.Default.CameraConfigDirecotry;
            return Path.Combine(configDirectory, file);
        }
    }
}
