/*
 * Tests the network features against the local stub reached through http_proxy: translating one
 * row, translating in the background, stopping that run, and the update check at startup. Some
 * tests stop the stub and listen on its port themselves, so they can hold back or hand-craft
 * replies and act while the background thread waits; each restarts the stub in finally on the same
 * Port. Update writes an update description to the stub's folder and collects what the program
 * showed while its main window loads.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Xunit;

namespace AndroidResEdit.Tests
{
    [Collection("forms")]
    public class WebTests
    {
        readonly Web web;

        public WebTests(Web web)
        {
            this.web = web;
        }

        // The thread that 开始汉化 started.
        static Thread Translating(FormAndroidResEdit form)
        {
            // Read by reflection after 开始汉化 is clicked, when it holds the worker thread.
            return (Thread)typeof(FormAndroidResEdit).GetField("thr", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        [Fact]
        public void GoogleTranslateFillsTheSelectedRow()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open(Android.Arsc("Open file", "Save"));
                ListView list = Ui.List(form);
                Ui.Click(form, "Google 翻译");
                list.Items[0].Selected = true;
                // With no row selected the command only shows "None word!"; with one selected it
                // fills that row.
                Ui.Click(form, "Google 翻译");
                Assert.Equal("打开文件", list.Items[0].SubItems[1].Text);
                Assert.Equal(new[] { "None word!" }, Ui.Said);
            });
        }

        [Fact]
        public void GoogleTranslateSaysSoWhenTheSiteCannotBeReached()
        {
            // With the stub stopped, nothing listens on the proxy port, so requests cannot
            // connect.
            web.Dispose();
            try
            {
                Ui.Run(() =>
                {
                    var form = Ui.Open(Android.Arsc("Save"));
                    ListView list = Ui.List(form);
                    list.Items[0].Selected = true;
                    Ui.Click(form, "Google 翻译");
                    Assert.Equal("", list.Items[0].SubItems[1].Text);
                    Assert.Equal(new[] { "google translation error" }, Ui.Said);
                    Ui.Click(form, "开始汉化");
                    var thread = Translating(form);
                    // The background run must also end on its own and leave the row empty when
                    // requests fail.
                    Assert.True(Ui.WaitFor(() => !thread.IsAlive));
                    Assert.Equal("", list.Items[0].SubItems[1].Text);
                });
            }
            finally
            {
                web.Start();
            }
        }

        [Fact]
        public void AutoTranslationFillsTheEmptyRowsThatStartWithACapital()
        {
            Ui.Run(() =>
            {
                var empty = new FormAndroidResEdit();
                empty.Show();
                Ui.Click(empty, "开始汉化");
                // The message may appear after the click returns, so the test waits for it instead
                // of asserting at once.
                Assert.True(Ui.WaitFor(() => Ui.Said.Count == 1));
                Assert.Equal("无资源可以汉化!", Ui.Said[0]);

                var form = Ui.Open(Android.Arsc("Open file", "hello world", "Other ...", "No options", "Save", "Hello world"));
                ListView list = Ui.List(form);
                list.Items[4].SubItems[1].Text = "存";
                Ui.Click(form, "开始汉化");
                var thread = Translating(form);
                Assert.True(Ui.WaitFor(() => !thread.IsAlive));
                // "Open file" and "Hello world" are filled; "hello world" starts lowercase, "Save"
                // keeps the user's 存, and "Other ..." and "No options" stay empty.
                Assert.Equal(new[] { "打开文件", "", "", "", "存", "你好，世界" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            });
        }

        [Fact]
        public void StopEndsTheAutoTranslation()
        {
            // A listener that is started but never accepts lets the connection in and never
            // answers, so the first request hangs and the worker is still alive after two seconds.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                Ui.Run(() =>
                {
                    var form = Ui.Open(Android.Arsc("Open file", "Save"));
                    web.Dispose();
                    // Port keeps its value after Dispose, so this listener takes the proxy's port.
                    silent = new TcpListener(IPAddress.Loopback, web.Port);
                    silent.Start();
                    Ui.Click(form, "开始汉化");
                    var thread = Translating(form);
                    Assert.False(Ui.WaitFor(() => !thread.IsAlive, 2));
                    Ui.Click(form, "停止汉化");
                    Assert.True(Ui.WaitFor(() => !thread.IsAlive));
                    // Stopping must end the worker in time and leave every translation empty.
                    Assert.All(Ui.List(form).Items.Cast<ListViewItem>(), i => Assert.Equal("", i.SubItems[1].Text));
                });
            }
            finally
            {
                // The listener is freed before web.Start so the stub can bind the port again.
                silent.Stop();
                web.Start();
            }
        }

        /// <summary>
        /// The folder under the stub's root that serves the update files named in the description.
        /// </summary>
        string Site => Path.Combine(web.Root, "download.example", "July", "tools", "AndroidResEdit", "Program");

        // Answers the next request on the site's port with a translation, once meanwhile has run.
        static void Answer(TcpListener site, Action meanwhile)
        {
            // Waits for the program to connect to the proxy port and reads one chunk of its
            // request, keeping the connection open while meanwhile runs.
            Assert.True(Ui.WaitFor(site.Pending));
            using (TcpClient request = site.AcceptTcpClient())
            {
                request.GetStream().Read(new byte[4096], 0, 4096);
                meanwhile();
                // A bare HTTP/1.0 reply with no length header, carrying 译 as the value of a hidden
                // gtrans input.
                byte[] page = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\n\r\n<input type=hidden name=gtrans value=\"译\"><div id=sug_exp>");
                request.GetStream().Write(page, 0, page.Length);
            }
        }

        [Fact]
        public void AutoTranslationKeepsWhatTheUserDidMeanwhile()
        {
            var site = new TcpListener(IPAddress.Loopback, 0);
            try
            {
                Ui.Run(() =>
                {
                    var form = Ui.Open(Android.Arsc("Open file", "Save"));
                    ListView list = Ui.List(form);
                    web.Dispose();
                    site = new TcpListener(IPAddress.Loopback, web.Port);
                    site.Start();
                    Ui.Click(form, "开始汉化");
                    var thread = Translating(form);
                    Answer(site, () => list.Items[0].SubItems[1].Text = "打开");
                    Answer(site, () =>
                    {
                        // The first reply must not have overwritten the 打开 the user typed
                        // meanwhile.
                        Assert.Equal("打开", list.Items[0].SubItems[1].Text);
                        Ui.Answer(Android.Arsc("hello", "world"));
                        Ui.Click(form, "打开文件(&F)");
                    });
                    Assert.True(Ui.WaitFor(() => !thread.IsAlive));
                    // The reply that arrives after another file was opened must leave every row of
                    // the new file empty.
                    Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal("", i.SubItems[1].Text));
                });
            }
            finally
            {
                site.Stop();
                web.Start();
            }
        }

        // Offers version 1.3 on the update site with these files (NAME.asis answers for NAME), opens the main window, and gives what the updater said.
        string[] Update(params string[] files)
        {
            string site = Site;
            Directory.CreateDirectory(site);
            // The lines are the version, a notes line, a page address and one download address per
            // file, with .asis dropped from the name.
            File.WriteAllLines(Path.Combine(site, "AutoUpData_01.txt"), new[] { "1.3", "新版本|第二行", "http://blog.example/林海" }
                .Concat(files.Select(f => "http://download.example/July/tools/AndroidResEdit/Program/" + Path.GetFileName(f).Replace(".asis", ""))));
            // File.Exists skips names such as missing.exe, which are listed but not served.
            foreach (string f in files.Where(File.Exists)) File.Copy(f, Path.Combine(site, Path.GetFileName(f)), true);
            try
            {
                // Run returns only after all forms are disposed, so any dialogs from the update
                // check have been answered and recorded in Said by then.
                Ui.Run(() => new FormAndroidResEdit().Show());
                return Ui.Said.ToArray();
            }
            finally
            {
                // Deleting the description keeps later tests' startups from finding an update.
                File.Delete(Path.Combine(site, "AutoUpData_01.txt"));
            }
        }

        [Fact]
        public void LoadDownloadsANewerVersionAndStartsItsLastFile()
        {
            string dir = Android.NewFolder();
            string started = Path.Combine(dir, "started");
            string notes = Path.Combine(dir, "notes.txt.asis");
            File.WriteAllText(notes, "HTTP/1.0 200 OK\r\n\r\n新版本");  // no Content-Length
            // A tiny program that writes a marker file, so the test can tell the last downloaded
            // file was started.
            var probe = new CSharpCodeProvider().CompileAssemblyFromSource(new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(dir, "Probe.exe") },
                "class Probe { static void Main() { System.IO.File.WriteAllText(@\"" + started + "\", \"started\"); } }");
            Assert.Empty(probe.Errors);
            try
            {
                Assert.Equal(new[] { "更新完成！感谢您使用汉化浪子作品！" }, Update(notes, probe.PathToAssembly));
                // Downloaded files land in the startup folder, and notes.txt must hold only the
                // body after the response headers.
                Assert.Equal("新版本", File.ReadAllText(Path.Combine(Application.StartupPath, "notes.txt")));
                // The program is started in its own process, so the test polls for the marker
                // instead of checking once.
                Assert.True(Ui.WaitFor(() => File.Exists(started)));
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, "notes.txt"));
                File.Delete(Path.Combine(Application.StartupPath, "Probe.exe"));
            }
        }

        [Fact]
        public void UpdateSaysSoWhenAFileCannotBeDownloaded()
        {
            string dir = Android.NewFolder();
            string cut = Path.Combine(dir, "cut.exe.asis");
            // Declares 1000 bytes but sends only 2, so the download is cut short.
            File.WriteAllText(cut, "HTTP/1.1 200 OK\r\nContent-Length: 1000\r\n\r\nMZ");
            string taken = Path.Combine(dir, "taken.txt");
            File.WriteAllText(taken, "taken");
            // A folder of this name in the startup folder keeps the download from being written
            // there.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "taken.txt"));
            try
            {
                // A file that is not served, one cut short and one that cannot be written each
                // lead to the single error message.
                Assert.Equal(new[] { "更新错误!" }, Update("missing.exe"));
                Assert.Equal(new[] { "更新错误!" }, Update(cut));
                Assert.Equal(new[] { "更新错误!" }, Update(taken));
            }
            finally
            {
                Directory.Delete(Path.Combine(Application.StartupPath, "taken.txt"));
            }
        }

        [Fact]
        public void StartGoesOnWhenTheUpdateInfoIsCutShort()
        {
            string info = Path.Combine(Site, "AutoUpData_01.txt.asis");
            Directory.CreateDirectory(Site);
            // The description declares 1000 bytes, so the last download address arrives cut short.
            File.WriteAllText(info, "HTTP/1.1 200 OK\r\nContent-Length: 1000\r\n\r\n1.3\r\n新版本\r\nhttp://blog.example/林海\r\nhttp://download.example/July/tools/AndroidResEdit/Program/cut");
            try
            {
                // Nothing shown means the cut-short description caused neither an update nor an
                // error message.
                Assert.Empty(Update());
            }
            finally
            {
                File.Delete(info);
            }
        }
    }
}
