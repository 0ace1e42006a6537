using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetworkMoniteringnitWellatia7.Tests
{
    /// <summary>
    /// A dialog the test expects, and what to do with it.
    /// </summary>
    public class Answer
    {
        public Func<Form, bool> Matches;
        public Action<Form> Act;
    }

    /// <summary>
    /// Starts the program through Program.Main in a fresh copy of its data folder, and drives it from
    /// the test thread. Modal dialogs are answered from a timer on the UI thread that finds them in
    /// Application.OpenForms.
    /// </summary>
    public sealed class App : IDisposable
    {
        /// <summary>The folder of the test assembly, with the program's data and the stand-in's sample.</summary>
        public static readonly string TestDirectory = Path.GetDirectoryName(typeof(App).Assembly.Location);

        public Form_Main Main;
        public string StartupMessage;
        public readonly string Folder;
        private readonly Thread ui;
        private readonly ConcurrentQueue<Answer> answers = new ConcurrentQueue<Answer>();
        private System.Windows.Forms.Timer timer;

        public App(Action<string> prepare = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "nmu-test-" + Guid.NewGuid().ToString("N"));
            copy(Path.Combine(App.TestDirectory, "AppData"), Path.Combine(Folder, "AppData"));
            if (prepare != null) prepare(Folder);
            Environment.CurrentDirectory = Folder;
            ui = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Form first = WaitFor(f => f is Form_Main || f.GetType().Name == "MessageBoxForm");
            Main = first as Form_Main;
            if (Main == null)
            {
                StartupMessage = Field<string>(first, "msgbox_text");
                first.Invoke((Action)first.Close);
                return;
            }
            Do(() =>
            {
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += answerDialogs;
                timer.Start();
            });
        }

        public static Form WaitFor(Func<Form, bool> match)
        {
            for (int i = 0; i < 300; i++)
            {
                Form form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.IsHandleCreated && f.Visible && match(f));
                if (form != null) return form;
                Thread.Sleep(100);
            }
            throw new TimeoutException("no such form opened");
        }

        /// <summary>Runs an action on the UI thread that opens no dialog.</summary>
        public void Do(Action action)
        {
            Main.Invoke(action);
        }

        public T Get<T>(Func<T> read)
        {
            return (T)Main.Invoke(read);
        }

        /// <summary>
        /// Runs an action on the UI thread and answers the dialogs it opens, in the order given.
        /// </summary>
        public void Run(Action action, params Answer[] expected)
        {
            foreach (Answer answer in expected) answers.Enqueue(answer);
            ManualResetEvent done = new ManualResetEvent(false);
            Exception error = null;
            Main.BeginInvoke((Action)(() =>
            {
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { done.Set(); }
            }));
            bool finished = done.WaitOne(TimeSpan.FromSeconds(90));
            Answer left;
            bool unanswered = answers.TryPeek(out left);
            while (answers.TryDequeue(out left)) { }
            if (!finished)
            {
                string open = string.Join(" / ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + messageOf(f)));
                throw new TimeoutException("the action did not finish; open forms: " + open);
            }
            if (error != null) throw new Exception("the action failed", error);
            Assert.False(unanswered, "an expected dialog did not open");
        }

        private void answerDialogs(object sender, EventArgs e)
        {
            Answer next;
            if (!answers.TryPeek(out next)) return;
            Form form = Application.OpenForms.Cast<Form>().Reverse().FirstOrDefault(f => f.Visible && next.Matches(f));
            if (form != null && answers.TryDequeue(out next)) next.Act(form);
        }

        public static Answer Confirm(bool ok = true)
        {
            return new Answer
            {
                Matches = f => f is Form_Confirmation,
                Act = f => Field<Button>(f, ok ? "btnOK" : "btnCancel").PerformClick()
            };
        }

        /// <summary>The complete dialog; its message goes to check.</summary>
        public static Answer Complete(Action<string> check = null)
        {
            return message(f => f.GetType() == typeof(Form_Complete), check);
        }

        /// <summary>The error dialog; its message goes to check.</summary>
        public static Answer Error(Action<string> check)
        {
            return message(f => f is Form_Error, check);
        }

        private static Answer message(Func<Form, bool> matches, Action<string> check)
        {
            return new Answer
            {
                Matches = matches,
                Act = f =>
                {
                    if (check != null) check(Field<Label>(f, "lblMessage").Text);
                    Field<Button>(f, "btnOK").PerformClick();
                }
            };
        }

        /// <summary>A save or open file dialog, answered with the given path, or cancelled without one.</summary>
        public static Answer File(string path)
        {
            return new Answer
            {
                Matches = f => f.GetType().Name == "DialogForm" && Field<object>(f, "owner") is FileDialog,
                Act = f =>
                {
                    FileDialog dialog = (FileDialog)Field<object>(f, "owner");
                    if (path == null)
                    {
                        Field<Button>(dialog, "cancelButton").PerformClick();
                        return;
                    }
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }
            };
        }

        public static T Field<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(target, args);
        }

        private static string messageOf(Form form)
        {
            if (form.GetType().Name == "MessageBoxForm") return Field<string>(form, "msgbox_text");
            Label label = form.Controls.OfType<Label>().FirstOrDefault();
            return label == null ? "" : label.Text;
        }

        /// <summary>
        /// Starts the program with the stand-in's sample settings file loaded, as the download form
        /// leaves it: the saved file is remembered, then imported.
        /// </summary>
        public static App WithSample()
        {
            App app = new App();
            string zip = app.SampleZip();
            app.Do(() =>
            {
                app.Main.setSettingFilePath(zip);
                app.Main.importSettingFile(zip);
            });
            return app;
        }

        /// <summary>The sample settings file of the unit stand-in, zipped to a new file.</summary>
        public string SampleZip()
        {
            string zip = Path.Combine(Folder, "sample.zip");
            if (System.IO.File.Exists(zip)) System.IO.File.Delete(zip);
            ZipFile.CreateFromDirectory(Path.Combine(App.TestDirectory, "sample"), zip);
            return zip;
        }

        /// <summary>The text of a file inside a settings zip.</summary>
        public static string ReadZip(string zip, string entry)
        {
            using (ZipArchive archive = ZipFile.OpenRead(zip))
            using (StreamReader reader = new StreamReader(archive.Entries.First(e => e.FullName.Replace('\\', '/') == entry).Open()))
            {
                return reader.ReadToEnd();
            }
        }

        private static void copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from)) System.IO.File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from)) copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }

        public void Dispose()
        {
            if (timer != null && ui.IsAlive) Do(timer.Dispose);
            // Closes what is left open, topmost first, until the program has ended.
            for (int i = 0; i < 100 && ui.IsAlive; i++)
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top != null) top.BeginInvoke((Action)top.Close);
                ui.Join(200);
            }
            Environment.CurrentDirectory = Path.GetTempPath();
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
