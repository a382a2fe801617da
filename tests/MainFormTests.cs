/*
 * xUnit tests that drive a real, shown MainForm through its controls, found by name. xUnit builds
 * a new instance for each test, so each test gets a fresh form and an empty random temp folder,
 * and Dispose removes both. The tests fill the path boxes and click buttons. PumpUntil then runs
 * the message loop, so that calls marshalled by Invoke from the worker can reach the form, until
 * IsBackgroundWorkerFree turns true. Assertions check the copied files, the log text and which
 * controls are enabled afterwards.
 */
using FileSystem.Replication.Server.Forms;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace FileSystem.Replication.Server.Tests
{
    public class MainFormTests : IDisposable
    {
        /// <summary>
        /// A random name under the temp path keeps runs apart; Dispose deletes the folder
        /// recursively.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        private readonly MainForm form = new MainForm();

        public MainFormTests()
        {
            Directory.CreateDirectory(this.root);
            // Showing the form creates its window handle, which InvokeRequired and Invoke depend
            // on and which makes Visible true.
            this.form.Show();
        }

        public void Dispose()
        {
            this.form.Dispose();
            Directory.Delete(this.root, true);
        }

        private T Get<T>(string name) where T : Control
        {
            // Searches nested controls too; [0] throws if no control has that name.
            return (T)this.form.Controls.Find(name, true)[0];
        }

        private string Messages => this.Get<TextBox>("txtMessages").Text;

        private string MakeFiles(string folder, int count)
        {
            Directory.CreateDirectory(folder);
            for (int i = 0; i < count; i++)
            {
                // The content is the folder path plus the index, so every file's text is unique
                // and content checks prove each file landed in the right place.
                File.WriteAllText(Path.Combine(folder, "file" + i + ".txt"), folder + i);
            }
            return folder;
        }

        private void Start(string copyFrom, string copyTo)
        {
            this.Get<TextBox>("txtCopyFrom").Text = copyFrom;
            this.Get<TextBox>("txtCopyTo").Text = copyTo;
            this.Get<Button>("btnStart").PerformClick();
        }

        private void PumpUntil(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // DoEvents processes pending messages, including Invoke calls from the worker, for at
            // most 30 seconds. The final Assert checks the condition again, so a timeout fails the
            // test.
            while (!condition() && watch.Elapsed < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Idle state: Start, the source box and the destination Browse button are enabled, and
        /// Stop is disabled.
        /// </summary>
        private void AssertIdle()
        {
            Assert.True(this.Get<Button>("btnStart").Enabled);
            Assert.False(this.Get<Button>("btnStop").Enabled);
            Assert.True(this.Get<TextBox>("txtCopyFrom").Enabled);
            Assert.True(this.Get<Button>("btnCopyTo").Enabled);
        }

        [Fact]
        public void StartsIdle()
        {
            Assert.True(this.form.Visible);
            this.AssertIdle();
        }

        [Fact]
        public void CopiesFolderWithAllSubFolders()
        {
            string source = this.MakeFiles(Path.Combine(this.root, "from"), 2);
            // The tree is from (file0, file1), from/one/two (file0, file1) and from/one (file0),
            // which gives the 5 files asserted below.
            this.MakeFiles(Path.Combine(source, "one", "two"), 2);
            this.MakeFiles(Path.Combine(source, "one"), 1);
            string destination = Path.Combine(this.root, "to");

            this.Start(source, destination);
            this.PumpUntil(() => this.form.IsBackgroundWorkerFree);

            string[] files = Directory.GetFiles(source, "*", SearchOption.AllDirectories);
            Assert.Equal(5, files.Length);
            foreach (string file in files)
            {
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(destination + file.Substring(source.Length)));
            }
            Assert.StartsWith("Start Copying", this.Messages);
            Assert.Contains("Coping  file : " + Environment.NewLine, this.Messages);
            Assert.EndsWith("Opearation completed " + Environment.NewLine, this.Messages);
            this.AssertIdle();
        }

        [Fact]
        public void CopiesOneFileOverAnExistingOneAndIntoAFolder()
        {
            string source = Path.Combine(this.MakeFiles(Path.Combine(this.root, "from"), 1), "file0.txt");
            string destination = Path.Combine(this.root, "copy.txt");
            File.WriteAllText(destination, "old");

            this.Start(source, destination);
            this.PumpUntil(() => this.form.IsBackgroundWorkerFree);

            Assert.Equal(File.ReadAllText(source), File.ReadAllText(destination));
            Assert.Contains(" Source :" + source, this.Messages);
            Assert.Contains("Opearation completed", this.Messages);

            string folder = Directory.CreateDirectory(Path.Combine(this.root, "into")).FullName;
            // The first copy left the flag true, so it is reset, or PumpUntil would return at
            // once.
            this.form.IsBackgroundWorkerFree = false;
            this.Start(source, folder);
            this.PumpUntil(() => this.form.IsBackgroundWorkerFree);

            Assert.Equal(File.ReadAllText(source), File.ReadAllText(Path.Combine(folder, "file0.txt")));
            Assert.Contains(" Destination :" + Path.Combine(folder, "file0.txt"), this.Messages);
        }

        [Fact]
        public void StopCancelsTheCopyBetweenFiles()
        {
            string source = this.MakeFiles(Path.Combine(this.root, "from"), 50);
            string destination = Path.Combine(this.root, "to");

            bool lockedWhileCopying = false;
            Button stop = this.Get<Button>("btnStop");
            // Fires as soon as Stop is enabled, so a copy has begun. It records whether Start and
            // the source box were locked at that moment, then clicks Stop.
            stop.EnabledChanged += (sender, e) =>
            {
                if (stop.Enabled)
                {
                    lockedWhileCopying = !this.Get<Button>("btnStart").Enabled && !this.Get<TextBox>("txtCopyFrom").Enabled;
                    stop.PerformClick();
                }
            };
            this.Start(source, destination);
            this.PumpUntil(() => this.form.IsBackgroundWorkerFree);

            Assert.True(lockedWhileCopying);
            // Fewer than 50 files shows the copy was cancelled before it finished.
            Assert.True(Directory.GetFiles(destination).Length < 50);
            Assert.Contains("User cancels the Operation", this.Messages);
            this.AssertIdle();
        }

        [Fact]
        public void EmptyFieldStartsNothingAndCloseClosesAtOnce()
        {
            // The destination is empty; after one message pump, the empty log shows nothing was
            // started.
            this.Start(this.MakeFiles(Path.Combine(this.root, "from"), 1), "");
            Application.DoEvents();
            Assert.Equal("", this.Messages);

            this.Get<Button>("btnClose").PerformClick();

            Assert.True(this.form.IsDisposed);
            // A null dialog shows that closing took the idle path.
            Assert.Null(this.form.WaitingDialog);
        }

        [Fact]
        public void CopyErrorIsLoggedWithItsMethodAndTheProgramGoesOn()
        {
            string source = this.MakeFiles(Path.Combine(this.root, "from"), 1);
            string blocker = Path.Combine(this.root, "blocker");
            // A file named blocker means blocker/to cannot be created as a folder, so the copy
            // fails with an IOException.
            File.WriteAllText(blocker, "a file, not a folder");

            this.Start(source, Path.Combine(blocker, "to"));
            this.PumpUntil(() => this.form.IsBackgroundWorkerFree);

            Assert.Contains("CopyDirectory : System.IO.IOException", this.Messages);
            Assert.EndsWith("Operation failed " + Environment.NewLine, this.Messages);
            this.AssertIdle();
        }

        [Fact]
        public void CloseDuringCopyStopsItBehindTheWaitingDialogue()
        {
            string source = this.MakeFiles(Path.Combine(this.root, "from"), 50);
            string destination = Path.Combine(this.root, "to");

            this.Start(source, destination);
            // The test expects the worker to still be busy here. Close then runs FormClosing,
            // which shows the waiting dialogue and does not return until that dialogue closes, so
            // all the assertions below run after the stop has finished.
            this.Get<Button>("btnClose").PerformClick();

            Assert.True(this.form.IsDisposed);
            Assert.True(this.form.IsBackgroundWorkerFree);
            Assert.True(this.form.WaitingDialog.IsDisposed);
            Assert.True(Directory.GetFiles(destination).Length < 50);
        }
    }
}
