/*
 * Shows a small Windows Forms window that signs an Android package by running a bundled Java
 * signing jar with a test key pair. When the form loads, it writes the jar, private key and
 * certificate from embedded resources into a Plugins\Sign folder beside the executable. The user
 * picks a source .apk or .zip, then a save path. The form builds a java command line, feeds it to
 * a hidden cmd.exe through standard input, and reports success or failure from the shell's exit
 * code.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AndroidResEdit.Properties;

namespace AndroidResEdit
{
    public class FormApkSign : Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Button btn选择文件;
        private TextBox txt原PAK文件路径;
        private Button btn签名;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a fixed-size, non-maximizable window and wires both button Click handlers and
        /// the Load handler that prepares the signing files.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormApkSign));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn签名 = new System.Windows.Forms.Button();
            this.btn选择文件 = new System.Windows.Forms.Button();
            this.txt原PAK文件路径 = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn签名);
            this.groupBox1.Controls.Add(this.btn选择文件);
            this.groupBox1.Controls.Add(this.txt原PAK文件路径);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(489, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "请选择要签名的文件";
            // 
            // btn签名
            // 
            this.btn签名.Location = new System.Drawing.Point(393, 19);
            this.btn签名.Name = "btn签名";
            this.btn签名.Size = new System.Drawing.Size(84, 23);
            this.btn签名.TabIndex = 1;
            this.btn签名.Text = "立即签名(&S)";
            this.btn签名.UseVisualStyleBackColor = true;
            this.btn签名.Click += new System.EventHandler(this.btn签名_Click);
            // 
            // btn选择文件
            // 
            this.btn选择文件.Location = new System.Drawing.Point(312, 19);
            this.btn选择文件.Name = "btn选择文件";
            this.btn选择文件.Size = new System.Drawing.Size(75, 23);
            this.btn选择文件.TabIndex = 1;
            this.btn选择文件.Text = "选择(&F)";
            this.btn选择文件.UseVisualStyleBackColor = true;
            this.btn选择文件.Click += new System.EventHandler(this.btn选择文件_Click);
            // 
            // txt原PAK文件路径
            // 
            this.txt原PAK文件路径.Location = new System.Drawing.Point(7, 21);
            this.txt原PAK文件路径.Name = "txt原PAK文件路径";
            this.txt原PAK文件路径.ReadOnly = true;
            this.txt原PAK文件路径.Size = new System.Drawing.Size(299, 21);
            this.txt原PAK文件路径.TabIndex = 0;
            // 
            // FormApkSign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 73);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FormApkSign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "签名 Apk 文件";
            this.Load += new System.EventHandler(this.FormApkSign_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        public FormApkSign()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Checks each of the three files on its own, so only missing ones are rewritten from
        /// resources and any file already in the folder is kept as is.
        /// </summary>
        private void FileExists()
        {
            DirectoryInfo dirinfo = new DirectoryInfo(Application.StartupPath + "\\Plugins\\Sign\\");
            if (dirinfo.Exists == false)
            {
                dirinfo.Create();
            }
            if (!System.IO.File.Exists(Application.StartupPath + "\\Plugins\\Sign\\signapk.jar"))
            {
                FileStream fs = new FileStream(Application.StartupPath + "\\Plugins\\Sign\\signapk.jar", FileMode.Create);
                fs.Write(Resources.signapk, 0, Resources.signapk.Length);
                fs.Close();
            }
            if (!System.IO.File.Exists(Application.StartupPath + "\\Plugins\\Sign\\testkey.pk8"))
            {
                FileStream fs = new FileStream(Application.StartupPath + "\\Plugins\\Sign\\testkey.pk8", FileMode.Create);
                fs.Write(Resources.testkey, 0, Resources.testkey.Length);
                fs.Close();
            }
            if (!System.IO.File.Exists(Application.StartupPath + "\\Plugins\\Sign\\testkey.x509.pem"))
            {
                FileStream fs = new FileStream(Application.StartupPath + "\\Plugins\\Sign\\testkey.x509.pem", FileMode.Create);
                fs.Write(Resources.testkey_x509, 0, Resources.testkey_x509.Length);
                fs.Close();
            }
        }

        private void SignPak(string PakPath, string SavePath)
        {
            // Every path is wrapped in double quotes so spaces survive cmd parsing, and "@echo
            // off" keeps cmd from echoing the command line.
            string tempstr = "@echo off\njava -jar \"" + Application.StartupPath + "\\Plugins\\Sign\\signapk.jar\" \""
                                  + Application.StartupPath + "\\Plugins\\Sign\\testkey.x509.pem\" \""
                                  + Application.StartupPath + "\\Plugins\\Sign\\testkey.pk8\" \""
                                  + PakPath + "\" \""
                                  + SavePath + "\"";

            Process myProcess = new Process();
            myProcess.StartInfo.FileName = "cmd.exe";
            myProcess.StartInfo.UseShellExecute = false;

            myProcess.StartInfo.RedirectStandardInput = true;
            myProcess.StartInfo.RedirectStandardOutput = true;
            myProcess.StartInfo.RedirectStandardError = true;
            myProcess.StartInfo.CreateNoWindow = true;

            myProcess.Start();
            // Standard error is read asynchronously so that both redirected pipes are consumed
            // while standard output is read below.
            myProcess.BeginErrorReadLine();
            myProcess.StandardInput.WriteLine(tempstr);
            // Ends cmd with the last command's error level, which becomes ExitCode; without it cmd
            // would keep waiting for more input.
            myProcess.StandardInput.WriteLine("exit %errorlevel%");
            // Reads output to the end before waiting, so a full output pipe cannot block the child
            // while this thread waits for it to exit.
            myProcess.StandardOutput.ReadToEnd();
            myProcess.WaitForExit();
            int exitCode = myProcess.ExitCode;
            myProcess.Close();
            if (exitCode == 0)
            {
                MessageBox.Show("签名完成！", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show("签名错误！", "Info", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void FormApkSign_Load(object sender, EventArgs e)
        {
            FileExists();
        }

        private void btn选择文件_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Android Installation File(*.apk)|*.apk|Android Installation File(*.zip)|*.zip";
            dlg.Title = "Please select the apk files!";
            // If the dialog is cancelled, any previously chosen path stays in place.
            if (dlg.ShowDialog() != DialogResult.OK) return;
            txt原PAK文件路径.Text = dlg.FileName;
        }

        private void btn签名_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only path counts as no selection.
            if (txt原PAK文件路径.Text.Trim() != "")
            {
                FileInfo finfo = new FileInfo(txt原PAK文件路径.Text);
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Android Installation File(*.apk)|*.apk";
                dlg.Title = "Please select the save after the APK file signature";
                try
                {
                    // Drops the last four characters, which are meant to be the extension, and
                    // adds "-SignFile". For example, "game.apk" becomes "game-SignFile". A name
                    // shorter than four characters, such as "ab", makes Substring throw, so the
                    // original name is used instead.
                    dlg.FileName = finfo.Name.Substring(0, finfo.Name.Length - 4) + "-SignFile";
                }
                catch (Exception x)
                {
                    dlg.FileName = finfo.Name;
                }
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Signing runs on the UI thread, so the window does not respond until the java
                    // process exits.
                    SignPak(txt原PAK文件路径.Text, dlg.FileName);
                }
            }
            else
            {
                MessageBox.Show("Please select the apk files!", "Info：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
    }
}
