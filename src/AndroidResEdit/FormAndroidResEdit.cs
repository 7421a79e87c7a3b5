/*
 * Edits the text strings of an Android resource (.arsc) file. Opening or dropping a file passes it
 * to ReadRES. Its enword and enoffset lists then fill a four-column list: original text,
 * replacement, byte offset and character length. A replacement can be typed in, imported from a
 * UTF-16 "English|Chinese" dictionary, or scraped from a Google Translate page for one row or on a
 * background thread. Saving calls andriodWrite, which puts each replacement's UTF-16 bytes into
 * ReadRES.databytes over the original string without changing that string's byte length, and then
 * writes databytes out byte by byte. On load the form downloads an update text file and may show
 * an update form or open a link named in that file.
 */
namespace AndroidResEdit
{
    using Microsoft.VisualBasic;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// Main window. The loaded string rows live in listView1, and the file bytes are read and
    /// changed through the static members of ReadRES.
    /// </summary>
    public class FormAndroidResEdit : Form
    {
        /// <summary>
        /// Holds the most recent auto-translate thread; each start overwrites it, so stop can reach
        /// only the newest one.
        /// </summary>
        private Thread thr;
        /// <summary>
        /// Lines of the downloaded update file, or null if nothing was read. Load reads index 0 as
        /// a version number and index 2 as a link, and requires at least four lines.
        /// </summary>
        public static string[] AutoUpDataInfo = null;
        /// <summary>
        /// Name of the opened file with ".arsc" or ".Arsc" removed, used as the default name in the
        /// save and export dialogs.
        /// </summary>
        public static string OpenFileName = "";
        /// <summary>
        /// Index of the last selected row, set when the selection changes.
        /// </summary>
        private int index;
        /// <summary>
        /// Dictionary words read by ImportDictionary; entry k of the English list is matched with
        /// entry k of the Chinese list.
        /// </summary>
        public static List<string> DdictEnWord = new List<string>(), DdictCnWord = new List<string>();
        /// <summary>
        /// Shared by StartDownload, which reads its ResponseHeaders after OpenRead to get the
        /// content length.
        /// </summary>
        private static WebClient client = new WebClient();
        /// <summary>
        /// Content-Length of the last download. Convert.ToInt64 of a missing header gives 0, so any
        /// download then counts as complete.
        /// </summary>
        private static long totalbytes;
        private IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem 文件FToolStripMenuItem;
        private ListView listView1;
        private ToolStripMenuItem 打开文件OToolStripMenuItem;
        private ToolStripMenuItem 导入字典RToolStripMenuItem;
        private ToolStripMenuItem 导出字典QToolStripMenuItem;
        private ToolStripMenuItem 保存文件SToolStripMenuItem;
        private ToolStripMenuItem 退出软件EToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem 关于AToolStripMenuItem;
        private ToolStripMenuItem 关于AToolStripMenuItem1;
        private ToolStripMenuItem 签名ToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem google翻译ToolStripMenuItem;
        private ToolStripMenuItem 全部单词AToolStripMenuItem;
        private ToolStripMenuItem 大字字母开始单词DToolStripMenuItem;
        private ToolStripMenuItem aPK文件简易汉化教程ToolStripMenuItem;
        private ToolStripMenuItem 签名Apk文件ToolStripMenuItem;
        private ToolStripMenuItem androidResEdit简单使用教程ToolStripMenuItem;
        private ToolStripMenuItem 撤销汉化ZToolStripMenuItem;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private TextBox txt英文资源;
        private SplitContainer splitContainer3;
        private TextBox txt中文资源;
        private SplitContainer splitContainer4;
        private Button btn汉化;
        private Button btn保存汉化;
        private ToolStripMenuItem google自动汉化ToolStripMenuItem;
        private ToolStripMenuItem 开始汉化ToolStripMenuItem;
        private ToolStripMenuItem 停止ToolStripMenuItem;
        /// <summary>
        /// Compared with the first line of the update file in FormAndroidResEdit_Load.
        /// </summary>
        private static double Version = 1.2;
        public FormAndroidResEdit()
        {
            // Turns off the cross-thread check, so GoogleTranslateAuto running on thr can write
            // into listView1 without Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Downloads url to savefilepath in 1000-byte (0x3e8) chunks. It reads the saved file back
        /// as lines into AutoUpDataInfo using the system default encoding, deletes the file, and
        /// returns true only if at least Content-Length bytes arrived. Any exception is written to
        /// the console and gives false; the finally block closes whichever streams were opened.
        /// </summary>
        private bool StartDownload(string url, string savefilepath)
        {
            bool flag;
            Stream responseStream = null;
            FileStream fs = null;
            try
            {
                responseStream = client.OpenRead(url);
                totalbytes = Convert.ToInt64(client.ResponseHeaders["Content-Length"]);
                fs = new FileStream(savefilepath, FileMode.OpenOrCreate, FileAccess.Write);
                byte[] bytes = new byte[0x3e8];
                int bytesSize = bytes.Length;
                long downloadedbytes = 0L;
                for (int cursize = responseStream.Read(bytes, 0, bytesSize); cursize > 0; cursize = responseStream.Read(bytes, 0, bytesSize))
                {
                    fs.Write(bytes, 0, cursize);
                    downloadedbytes += cursize;
                }
                fs.Close();
                responseStream.Close();
                // The file is read back before it is deleted, so only the lines in memory remain.
                AutoUpDataInfo = File.ReadAllLines(savefilepath, Encoding.Default);
                File.Delete(savefilepath);
                // Example: a Content-Length of 120 with 120 bytes read gives true; 80 bytes read
                // gives false, although AutoUpDataInfo was already filled above.
                flag = downloadedbytes >= totalbytes;
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());
                flag = false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
                if (responseStream != null)
                {
                    responseStream.Close();
                }
            }
            return flag;
        }

        /// <summary>
        /// True when the code point at index lies in U+4E00 to U+9FFF, the CJK Unified Ideographs
        /// block. An empty string gives false without reading index.
        /// </summary>
        public static bool IsChineseLetter(string input, int index)
        {
            int code = 0;
            int chfrom = Convert.ToInt32("4e00", 0x10);
            int chend = Convert.ToInt32("9fff", 0x10);
            if (input != "")
            {
                code = char.ConvertToUtf32(input, index);
                return ((code >= chfrom) && (code <= chend));
            }
            return false;
        }

        /// <summary>
        /// Returns true at the first character at or above 0x80, that is, any non-ASCII character.
        /// An all-ASCII or empty string gives false.
        /// </summary>
        public bool IsChina(string CString)
        {
            bool BoolValue = false;
            for (int i = 0; i < CString.Length; i++)
            {
                if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(0x80)))
                {
                    BoolValue = false;
                }
                else
                {
                    return (BoolValue = true);
                }
            }
            return BoolValue;
        }

        /// <summary>
        /// Fills the replacement column from a dictionary file. Rows must already be loaded;
        /// otherwise it shows an error and reads nothing.
        /// </summary>
        private void ImportDictionary(string DdictPath)
        {
            if (this.listView1.Items.Count != 0)
            {
                // Both lists are cleared first, so each import replaces the previous dictionary
                // instead of adding to it.
                DdictCnWord.Clear();
                DdictEnWord.Clear();
                FileInfo dict = new FileInfo(DdictPath);
                FileStream rddict = dict.OpenRead();
                // Read as UTF-16 (Encoding.Unicode), the same encoding the two export handlers
                // write.
                StreamReader rdstr = new StreamReader(rddict, Encoding.Unicode);
                string[] dictstr = new string[2];
                while (!rdstr.EndOfStream)
                {
                    try
                    {
                        string dictline = rdstr.ReadLine();
                        // Each line has the form "English|Chinese". A line without '|' throws at
                        // dictstr[1], and the empty catch moves on to the next line. Any fields
                        // after the second are ignored.
                        dictstr = dictline.Split(new char[] { '|' });
                        DdictEnWord.Add(dictstr[0]);
                        DdictCnWord.Add(dictstr[1]);
                    }
                    catch (Exception)
                    {
                    }
                }
                rdstr.Close();
                // For each row, the first dictionary entry whose English text matches exactly wins
                // and overwrites any replacement already in the row. Rows with no match keep what
                // they had.
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    for (int k = 0; k < DdictEnWord.Count; k++)
                    {
                        if (this.listView1.Items[i].SubItems[0].Text == DdictEnWord[k])
                        {
                            this.listView1.Items[i].SubItems[1].Text = DdictCnWord[k];
                            break;
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("请选择要汉化的文件！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Applies the replacement column of the first hhnum rows to ReadRES.databytes in place.
        /// Each row with a non-empty replacement is encoded as UTF-16LE and its typed backslash-n
        /// pairs become newline characters. The result goes over the original string's bytes at the
        /// row's offset, with the byte count unchanged. If anything throws, it shows the exception
        /// and returns false.
        /// </summary>
        public bool andriodWrite(int hhnum)
        {
            try
            {
                byte[] resNewBytes;
                string[] hhstr = new string[hhnum];
                int[] enlen = new int[hhnum];
                int[] hhlen = new int[hhnum];
                int[] offset = new int[hhnum];
                for (int i = 0; i < hhnum; i++)
                {
                    hhstr[i] = this.listView1.Items[i].SubItems[1].Text;
                    // A typed backslash-n pair counts as one character here, so enlen*2 is the
                    // string's byte span inside databytes.
                    enlen[i] = this.listView1.Items[i].SubItems[0].Text.Replace("\\n", "\n").Length;
                    if (this.listView1.Items[i].SubItems[1].Text != "")
                    {
                        hhlen[i] = this.listView1.Items[i].SubItems[1].Text.Length;
                    }
                    else
                    {
                        hhlen[i] = 0;
                    }
                    // Byte offset of the string in databytes, taken from the third column that was
                    // filled when the file was opened.
                    offset[i] = int.Parse(this.listView1.Items[i].SubItems[2].Text);
                }
                for (int i = 0; i < hhnum; i++)
                {
                    if (hhlen[i] != 0)
                    {
                        // Encoding.Unicode gives little-endian UTF-16, two bytes per character for
                        // these texts.
                        byte[] header = Encoding.Unicode.GetBytes(hhstr[i]);
                        List<byte> resNewList = new List<byte>();
                        int headerlen = header.Length;
                        // Copies bytes one at a time, except that an even-aligned backslash and n
                        // (5C 00 6E 00) become one newline character (0A 00) and k skips the other
                        // three bytes. The last two bytes are added together and end the loop.
                        // Example: typed "A\nB" is 41 00 5C 00 6E 00 42 00 and becomes 41 00 0A 00
                        // 42 00.
                        for (int k = 0; k < headerlen; k++)
                        {
                            if (headerlen >= 2)
                            {
                                try
                                {
                                    if ((k + 2) == headerlen)
                                    {
                                        resNewList.Add(header[k]);
                                        resNewList.Add(header[k + 1]);
                                        break;
                                    }
                                    if ((k % 2 == 0) && (header[k] == 0x5c) && (header[k + 1] == 0) && (header[k + 2] == 110) && (header[k + 3] == 0))
                                    {
                                        resNewList.Add(10);
                                        resNewList.Add(0);
                                        k += 3;
                                    }
                                    else
                                    {
                                        resNewList.Add(header[k]);
                                    }
                                }
                                catch (Exception)
                                {
                                    throw;
                                }
                            }
                        }
                        resNewBytes = new byte[resNewList.Count];
                        for (int k = 0; k < resNewList.Count; k++)
                        {
                            resNewBytes[k] = resNewList[k];
                        }
                        // The original bytes are removed first. Every branch below then inserts
                        // exactly enlen*2 bytes, so the file length and the offsets of all later
                        // rows stay valid.
                        ReadRES.databytes.RemoveRange(offset[i], enlen[i] * 2);
                        // A longer replacement is cut to the original byte count. Example: "OK"
                        // takes 4 bytes, so of "确定吗" (6 bytes) only "确定" is written.
                        if ((enlen[i] * 2) < resNewBytes.Length)
                        {
                            for (int k = 0; k < (enlen[i] * 2); k++)
                            {
                                ReadRES.databytes.Insert(offset[i] + k, resNewBytes[k]);
                            }
                        }
                        else if ((enlen[i] * 2) > resNewBytes.Length)
                        {
                            // A shorter replacement is written whole, and the gap is filled by the
                            // loop below.
                            for (int k = 0; k < resNewBytes.Length; k++)
                            {
                                ReadRES.databytes.Insert(offset[i] + k, resNewBytes[k]);
                            }
                            // The padding depends on n. For n=0, (n-1)%2 is -1 in C#, so byte 11
                            // is inserted; n=1 gives 0x20, and the pattern repeats. Example: "OK"
                            // (4 bytes) replaced by "好" (2 bytes) gets 11 and then 0x20.
                            for (int n = 0; n < ((enlen[i] * 2) - resNewBytes.Length); n++)
                            {
                                if (((n - 1) % 2) == 0)
                                {
                                    ReadRES.databytes.Insert((offset[i] + resNewBytes.Length) + n, 0x20);
                                }
                                else
                                {
                                    ReadRES.databytes.Insert((offset[i] + resNewBytes.Length) + n, 11);
                                }
                            }
                        }
                        else if ((enlen[i] * 2) == resNewBytes.Length)
                        {
                            for (int k = 0; k < resNewBytes.Length; k++)
                            {
                                ReadRES.databytes.Insert(offset[i] + k, resNewBytes[k]);
                            }
                        }
                    }
                }
                MessageBox.Show("汉化完成！感谢使用林海作品！\n此版本为测试版本!如有BUG请邮件我!\nlinhai@mail.example", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            catch (Exception lError)
            {
                // Any exception, such as a bad offset from int.Parse or an out-of-range
                // RemoveRange, ends the whole pass. Rows handled before it have already been
                // changed in databytes.
                MessageBox.Show("请把下面错误发送给作者!\nlinhai@mail.example\n\n" + lError.ToString(), "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
        }

        /// <summary>
        /// Requests the Google Translate page for word (English to simplified Chinese) and cuts the
        /// translation out of the HTML between a hidden-input marker and the div marker after it.
        /// Returns the text, or an empty string when a marker is missing or the text contains an
        /// HTML numeric entity (&amp;#). On any exception it returns the fixed error string
        /// "qq10000001", which callers check for.
        /// </summary>
        private string GoogleTranslate(string word)
        {
            string text;
            try
            {
                text = "http://translate.google.cn/translate_t?langpair=en|zh-CN&text=" + Uri.EscapeDataString(word) + "#";
                WebRequest webRequest = WebRequest.Create(text);
                WebResponse webResponse = webRequest.GetResponse();
                // The page is decoded with the system default encoding.
                StreamReader oRead = new StreamReader(webResponse.GetResponseStream(), Encoding.Default);
                string result = oRead.ReadToEnd();
                webResponse.Close();
                int start = result.IndexOf("<input type=hidden name=gtrans value=\"");
                // 0x26 (38) is the length of the start marker, so both the end-marker search and
                // the substring begin just after it.
                int end = result.IndexOf("\"><div id=sug_exp>", start + 0x26);
                text = "";
                if ((start != -1) && (end != -1))
                {
                    text = result.Substring(start + 0x26, (end - start) - 0x26);
                    if (text.IndexOf("&#") == -1)
                    {
                        return text;
                    }
                    text = "";
                    return text;
                }
                text = "";
                return text;
            }
            catch (Exception)
            {
                return "qq10000001";
            }
        }

        /// <summary>
        /// For every row whose text starts with an uppercase ASCII letter and has no replacement,
        /// except two fixed labels, it calls GoogleTranslate once. It runs on thr when started from
        /// the menu.
        /// </summary>
        private void GoogleTranslateAuto()
        {
            if (this.listView1.Items.Count != 0)
            {
                for (int i = 0; i < this.listView1.Items.Count; i++)
                {
                    // Takes the first character; the comparisons below accept only A to Z.
                    string str = this.listView1.Items[i].SubItems[0].Text.Substring(0, 1);
                    if (str == "A" || str == "B" || str == "C" || str == "D" || str == "E" || str == "F" || str == "G" || str == "H" || str == "I" || str == "J" || str == "K" || str == "L" || str == "M" || str == "N" || str == "O" || str == "P" || str == "Q" || str == "R" || str == "S" || str == "T" || str == "U" || str == "V" || str == "W" || str == "X" || str == "Y" || str == "Z")
                    {
                        if ((this.listView1.Items[i].SubItems[1].Text == "") && (this.listView1.Items[i].SubItems[0].Text != "Other ...") && (this.listView1.Items[i].SubItems[0].Text != "No options"))
                        {
                            ListViewItem item = this.listView1.Items[i];
                            string word = this.GoogleTranslate(item.SubItems[0].Text);
                            // The replacement is checked again after the network call, so text
                            // typed in while the request was running is kept. An empty result only
                            // leaves the cell empty.
                            if ((word != "qq10000001") && (item.SubItems[1].Text == ""))
                            {
                                item.SubItems[1].Text = word;
                            }
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("无资源可以汉化!", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// For .arsc files, ReadRES parses the file and one row is listed per string, with an empty
        /// replacement, its byte offset and its character length. For .apk only a message is shown.
        /// For .xml the list is cleared and the title changed, but nothing is loaded.
        /// </summary>
        private void 打开文件OToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog {
                Title = "请打开 Android 资源文件 *.Arsc 文件",
                Filter = "Android Arsc File(*.Arsc)|*.Arsc|Android XML File(*.XML)|*.XML|Android Installation File(*.apk)|*.apk"
            };
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.listView1.Items.Clear();
                this.Text = openFileDialog.FileName;
                FileInfo info = new FileInfo(openFileDialog.FileName);
                if (info.Extension.ToLower() == ".arsc")
                {
                    // The extension test above ignores case but Replace does not, so only these
                    // two spellings are removed from the name.
                    OpenFileName = info.Name.Replace(".arsc", "").Replace(".Arsc", "");
                    ReadRES.OutputResTxt(openFileDialog.FileName);
                    if (ReadRES.enword.Count != 0)
                    {
                        for (int i = 0; i < ReadRES.enword.Count; i++)
                        {
                            string[] items = new string[4];
                            items[0] = ReadRES.enword[i];
                            items[1] = "";
                            // andriodWrite later parses this column with int.Parse as a byte
                            // offset; the fourth column is for display only.
                            items[2] = ReadRES.enoffset[i].ToString();
                            items[3] = ReadRES.enword[i].Length.ToString();
                            ListViewItem item = new ListViewItem(items);
                            this.listView1.Items.Add(item);
                        }
                    }
                    else
                    {
                        MessageBox.Show("读取资源文件错误，或者资源文件没有可汉化资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (info.Extension.ToLower() == ".apk")
                {
                    MessageBox.Show("此版本不支持直接打开 apk 文件!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void 导入字典RToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ddict = new OpenFileDialog {
                FileName = "",
                Filter = "Android 资源文件字典(*.txt)|*.txt",
                Title = "请选择字典文件！"
            };
            if (ddict.ShowDialog() == DialogResult.OK)
            {
                this.ImportDictionary(ddict.FileName);
            }
        }

        /// <summary>
        /// Runs andriodWrite over all rows, and only if it succeeds writes every element of
        /// ReadRES.databytes as one byte to the chosen file. Cancelling the dialog skips
        /// andriodWrite as well.
        /// </summary>
        private void 保存文件SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count != 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog {
                    Filter = "Android 资源文件(*.Arsc)|*.Arsc",
                    FileName = OpenFileName
                };
                if ((saveFileDialog.ShowDialog() == DialogResult.OK) && this.andriodWrite(this.listView1.Items.Count))
                {
                    FileInfo fi = new FileInfo(saveFileDialog.FileName);
                    // FileInfo.Create creates or truncates the target, so the saved file holds
                    // exactly the bytes of databytes.
                    FileStream fs = fi.Create();
                    BinaryWriter resbr = new BinaryWriter(fs);
                    for (int i = 0; i < ReadRES.databytes.Count; i++)
                    {
                        resbr.Write((byte) int.Parse(ReadRES.databytes[i].ToString()));
                    }
                    resbr.Close();
                    fs.Close();
                }
            }
            else
            {
                MessageBox.Show("无资源可以保存！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Asks for confirmation only when rows are loaded; only Yes closes the form, while No and
        /// Cancel keep it open.
        /// </summary>
        private void 退出软件EToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count != 0)
            {
                if (MessageBox.Show("您已经打开资源文件！是否继续退出?", "提示信息：", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Accepts only file drops and shows the Link effect.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Loads the first dropped file the way the open handler loads .arsc files, but without
        /// checking the extension, so any dropped file goes to ReadRES.OutputResTxt.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            this.listView1.Items.Clear();
            this.Text = ((Array) e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString();
            ReadRES.OutputResTxt(((Array) e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString());
            FileInfo info = new FileInfo(((Array) e.Data.GetData(DataFormats.FileDrop)).GetValue(0).ToString());
            OpenFileName = info.Name.Replace(".arsc", "").Replace(".Arsc", "");
            if (ReadRES.enword.Count != 0)
            {
                for (int i = 0; i < ReadRES.enword.Count; i++)
                {
                    string[] items = new string[4];
                    items[0] = ReadRES.enword[i];
                    items[1] = "";
                    items[2] = ReadRES.enoffset[i].ToString();
                    items[3] = ReadRES.enword[i].Length.ToString();
                    ListViewItem item = new ListViewItem(items);
                    this.listView1.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show("读取资源文件错误，或者资源文件没有可汉化资源！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Edits the selected row's replacement in an input box filled with the current value.
        /// Input longer than the original's character count is cut to that count. Example: "Save"
        /// (4) with "保存文件吧" (5) keeps "保存文件". An empty answer, which Cancel also returns, clears
        /// the replacement.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count > 0)
            {
                string transword = Interaction.InputBox("请输入数据：\n请直接输入汉化后的数据!\n感谢使用汉化狂人这个工具，我们的网址：\nhttp://blog.example/林海\n\n英文：\n" + this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[0].Text, "提示", this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[1].Text, -1, -1);
                if (this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[0].Text.Length < transword.Length)
                {
                    transword = transword.Substring(0, this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[0].Text.Length);
                    MessageBox.Show("您输入的数据长度大于英文长度，所以软件只截取英文长度的中文数据!", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[1].Text = transword;
            }
        }

        /// <summary>
        /// Translates the selected row with GoogleTranslate and stores any non-empty result. The
        /// error string and an empty result each show a message, with different icons.
        /// </summary>
        private void google翻译ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count != 0)
            {
                string word = this.GoogleTranslate(this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[0].Text);
                if ((word != "") && (word != "qq10000001"))
                {
                    this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[1].Text = word;
                }
                else if (word == "qq10000001")
                {
                    MessageBox.Show("google translation error", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else if (word == "")
                {
                    MessageBox.Show("google translation error", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("None word!", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void 关于AToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            new FormAbout().ShowDialog();
        }

        private void FormAndroidResEdit_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Exports every row as "English|replacement" lines in UTF-16, the format ImportDictionary
        /// reads.
        /// </summary>
        private void 全部单词AToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count != 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog {
                    Filter = "Android 资源文件字典(*.txt)|*.txt",
                    FileName = OpenFileName + "-字典文件"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(saveFileDialog.FileName);
                    FileStream fs = fi.Create();
                    StreamWriter resbr = new StreamWriter(fs, Encoding.Unicode);
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        resbr.WriteLine(this.listView1.Items[i].SubItems[0].Text + "|" + this.listView1.Items[i].SubItems[1].Text);
                    }
                    resbr.Close();
                    fs.Close();
                    MessageBox.Show("导出字典完成！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("无资源可以导出！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Same export, limited to rows longer than one character whose first character is A to Z.
        /// </summary>
        private void 大字字母开始单词DToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.Items.Count != 0)
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog {
                    Filter = "Android 资源文件字典(*.txt)|*.txt",
                    FileName = OpenFileName + "-字典文件"
                };
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo fi = new FileInfo(saveFileDialog.FileName);
                    FileStream fs = fi.Create();
                    StreamWriter resbr = new StreamWriter(fs, Encoding.Unicode);
                    for (int i = 0; i < this.listView1.Items.Count; i++)
                    {
                        if (this.listView1.Items[i].SubItems[0].Text.Length <= 1)
                        {
                            continue;
                        }
                        try
                        {
                            string str = this.listView1.Items[i].SubItems[0].Text.Substring(0, 1);
                            if (str == "A" || str == "B" || str == "C" || str == "D" || str == "E" || str == "F" || str == "G" || str == "H" || str == "I" || str == "J" || str == "K" || str == "L" || str == "M" || str == "N" || str == "O" || str == "P" || str == "Q" || str == "R" || str == "S" || str == "T" || str == "U" || str == "V" || str == "W" || str == "X" || str == "Y" || str == "Z")
                            {
                                resbr.WriteLine(this.listView1.Items[i].SubItems[0].Text + "|" + this.listView1.Items[i].SubItems[1].Text);
                            }
                            continue;
                        }
                        catch(Exception)
                        {
                        }
                    }
                    resbr.Close();
                    fs.Close();
                    MessageBox.Show("导出字典完成！", "提示信息：", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                MessageBox.Show("无资源可以导出！", "错误提示：", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void FormAndroidResEdit_Load(object sender, EventArgs e)
        {
            // The && means AutoUpDataInfo is read only after a successful download, since it can
            // still be null otherwise.
            if (this.StartDownload("http://download.example/July/tools//AndroidResEdit/Program/AutoUpData_01.txt", Application.StartupPath + @"\AutoUpData.txt") && (AutoUpDataInfo.Length >= 4))
            {
                if (Version < double.Parse(AutoUpDataInfo[0]))
                {
                    new FormAutoUpdata().ShowDialog();
                }
                if ((AutoUpDataInfo[2] != "http://blog.example/林海") && (AutoUpDataInfo[2].StartsWith("http://", StringComparison.OrdinalIgnoreCase) || AutoUpDataInfo[2].StartsWith("https://", StringComparison.OrdinalIgnoreCase)))
                {
                    System.Diagnostics.Process.Start(AutoUpDataInfo[2]);
                }
            }
        }

        /// <summary>
        /// Opens the PDF tutorial in Plugins\Help under the program folder. A missing folder is
        /// created, and if the file is missing the user may open its download address instead.
        /// </summary>
        private void aPK文件简易汉化教程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo HelpPath = new DirectoryInfo(Application.StartupPath + @"\Plugins\Help\");
            if (HelpPath.Exists)
            {
                if (File.Exists(Application.StartupPath + @"\Plugins\Help\APK文件简易汉化教程.pdf"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\Plugins\Help\APK文件简易汉化教程.pdf");
                }
                else if (MessageBox.Show("\\Plugins\\Help\\APK文件简易汉化教程.pdf\n\n不存在! 是否下载？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://download.example/July/tools/AndroidResEdit/Help/APK文件简易汉化教程.pdf");
                }
            }
            else
            {
                HelpPath.Create();
                if (MessageBox.Show("\\Plugins\\Help\\APK文件简易汉化教程.pdf\n\n是否下载？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://download.example/July/tools/AndroidResEdit/Help/APK文件简易汉化教程.pdf");
                }
            }
        }

        private void 签名Apk文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FormApkSign().Show();
        }

        /// <summary>
        /// Works like the PDF tutorial handler, for the CHM guide.
        /// </summary>
        private void androidResEdit简单使用教程ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DirectoryInfo HelpPath = new DirectoryInfo(Application.StartupPath + @"\Plugins\Help\");
            if (HelpPath.Exists)
            {
                if (File.Exists(Application.StartupPath + @"\Plugins\Help\AndroidResEdit简单使用教程.chm"))
                {
                    System.Diagnostics.Process.Start(Application.StartupPath + @"\Plugins\Help\AndroidResEdit简单使用教程.chm");
                }
                else if (MessageBox.Show("\\Plugins\\Help\\AndroidResEdit简单使用教程.chm\n\n不存在! 是否下载？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://download.example/July/tools/AndroidResEdit/Help/AndroidResEdit简单使用教程.chm");
                }
            }
            else
            {
                HelpPath.Create();
                if (MessageBox.Show("\\Plugins\\Help\\AndroidResEdit简单使用教程.chm 不存在!\n\n是否下载？", "提示信息：", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start("http://download.example/July/tools/AndroidResEdit/Help/AndroidResEdit简单使用教程.chm");
                }
            }
        }

        /// <summary>
        /// An empty replacement makes andriodWrite skip the row, because it only rewrites rows with
        /// non-empty text.
        /// </summary>
        private void 撤销汉化ZToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count != 0)
            {
                this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[1].Text = "";
            }
            else
            {
                MessageBox.Show("没有可撤销的汉化内容！", "Error Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copies the selected row into the two text boxes below the list; when the selection
        /// becomes empty, nothing changes.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                this.index = this.listView1.SelectedItems[0].Index;
                this.txt英文资源.Text = this.listView1.Items[this.index].SubItems[0].Text;
                this.txt中文资源.Text = this.listView1.Items[this.index].SubItems[1].Text;
            }
        }

        /// <summary>
        /// Writes the Chinese text box into the selected row without the length cut the
        /// double-click editor applies. andriodWrite still limits it to the original byte count.
        /// </summary>
        private void btn汉化_Click(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                this.listView1.Items[this.listView1.SelectedItems[0].Index].SubItems[1].Text = this.txt中文资源.Text;
            }
        }

        /// <summary>
        /// Each click starts another GoogleTranslateAuto thread and keeps only the newest one in
        /// thr.
        /// </summary>
        private void 开始汉化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.thr = new Thread(new ThreadStart(this.GoogleTranslateAuto));
            this.thr.Start();
        }

        /// <summary>
        /// Aborts only the newest auto-translate thread; threads started by earlier clicks keep
        /// running.
        /// </summary>
        private void 停止ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.thr != null)
            {
                this.thr.Abort();
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the menu strip on top and a horizontal split below it: the string list above, and a
        /// row below with the English box, the Chinese box, a translate button and a save button
        /// that shares the save menu's handler. The list view accepts file drops and carries the
        /// context menu with the Google and undo items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAndroidResEdit));
            this.menuStrip1 = new MenuStrip();
            this.文件FToolStripMenuItem = new ToolStripMenuItem();
            this.打开文件OToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.导出字典QToolStripMenuItem = new ToolStripMenuItem();
            this.全部单词AToolStripMenuItem = new ToolStripMenuItem();
            this.大字字母开始单词DToolStripMenuItem = new ToolStripMenuItem();
            this.导入字典RToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.保存文件SToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.退出软件EToolStripMenuItem = new ToolStripMenuItem();
            this.签名ToolStripMenuItem = new ToolStripMenuItem();
            this.签名Apk文件ToolStripMenuItem = new ToolStripMenuItem();
            this.关于AToolStripMenuItem = new ToolStripMenuItem();
            this.aPK文件简易汉化教程ToolStripMenuItem = new ToolStripMenuItem();
            this.androidResEdit简单使用教程ToolStripMenuItem = new ToolStripMenuItem();
            this.关于AToolStripMenuItem1 = new ToolStripMenuItem();
            this.listView1 = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.google翻译ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销汉化ZToolStripMenuItem = new ToolStripMenuItem();
            this.google自动汉化ToolStripMenuItem = new ToolStripMenuItem();
            this.开始汉化ToolStripMenuItem = new ToolStripMenuItem();
            this.停止ToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.txt英文资源 = new TextBox();
            this.splitContainer3 = new SplitContainer();
            this.txt中文资源 = new TextBox();
            this.splitContainer4 = new SplitContainer();
            this.btn汉化 = new Button();
            this.btn保存汉化 = new Button();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            base.SuspendLayout();
            this.menuStrip1.BackColor = SystemColors.Control;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.文件FToolStripMenuItem, this.签名ToolStripMenuItem, this.关于AToolStripMenuItem, this.关于AToolStripMenuItem1 });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = ToolStripRenderMode.System;
            this.menuStrip1.Size = new Size(0x27b, 0x18);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.打开文件OToolStripMenuItem, this.toolStripSeparator2, this.导出字典QToolStripMenuItem, this.导入字典RToolStripMenuItem, this.toolStripSeparator3, this.保存文件SToolStripMenuItem, this.toolStripSeparator1, this.退出软件EToolStripMenuItem });
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Size = new Size(0x3b, 0x14);
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            this.打开文件OToolStripMenuItem.Name = "打开文件OToolStripMenuItem";
            this.打开文件OToolStripMenuItem.ShortcutKeys = Keys.F | Keys.Control;
            this.打开文件OToolStripMenuItem.Size = new Size(0xb1, 0x16);
            this.打开文件OToolStripMenuItem.Text = "打开文件(&F)";
            this.打开文件OToolStripMenuItem.Click += new EventHandler(this.打开文件OToolStripMenuItem_Click);
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(0xae, 6);
            this.导出字典QToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.全部单词AToolStripMenuItem, this.大字字母开始单词DToolStripMenuItem });
            this.导出字典QToolStripMenuItem.Name = "导出字典QToolStripMenuItem";
            this.导出字典QToolStripMenuItem.ShortcutKeys = Keys.Q | Keys.Control;
            this.导出字典QToolStripMenuItem.Size = new Size(0xb1, 0x16);
            this.导出字典QToolStripMenuItem.Text = "导出字典(&Q)";
            this.全部单词AToolStripMenuItem.Name = "全部单词AToolStripMenuItem";
            this.全部单词AToolStripMenuItem.Size = new Size(0xb8, 0x16);
            this.全部单词AToolStripMenuItem.Text = "全部英文词条(&A)";
            this.全部单词AToolStripMenuItem.Click += new EventHandler(this.全部单词AToolStripMenuItem_Click);
            this.大字字母开始单词DToolStripMenuItem.Name = "大字字母开始单词DToolStripMenuItem";
            this.大字字母开始单词DToolStripMenuItem.Size = new Size(0xb8, 0x16);
            this.大字字母开始单词DToolStripMenuItem.Text = "大写字母开头词条(&D)";
            this.大字字母开始单词DToolStripMenuItem.Click += new EventHandler(this.大字字母开始单词DToolStripMenuItem_Click);
            this.导入字典RToolStripMenuItem.Name = "导入字典RToolStripMenuItem";
            this.导入字典RToolStripMenuItem.ShortcutKeys = Keys.R | Keys.Control;
            this.导入字典RToolStripMenuItem.Size = new Size(0xb1, 0x16);
            this.导入字典RToolStripMenuItem.Text = "导入字典(&R)";
            this.导入字典RToolStripMenuItem.Click += new EventHandler(this.导入字典RToolStripMenuItem_Click);
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(0xae, 6);
            this.保存文件SToolStripMenuItem.Name = "保存文件SToolStripMenuItem";
            this.保存文件SToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
            this.保存文件SToolStripMenuItem.Size = new Size(0xb1, 0x16);
            this.保存文件SToolStripMenuItem.Text = "保存文件(&S)";
            this.保存文件SToolStripMenuItem.Click += new EventHandler(this.保存文件SToolStripMenuItem_Click);
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(0xae, 6);
            this.退出软件EToolStripMenuItem.Name = "退出软件EToolStripMenuItem";
            this.退出软件EToolStripMenuItem.ShortcutKeys = Keys.E | Keys.Control;
            this.退出软件EToolStripMenuItem.Size = new Size(0xb1, 0x16);
            this.退出软件EToolStripMenuItem.Text = "退出软件(&E)";
            this.退出软件EToolStripMenuItem.Click += new EventHandler(this.退出软件EToolStripMenuItem_Click);
            this.签名ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.签名Apk文件ToolStripMenuItem });
            this.签名ToolStripMenuItem.Name = "签名ToolStripMenuItem";
            this.签名ToolStripMenuItem.Size = new Size(0x3b, 0x14);
            this.签名ToolStripMenuItem.Text = "签名(&S)";
            this.签名Apk文件ToolStripMenuItem.Name = "签名Apk文件ToolStripMenuItem";
            this.签名Apk文件ToolStripMenuItem.ShortcutKeys = Keys.A | Keys.Control;
            this.签名Apk文件ToolStripMenuItem.Size = new Size(0xcf, 0x16);
            this.签名Apk文件ToolStripMenuItem.Text = "签名 apk 文件(&A)";
            this.签名Apk文件ToolStripMenuItem.Click += new EventHandler(this.签名Apk文件ToolStripMenuItem_Click);
            this.关于AToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.aPK文件简易汉化教程ToolStripMenuItem, this.androidResEdit简单使用教程ToolStripMenuItem });
            this.关于AToolStripMenuItem.Name = "关于AToolStripMenuItem";
            this.关于AToolStripMenuItem.Size = new Size(0x3b, 0x14);
            this.关于AToolStripMenuItem.Text = "帮助(&H)";
            this.aPK文件简易汉化教程ToolStripMenuItem.Name = "aPK文件简易汉化教程ToolStripMenuItem";
            this.aPK文件简易汉化教程ToolStripMenuItem.Size = new Size(0xe2, 0x16);
            this.aPK文件简易汉化教程ToolStripMenuItem.Text = "《APK文件简易汉化教程》";
            this.aPK文件简易汉化教程ToolStripMenuItem.Click += new EventHandler(this.aPK文件简易汉化教程ToolStripMenuItem_Click);
            this.androidResEdit简单使用教程ToolStripMenuItem.Name = "androidResEdit简单使用教程ToolStripMenuItem";
            this.androidResEdit简单使用教程ToolStripMenuItem.Size = new Size(0xe2, 0x16);
            this.androidResEdit简单使用教程ToolStripMenuItem.Text = "AndroidResEdit简单使用教程";
            this.androidResEdit简单使用教程ToolStripMenuItem.Click += new EventHandler(this.androidResEdit简单使用教程ToolStripMenuItem_Click);
            this.关于AToolStripMenuItem1.Name = "关于AToolStripMenuItem1";
            this.关于AToolStripMenuItem1.Size = new Size(0x3b, 0x14);
            this.关于AToolStripMenuItem1.Text = "关于(&A)";
            this.关于AToolStripMenuItem1.Click += new EventHandler(this.关于AToolStripMenuItem1_Click);
            this.listView1.AllowDrop = true;
            this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2, this.columnHeader3, this.columnHeader4 });
            this.listView1.ContextMenuStrip = this.contextMenuStrip1;
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.Location = new Point(0, 0);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new Size(0x27b, 0x183);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = View.Details;
            this.listView1.SelectedIndexChanged += new EventHandler(this.listView1_SelectedIndexChanged);
            this.listView1.DoubleClick += new EventHandler(this.listView1_DoubleClick);
            this.listView1.DragDrop += new DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new DragEventHandler(this.listView1_DragEnter);
            this.columnHeader1.Text = "原始资源";
            this.columnHeader1.Width = 240;
            this.columnHeader2.Text = "替换资源";
            this.columnHeader2.Width = 220;
            this.columnHeader3.Text = "偏移地址";
            this.columnHeader3.Width = 0x4b;
            this.columnHeader4.Text = "字符长度";
            this.columnHeader4.Width = 0x4b;
            this.contextMenuStrip1.BackColor = SystemColors.Control;
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.google翻译ToolStripMenuItem, this.撤销汉化ZToolStripMenuItem, this.google自动汉化ToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new Size(0xca, 0x5c);
            this.google翻译ToolStripMenuItem.Name = "google翻译ToolStripMenuItem";
            this.google翻译ToolStripMenuItem.ShortcutKeys = Keys.G | Keys.Control;
            this.google翻译ToolStripMenuItem.Size = new Size(0xc9, 0x16);
            this.google翻译ToolStripMenuItem.Text = "Google 翻译";
            this.google翻译ToolStripMenuItem.Click += new EventHandler(this.google翻译ToolStripMenuItem_Click);
            this.撤销汉化ZToolStripMenuItem.Name = "撤销汉化ZToolStripMenuItem";
            this.撤销汉化ZToolStripMenuItem.ShortcutKeys = Keys.Z | Keys.Control;
            this.撤销汉化ZToolStripMenuItem.Size = new Size(0xc9, 0x16);
            this.撤销汉化ZToolStripMenuItem.Text = "撤销汉化(&Z)";
            this.撤销汉化ZToolStripMenuItem.Click += new EventHandler(this.撤销汉化ZToolStripMenuItem_Click);
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0x18);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.listView1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new Size(0x27b, 0x1a0);
            this.splitContainer1.SplitterDistance = 0x183;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.txt英文资源);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new Size(0x27b, 0x1b);
            this.splitContainer2.SplitterDistance = 0xf1;
            this.splitContainer2.SplitterWidth = 2;
            this.splitContainer2.TabIndex = 0;
            this.txt英文资源.Dock = DockStyle.Fill;
            this.txt英文资源.Location = new Point(0, 0);
            this.txt英文资源.Multiline = true;
            this.txt英文资源.Name = "txt英文资源";
            this.txt英文资源.Size = new Size(0xf1, 0x1b);
            this.txt英文资源.TabIndex = 0;
            this.splitContainer3.Dock = DockStyle.Fill;
            this.splitContainer3.Location = new Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.txt中文资源);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new Size(0x188, 0x1b);
            this.splitContainer3.SplitterDistance = 219;
            this.splitContainer3.SplitterWidth = 2;
            this.splitContainer3.TabIndex = 0;
            this.txt中文资源.Dock = DockStyle.Fill;
            this.txt中文资源.Location = new Point(0, 0);
            this.txt中文资源.Multiline = true;
            this.txt中文资源.Name = "txt中文资源";
            this.txt中文资源.Size = new Size(0xdb, 0x1b);
            this.txt中文资源.TabIndex = 0;
            this.splitContainer4.Dock = DockStyle.Fill;
            this.splitContainer4.Location = new Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.btn汉化);
            this.splitContainer4.Panel2.Controls.Add(this.btn保存汉化);
            this.splitContainer4.Size = new Size(0xab, 0x1b);
            this.splitContainer4.SplitterDistance = 0x47;
            this.splitContainer4.SplitterWidth = 2;
            this.splitContainer4.TabIndex = 0;
            this.btn汉化.Dock = DockStyle.Fill;
            this.btn汉化.Location = new Point(0, 0);
            this.btn汉化.Name = "btn汉化";
            this.btn汉化.Size = new Size(0x47, 0x1b);
            this.btn汉化.TabIndex = 0;
            this.btn汉化.Text = "汉化";
            this.btn汉化.UseVisualStyleBackColor = true;
            this.btn汉化.Click += new EventHandler(this.btn汉化_Click);
            this.btn保存汉化.Dock = DockStyle.Fill;
            this.btn保存汉化.Location = new Point(0, 0);
            this.btn保存汉化.Name = "btn保存汉化";
            this.btn保存汉化.Size = new Size(0x62, 0x1b);
            this.btn保存汉化.TabIndex = 0;
            this.btn保存汉化.Text = "保存文件";
            this.btn保存汉化.UseVisualStyleBackColor = true;
            this.btn保存汉化.Click += new EventHandler(this.保存文件SToolStripMenuItem_Click);
            this.google自动汉化ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.开始汉化ToolStripMenuItem, this.停止ToolStripMenuItem });
            this.google自动汉化ToolStripMenuItem.Name = "google自动汉化ToolStripMenuItem";
            this.google自动汉化ToolStripMenuItem.ShortcutKeys = Keys.A | Keys.Control;
            this.google自动汉化ToolStripMenuItem.Size = new Size(0xc9, 0x16);
            this.google自动汉化ToolStripMenuItem.Text = "Google 自动汉化";
            this.开始汉化ToolStripMenuItem.Name = "开始汉化ToolStripMenuItem";
            this.开始汉化ToolStripMenuItem.ShortcutKeys = Keys.S | Keys.Control;
            this.开始汉化ToolStripMenuItem.Size = new Size(0x9f, 0x16);
            this.开始汉化ToolStripMenuItem.Text = "开始汉化";
            this.开始汉化ToolStripMenuItem.Click += new EventHandler(this.开始汉化ToolStripMenuItem_Click);
            this.停止ToolStripMenuItem.Name = "停止ToolStripMenuItem";
            this.停止ToolStripMenuItem.ShortcutKeys = Keys.T | Keys.Control;
            this.停止ToolStripMenuItem.Size = new Size(0x9f, 0x16);
            this.停止ToolStripMenuItem.Text = "停止汉化";
            this.停止ToolStripMenuItem.Click += new EventHandler(this.停止ToolStripMenuItem_Click);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x27b, 440);
            base.Controls.Add(this.splitContainer1);
            base.Controls.Add(this.menuStrip1);
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.MainMenuStrip = this.menuStrip1;
            base.Name = "FormAndroidResEdit";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "AndroidResEdit 1.2 By linhai";
            base.Load += new EventHandler(this.FormAndroidResEdit_Load);
            base.FormClosed += new FormClosedEventHandler(this.FormAndroidResEdit_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
