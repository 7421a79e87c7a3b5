/*
 * Checks that double-clicking the selected row asks for its translation and stores it in that row,
 * and that an answer longer than the English text is cut to the English length with a warning.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace AndroidResEdit.Tests
{
    [Collection("forms")]
    public class DoubleClickTests
    {
        [Fact]
        public void DoubleClickAsksForTheTranslationAndCutsItToTheEnglishLength()
        {
            string arsc = Android.Arsc("Open file", "Save");
            Ui.Run(() =>
            {
                var form = Ui.Open(arsc);
                ListView list = Ui.List(form);
                list.Items[0].Selected = true;
                Ui.Answer("打开文件");
                Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("打开文件", list.Items[0].SubItems[1].Text);
                list.Items[1].Selected = true;
                // "Save" has 4 characters, so the 6-character answer is cut to its first 4, and OK
                // closes the warning.
                Ui.Answer("保存文件保存", "OK");
                Ui.Raise(list, "OnDoubleClick", EventArgs.Empty);
                Assert.Equal("保存文件", list.Items[1].SubItems[1].Text);
                Assert.Equal(new[] { "您输入的数据长度大于英文长度，所以软件只截取英文长度的中文数据!" }, Ui.Said);
            });
        }
    }
}
