/*
 * Smoke tests for the main window: it shows with its title and four top-level menus, raises no
 * message box, is the only open form and is disposed on Close. The About entry shows the name and
 * version in a dialog that its OK button closes.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AndroidResEdit.Tests
{
    [Collection("forms")]
    public class StartTests
    {
        [Fact]
        public void MainWindowLoadsShowsAndCloses()
        {
            Ui.Run(() =>
            {
                var form = new FormAndroidResEdit();
                form.Show();
                Assert.True(form.Visible);
                Assert.Equal("AndroidResEdit 1.2 By linhai", form.Text);
                Assert.Equal(new[] { "文件(&F)", "签名(&S)", "帮助(&H)", "关于(&A)" }, form.MainMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Text));
                Assert.Empty(Ui.Said);
                Assert.Single(Application.OpenForms.Cast<Form>());
                form.Close();
                Assert.True(form.IsDisposed);
            });
        }

        [Fact]
        public void AboutShowsNameVersionAndAuthorAndClosesOnOk()
        {
            Ui.Run(() =>
            {
                var form = new FormAndroidResEdit();
                form.Show();
                Ui.Answer("确定");
                Ui.Click(form, "关于(&A)");
                // The About dialog has no text box, so Said holds its label text; the 确定 answer
                // clicks its button.
                Assert.Contains("AndroidResEdit 1.2 By linhai", Ui.Said.Single());
                Assert.Empty(Application.OpenForms.OfType<FormAbout>());
            });
        }
    }
}
