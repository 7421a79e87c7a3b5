/*
 * Downloads the update files listed in FormAndroidResEdit.AutoUpDataInfo into the application
 * folder, then runs the last one downloaded and exits. When the form loads, it starts
 * StartDownload on a background thread and shows entry 1 of that array in the text box. The worker
 * thread sets the progress bars and labels directly, which the constructor allows. Any failure
 * shows an error box and exits the application.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Threading;

namespace AndroidResEdit
{
    public partial class FormAutoUpdata : Form
    {
        public FormAutoUpdata()
        {
            // Lets the download thread set progress bars and labels without Invoke.
            CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
        }

        Process p = new Process();
        static WebClient client = new WebClient();
        static private long totalbytes;

        private void StartDownload()
        {
            try
            {
                pro全部进度条.Value = 0;
                // Entries 0 to 2 are not downloaded, so the overall bar counts only the URLs; for
                // example, 5 entries give a maximum of 2.
                pro全部进度条.Maximum = FormAndroidResEdit.AutoUpDataInfo.Length - 3;
                string filename = string.Empty;
                for (int i = 3; i < FormAndroidResEdit.AutoUpDataInfo.Length; i++)
                {
                    string path = FormAndroidResEdit.AutoUpDataInfo[i];
                    int pos = path.LastIndexOf("/");
                    // Takes the text after the last slash, so a path ending in "/b.exe" is saved
                    // as "b.exe" in the startup folder.
                    filename = path.Substring(pos + 1, path.Length - pos - 1);
                    string fullname = Path.Combine(Application.StartupPath, filename);
                    Stream InStream = client.OpenRead(path);
                    // A missing Content-Length header converts to 0, so the file bar's maximum is
                    // 0 and the completeness check below cannot fail.
                    totalbytes = Convert.ToInt64(client.ResponseHeaders["Content-Length"]);
                    pro文件进度条.Value = 0;
                    pro全部进度条.Value += 1;
                    pro文件进度条.Maximum = (int)totalbytes;
                    lbl文件大小.Text = "文件大小： " + totalbytes.ToString() + " 字节";
                    lbl当前下载.Text = "当前下载： " + filename;
                    FileStream OutStream = new FileStream(fullname, FileMode.Create, System.IO.FileAccess.Write);
                    byte[] buffer = new byte[1000];
                    int setp = buffer.Length;
                    long ProgressBarValue = 0;
                    int okbit = InStream.Read(buffer, 0, setp);
                    while (okbit > 0)
                    {
                        OutStream.Write(buffer, 0, okbit);
                        ProgressBarValue += okbit;
                        // Clamps the value to Maximum, because ProgressBar throws when Value
                        // exceeds it.
                        pro文件进度条.Value = (int)Math.Min(ProgressBarValue, pro文件进度条.Maximum);
                        okbit = InStream.Read(buffer, 0, setp);
                    }
                    OutStream.Close();
                    InStream.Close();
                    // Fewer bytes than the header announced aborts the whole update through the
                    // catch block.
                    if (ProgressBarValue < totalbytes)
                    {
                        throw new WebException("下载不完整： " + filename);
                    }
                }
                MessageBox.Show("更新完成！感谢您使用汉化浪子作品！", "更新提示：", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // filename still holds the name from the final loop pass, so only the last listed
                // file is launched.
                p.StartInfo.FileName = Application.StartupPath + "\\" + filename;
                p.Start();
                Invoke(new MethodInvoker(Application.Exit));
                Application.Exit();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show("更新错误!", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Invoke(new MethodInvoker(Application.Exit));
                Application.Exit();
            }
        }

        private void lklbaidu_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start("http://hi.example/norderex"); 
        }

        private void FormAutoUpdata_Load(object sender, EventArgs e)
        {
            // Runs the blocking downloads off the UI thread so the form can keep painting.
            Thread autoshow = new Thread(StartDownload);
            autoshow.Start();


            // Runs while the download thread may already be working; "|" in the text becomes a
            // line break.
            txtAutotxt.Text = FormAndroidResEdit.AutoUpDataInfo[1].Replace("|", "\n");
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }
    }
}
