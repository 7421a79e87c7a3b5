/*
 * Exercises the signing window opened from the Sign menu; opening it must have placed signapk.jar
 * and the test key pair under Plugins\Sign in the startup folder. The test signs a real apk, then
 * a text file named like an apk, then the real apk again with a java first on PATH that writes a
 * megabyte to stderr and fails, expecting one success and two errors. The signed copy is then
 * checked on disk.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AndroidResEdit.Tests
{
    [Collection("forms")]
    public class SignTests
    {
        [Fact]
        public void SigningAnApkWritesASignedCopy()
        {
            string apk = Android.Apk("Open file");
            string signed = Path.Combine(Path.GetDirectoryName(apk), "signed.apk");
            string plugins = Application.StartupPath + "\\Plugins\\Sign\\";
            string[] files = { "signapk.jar", "testkey.pk8", "testkey.x509.pem" };
            string bad = Path.Combine(Path.GetDirectoryName(apk), "bad.apk");
            File.WriteAllText(bad, "not an apk");
            string java = Path.Combine(Path.GetDirectoryName(apk), "java");
            File.WriteAllText(java, "#!/bin/sh\nhead -c 1000000 /dev/zero >&2\nexit 1\n");
            Android.Run("chmod", "+x " + java);
            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                Ui.Run(() =>
                {
                    var form = new FormAndroidResEdit();
                    form.Show();
                    Ui.Click(form, "签名 apk 文件(&A)");
                    FormApkSign sign = Application.OpenForms.OfType<FormApkSign>().Single();
                    Assert.All(files, f => Assert.True(File.Exists(plugins + f)));
                    Button now = Ui.Find<Button>(sign, "btn签名");
                    // Signing before a file is chosen only asks for apk files.
                    now.PerformClick();
                    Ui.Answer(apk);
                    Ui.Find<Button>(sign, "btn选择文件").PerformClick();
                    // The save dialog gets the output path and the completion box gets OK.
                    Ui.Answer(signed, "OK");
                    now.PerformClick();
                    Ui.Answer(bad);
                    Ui.Find<Button>(sign, "btn选择文件").PerformClick();
                    Ui.Answer(bad + ".signed", "OK");
                    now.PerformClick();
                    // a java that fails with a long error trace
                    Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(java) + ":" + path);
                    Ui.Answer(signed + ".again", "OK");
                    now.PerformClick();
                    // PATH is restored before asserting, so a failed check does not leave the
                    // failing java in front.
                    Environment.SetEnvironmentVariable("PATH", path);
                    Assert.Equal(new[] { "Please select the apk files!", "签名完成！", "签名错误！", "签名错误！" }, Ui.Said);
                });
                using (ZipArchive zip = ZipFile.OpenRead(signed))
                    Assert.Subset(zip.Entries.Select(e => e.FullName).ToHashSet(), new[] { "META-INF/CERT.SF", "META-INF/CERT.RSA" }.ToHashSet());
                Android.Run("apksigner", "verify \"" + signed + "\"");
            }
            finally
            {
                // Removing the plugin files means the next run again checks that opening the
                // window recreates them.
                foreach (string f in files) File.Delete(plugins + f);
                Directory.Delete(plugins);
            }
        }
    }
}
