// Stand-in for the InputBox of Microsoft.VisualBasic, whose runtime Debian's Mono does not ship:
// a modal Windows Forms dialog with the title, the prompt, a text box and OK / Cancel.
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public static class Interaction
    {
        /// <summary>
        /// All five arguments must be passed to this stub, whereas the library's InputBox makes
        /// Title, DefaultResponse, XPos and YPos optional.
        /// </summary>
        public static string InputBox(string Prompt, string Title, string DefaultResponse, int XPos, int YPos)
        {
            using (Form form = new Form())
            {
                Label label = new Label { Text = Prompt, Location = new Point(12, 12), AutoSize = true, MaximumSize = new Size(360, 0) };
                TextBox text = new TextBox { Text = DefaultResponse, Width = 360 };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                form.Text = Title;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MaximizeBox = form.MinimizeBox = false;
                form.Controls.AddRange(new Control[] { label, text, ok, cancel });
                text.Location = new Point(12, label.PreferredSize.Height + 24);
                ok.Location = new Point(216, text.Bottom + 12);
                cancel.Location = new Point(297, text.Bottom + 12);
                form.ClientSize = new Size(384, cancel.Bottom + 12);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (XPos == -1 && YPos == -1)
                {
                    form.StartPosition = FormStartPosition.CenterScreen;
                }
                else
                {
                    form.StartPosition = FormStartPosition.Manual;
                    form.Location = new Point(XPos, YPos);
                }
                return form.ShowDialog() == DialogResult.OK ? text.Text : "";
            }
        }
    }
}
