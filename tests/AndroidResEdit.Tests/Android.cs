/*
 * Builds test inputs with aapt: Apk packages a manifest and one strings.xml whose entries are
 * named s0, s1 and so on in argument order, and Arsc pulls the compiled resource table out of that
 * package. Run starts an external tool and fails the test with its output on a nonzero exit; other
 * tests use it too.
 */
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using Xunit;

namespace AndroidResEdit.Tests
{
    // Makes small APKs and .arsc files (UTF-16 string pool) with Debian's aapt.
    static class Android
    {
        public static string NewFolder()
        {
            // A fresh random folder per call keeps builds from different tests apart.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Apk(params string[] strings)
        {
            string dir = NewFolder();
            Directory.CreateDirectory(Path.Combine(dir, "res", "values"));
            File.WriteAllText(Path.Combine(dir, "AndroidManifest.xml"), "<manifest package=\"demo.app\"/>");
            // SecurityElement.Escape turns XML special characters into entities, so any test
            // string keeps strings.xml valid; backslash escapes pass through for aapt to read.
            File.WriteAllText(Path.Combine(dir, "res", "values", "strings.xml"), "<resources>"
                + string.Concat(strings.Select((s, i) => "<string name=\"s" + i + "\">" + SecurityElement.Escape(s) + "</string>")) + "</resources>");
            Run("aapt", "package -M AndroidManifest.xml -S res -F demo.apk", dir);
            return Path.Combine(dir, "demo.apk");
        }

        public static string Arsc(params string[] strings)
        {
            string apk = Apk(strings);
            string arsc = Path.Combine(Path.GetDirectoryName(apk), "resources.arsc");
            using (ZipArchive zip = ZipFile.OpenRead(apk))
                zip.GetEntry("resources.arsc").ExtractToFile(arsc);
            return arsc;
        }

        public static void Run(string program, string arguments, string dir = null)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir ?? "" };
            using (Process p = Process.Start(start))
            {
                // Both redirected streams are collected so the failure message shows whatever the
                // tool printed.
                string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, program + ": " + output);
            }
        }
    }
}
