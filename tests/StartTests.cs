/*
 * Checks what the program does at startup. Each test builds an App whose setup callback changes
 * its folder first, then inspects either the main window or the message recorded when startup
 * stops.
 */
using System.IO;
using Xunit;

namespace NetworkMoniteringnitWellatia7.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartOpensTheMainWindowWithEmptyConfigAndWorkingFolders()
        {
            // The setup leaves a config file and a work subfolder behind. The test then expects
            // both folders to be empty, so startup must clear what a previous run left there.
            using (App app = new App(folder =>
            {
                Directory.CreateDirectory(Path.Combine(folder, "AppData", "config"));
                File.WriteAllText(Path.Combine(folder, "AppData", "config", "AileConfig.conf"), "old");
                Directory.CreateDirectory(Path.Combine(folder, "AppData", "work", "W7A"));
            }))
            {
                Assert.NotNull(app.Main);
                Assert.True(app.Get(() => app.Main.Visible));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(app.Folder, "AppData", "config")));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(app.Folder, "AppData", "work")));
                // Without a settings file the screens that edit it are not offered.
                Assert.False(app.Get(() => App.Field<System.Windows.Forms.Button>(app.Main, "btnCameraSetting").Enabled));
            }
        }

        [Fact]
        public void StartWithAMissingDataFileShowsTheErrorAndEnds()
        {
            // Deleting only this model file is enough for startup to stop: no main window is
            // created and just the startup message is recorded.
            using (App app = new App(folder => File.Delete(Path.Combine(folder, "AppData", "camera", "SupportCameraModel.xml"))))
            {
                Assert.Null(app.Main);
                Assert.Equal("必要なファイルが存在しないためアプリケーションを起動できません", app.StartupMessage);
            }
        }
    }
}
