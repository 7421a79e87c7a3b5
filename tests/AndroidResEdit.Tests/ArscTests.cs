/*
 * Drives the main editor window through Ui against resource tables built by Android, covering
 * opening, listing, hand translation and undo, dictionary export and import, saving, exit
 * confirmation and the help entries. Each test queues its dialog answers before the action that
 * shows the dialog and then compares Ui.Said, the message box texts in order. As read by Rows, the
 * list's columns are the English string, its translation, the string's byte offset in the file and
 * its length in characters.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace AndroidResEdit.Tests
{
    [Collection("forms")]
    public class ArscTests
    {
        static string[][] Rows(Form form)
        {
            // One array per row with every subitem's text in column order, so tests index
            // rows[row][column].
            return Ui.List(form).Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToArray();
        }

        [Fact]
        public void OpenListsEachStringWithItsOffsetAndLength()
        {
            string arsc = Android.Arsc("Open file", "Save", "Hello world");
            byte[] bytes = File.ReadAllBytes(arsc);
            Ui.Run(() =>
            {
                var form = Ui.Open(arsc);
                Assert.Equal(arsc, form.Text);
                string[][] rows = Rows(form);
                Assert.Equal(new[] { "Open file", "Save", "Hello world" }, rows.Select(r => r[0]));
                foreach (string[] row in rows)
                {
                    // A freshly opened file has no translations, so every second column starts
                    // empty.
                    Assert.Equal("", row[1]);
                    Assert.Equal(row[0].Length.ToString(), row[3]);
                    // The offset is in bytes into the raw file: reading Length * 2 bytes there as
                    // UTF-16 must give the string back, so "Save" at offset N spans bytes N to N +
                    // 7.
                    Assert.Equal(row[0], Encoding.Unicode.GetString(bytes, int.Parse(row[2]), row[0].Length * 2));
                }
                Assert.Empty(Ui.Said);
            });
        }

        [Fact]
        public void OpenRefusesAnApkAndAFileWithoutTheArscHeader()
        {
            string apk = Android.Apk("Open file");
            string bad = Path.Combine(Android.NewFolder(), "bad.arsc");
            File.WriteAllBytes(bad, new byte[200]);
            Ui.Run(() =>
            {
                // Ui.Open answers the open dialog with the apk path, which the program refuses
                // with the first message.
                var form = Ui.Open(apk);
                Ui.Answer(bad);
                Ui.Click(form, "打开文件(&F)");
                Assert.Equal(new[] { "此版本不支持直接打开 apk 文件!", "读取资源文件错误，或者资源文件没有可汉化资源！" }, Ui.Said);
                // Neither refused file may leave rows in the list.
                Assert.Empty(Rows(form));
            });
        }

        [Fact]
        public void DroppingAnArscOnTheListOpensIt()
        {
            string arsc = Android.Arsc("Open file", "Save");
            Ui.Run(() =>
            {
                var form = new FormAndroidResEdit();
                form.Show();
                var data = new DataObject(DataFormats.FileDrop, new[] { arsc });
                // A file drop must be marked Link on enter; the drop itself then opens the dropped
                // path the way the open command does.
                var drag = new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
                Ui.Raise(Ui.List(form), "OnDragEnter", drag);
                Assert.Equal(DragDropEffects.Link, drag.Effect);
                Ui.Raise(Ui.List(form), "OnDragDrop", drag);
                Assert.Equal(arsc, form.Text);
                Assert.Equal(new[] { "Open file", "Save" }, Rows(form).Select(r => r[0]));
            });
        }

        [Fact]
        public void TranslateByHandAndUndo()
        {
            string arsc = Android.Arsc("Open file", "Save");
            Ui.Run(() =>
            {
                var form = Ui.Open(arsc);
                ListView list = Ui.List(form);
                // Selecting a row fills the upper box with its English text and the lower box with
                // its translation.
                list.Items[1].Selected = true;
                Assert.Equal("Save", Ui.Find<TextBox>(form, "txt英文资源").Text);
                Ui.Find<TextBox>(form, "txt中文资源").Text = "保存";
                // The translate button writes the lower box into the selected row's translation
                // column.
                Ui.Find<Button>(form, "btn汉化").PerformClick();
                Assert.Equal("保存", Rows(form)[1][1]);
                list.Items[0].Selected = true;
                Assert.Equal("", Ui.Find<TextBox>(form, "txt中文资源").Text);
                list.Items[1].Selected = true;
                Assert.Equal("保存", Ui.Find<TextBox>(form, "txt中文资源").Text);
                // Undo clears the selected row's translation; with nothing selected it only
                // reports that there is nothing to undo.
                Ui.Click(form, "撤销汉化(&Z)");
                Assert.Equal("", Rows(form)[1][1]);
                list.SelectedItems.Clear();
                Ui.Click(form, "撤销汉化(&Z)");
                Assert.Equal(new[] { "没有可撤销的汉化内容！" }, Ui.Said);
            });
        }

        [Fact]
        public void DictionaryExportsAllOrCapitalisedRowsAndImports()
        {
            // Lowercase "save" and "xyz" show that the capitals-only export skips them, and the
            // dictionary line "nothing", which has no bar, must not change any row.
            string arsc = Android.Arsc("Open file", "save", "Save", "xyz");
            string dir = Android.NewFolder();
            Ui.Run(() =>
            {
                string dict = Path.Combine(dir, "dict.txt");
                File.WriteAllLines(dict, new[] { "Open file|打开文件", "xyz|甲乙丙", "nothing" }, Encoding.Unicode);
                var empty = new FormAndroidResEdit();
                empty.Show();
                Ui.Click(empty, "全部英文词条(&A)");
                Ui.Answer(dict);
                Ui.Click(empty, "导入字典(&R)");
                // With no file open, export reports that there is nothing to export and import
                // asks for a file to be opened first.
                Assert.Equal(new[] { "无资源可以导出！", "请选择要汉化的文件！" }, Ui.Said);

                var form = Ui.Open(arsc);
                Ui.List(form).Items[2].SubItems[1].Text = "保存";
                // Each export asks for a path and then shows a message box, which OK closes.
                Ui.Answer(Path.Combine(dir, "all.txt"), "OK");
                Ui.Click(form, "全部英文词条(&A)");
                Ui.Answer(Path.Combine(dir, "upper.txt"), "OK");
                Ui.Click(form, "大写字母开头词条(&D)");
                // Export writes one "English|translation" line per row in list order as UTF-16,
                // with nothing after the bar when untranslated.
                Assert.Equal(new[] { "Open file|", "save|", "Save|保存", "xyz|" }, File.ReadAllLines(Path.Combine(dir, "all.txt"), Encoding.Unicode));
                Assert.Equal(new[] { "Open file|", "Save|保存" }, File.ReadAllLines(Path.Combine(dir, "upper.txt"), Encoding.Unicode));

                Ui.Answer(dict);
                Ui.Click(form, "导入字典(&R)");
                // Import matches exact English text: "save" has no entry and stays empty, and
                // "Save" keeps its 保存 because the dictionary does not mention it.
                Assert.Equal(new[] { "打开文件", "", "保存", "甲乙丙" }, Rows(form).Select(r => r[1]));
                File.WriteAllLines(dict, new[] { "save|保存" }, Encoding.Unicode);  // the dictionary is edited while the program runs
            });
        }
    
        [Fact]
        public void SaveWritesEachTranslationInPlaceOfItsString()
        {
            string arsc = Android.Arsc("Open file", "Save", "Hello world", "Line one\\nLine two");
            string saved = Path.Combine(Android.NewFolder(), "saved.arsc");
            Ui.Run(() =>
            {
                var empty = new FormAndroidResEdit();
                empty.Show();
                // Saving with no file open only reports that there is nothing to save.
                Ui.Click(empty, "保存文件(&S)");
                Assert.Equal(new[] { "无资源可以保存！" }, Ui.Said);

                var form = Ui.Open(arsc);
                ListView list = Ui.List(form);
                list.Items[0].SubItems[1].Text = "打开小游戏";
                list.Items[1].SubItems[1].Text = "保存文件保存";
                list.Items[2].SubItems[1].Text = "你好\\n世界";
                list.Items[3].SubItems[1].Text = "第一行\\n第二行";
                Ui.Answer(saved, "OK");
                Ui.Find<Button>(form, "btn保存汉化").PerformClick();
                Assert.StartsWith("汉化完成！", Ui.Said.Last());
                // Translations go in place of their strings, so the saved file is exactly as long
                // as the original.
                Assert.Equal(new FileInfo(arsc).Length, new FileInfo(saved).Length);
                Ui.Answer(saved);
                Ui.Click(form, "打开文件(&F)");
                string pad = "\u200B";
                // The list shows a newline as backslash-n, which saving turns back into one
                // character. "Hello world" is 11 characters and "你好\n世界" saves as 5, so 6
                // zero-width spaces follow; "Open file" is 9 characters, so 5 characters plus 4
                // spaces; the 6-character "保存文件保存" is cut to the 4 of "Save".
                Assert.Equal(new[] { "打开小游戏" + string.Concat(Enumerable.Repeat(pad, 4)), "保存文件", "你好\\n世界" + string.Concat(Enumerable.Repeat(pad, 6)), "第一行\\n第二行" + string.Concat(Enumerable.Repeat(pad, 10)) }, Rows(form).Select(r => r[0]));
            });
        }

        [Fact]
        public void ExitClosesAtOnceWithNoFileAndAsksWithOne()
        {
            string arsc = Android.Arsc("Open file");
            Ui.Run(() =>
            {
                var empty = new FormAndroidResEdit();
                empty.Show();
                // With no file open, exit closes the window at once without asking.
                Ui.Click(empty, "退出软件(&E)");
                Assert.True(empty.IsDisposed);
                Assert.Empty(Ui.Said);

                var form = Ui.Open(arsc);
                Ui.Answer("No");
                Ui.Click(form, "退出软件(&E)");
                // Answering No to the confirmation keeps the window open.
                Assert.False(form.IsDisposed);
                Ui.Answer("Yes");
                Ui.Click(form, "退出软件(&E)");
                Assert.True(form.IsDisposed);
                Assert.Equal(Enumerable.Repeat("您已经打开资源文件！是否继续退出?", 2), Ui.Said);
            });
        }

        [Fact]
        public void HelpCreatesTheHelpFolderAndOffersTheDownload()
        {
            // Both help entries make sure this folder under the startup path exists, then ask
            // whether to download their document, answered No here.
            string help = Application.StartupPath + @"\Plugins\Help\";
            if (Directory.Exists(help)) Directory.Delete(help, true);
            try
            {
                Ui.Run(() =>
                {
                    var form = new FormAndroidResEdit();
                    form.Show();
                    Ui.Answer("No");
                    Ui.Click(form, "《APK文件简易汉化教程》");
                    Assert.True(Directory.Exists(help));
                    Ui.Answer("No");
                    Ui.Click(form, "AndroidResEdit简单使用教程");
                    Assert.Equal(new[] { "\\Plugins\\Help\\APK文件简易汉化教程.pdf\n\n是否下载？", "\\Plugins\\Help\\AndroidResEdit简单使用教程.chm\n\n不存在! 是否下载？" }, Ui.Said);
                    // Declining the downloads leaves the main window open.
                    Assert.True(form.Visible);
                });
            }
            finally
            {
                // Removes the folder the program created even when an assertion fails, so every
                // run starts without it.
                Directory.Delete(help, true);
            }
        }
    }
}
