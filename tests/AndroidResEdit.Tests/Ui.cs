using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace AndroidResEdit.Tests
{
    // Drives the forms on one STA thread while the test's thread answers their dialogs, on each
    // dialog's own thread, the way a user would: the button named by the next answer is clicked,
    // or else the answer is typed into the dialog's box and accepted. A message box with no answer
    // left gets its first button; another dialog waits for one. Said keeps what the dialogs
    // without a box showed.
    static class Ui
    {
        public static readonly List<string> Said = new List<string>();
        static readonly ConcurrentQueue<string> answers = new ConcurrentQueue<string>();

        public static void Run(Action body)
        {
            Said.Clear();
            // Answers left over from an earlier test would otherwise answer this test's dialogs.
            while (answers.TryDequeue(out string left)) { }
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception x) { error = x; }
                finally
                {
                    // Forms are disposed on the thread that created them, so the next test starts
                    // with no open forms.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            var clock = Stopwatch.StartNew();
            // Joining with a timeout lets this thread look for a modal dialog every 100 ms while
            // the STA thread is blocked in it.
            while (!thread.Join(100))
            {
                // A dialog that waits for an answer that never comes fails the test after two
                // minutes instead of hanging the run.
                Assert.True(clock.Elapsed.TotalMinutes < 2, "the forms did not finish");
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                // Invoke runs AnswerDialog on the dialog's own thread. The dialog may close
                // between the lookup and the call, which throws.
                try { dialog?.Invoke(new MethodInvoker(() => AnswerDialog(dialog))); }
                catch (Exception) { }  // closed meanwhile
            }
            // The exception is rethrown here with its original stack trace so the test fails on
            // its own thread.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static void Answer(params string[] texts)
        {
            foreach (string text in texts) answers.Enqueue(text);
        }

        // Processes messages until the condition holds or the seconds pass.
        public static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            while (!condition() && clock.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        static void AnswerDialog(Form dialog)
        {
            // Only a form with a private msgbox_text field is treated as a message box.
            FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            // Returning leaves the dialog open for the next poll, when an answer may be queued.
            if (!dialog.Visible || (answers.IsEmpty && text == null)) return;
            answers.TryDequeue(out string answer);
            List<Button> buttons = Controls(dialog).OfType<Button>().ToList();
            // Mnemonic markers are dropped, so an answer of 确定 matches a button labelled &确定.
            Button button = buttons.FirstOrDefault(b => b.Text.Replace("&", "") == answer);
            // Only a TextBox or an editable ComboBox can take a typed answer; a DropDownList
            // cannot.
            Control box = Controls(dialog).FirstOrDefault(c => c is TextBox || (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown));
            // Said records only dialogs without a box: a message box's text, or else every
            // control's text joined by newlines.
            if (box == null) Said.Add(text != null ? (string)text.GetValue(dialog) : string.Join("\n", Controls(dialog).Select(c => c.Text)));
            if (button == null && answer != null && box != null)
            {
                box.Text = answer;
                button = (Button)dialog.AcceptButton;
            }
            // A message box with no matching answer, or with none queued, gets its first button.
            if (button == null && text != null) button = buttons[0];
            button.PerformClick();
        }

        static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control d in Controls(c)) yield return d;
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // The main window's list of strings.
        public static ListView List(Form form)
        {
            return Find<ListView>(form, "listView1");
        }

        // Creates and shows the main window as Main does, then opens this file with 文件 → 打开文件.
        public static FormAndroidResEdit Open(string arsc)
        {
            var form = new FormAndroidResEdit();
            form.Show();
            Answer(arsc);
            Click(form, "打开文件(&F)");
            return form;
        }

        // Clicks the menu item with this text in the main menu or the list's context menu.
        public static void Click(FormAndroidResEdit form, string text)
        {
            var menus = new ToolStrip[] { form.MainMenuStrip, List(form).ContextMenuStrip };
            // Submenus are searched depth first. First throws when no item has this text.
            Items(menus.SelectMany(m => m.Items.Cast<ToolStripItem>())).First(i => i.Text == text).PerformClick();
        }

        // Raises a control's event the way Windows Forms does, through its On... method.
        public static void Raise(Control control, string method, EventArgs args)
        {
            // The lookup matches the exact runtime type of args, so it must be the type the On...
            // method declares.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        static IEnumerable<ToolStripItem> Items(IEnumerable<ToolStripItem> items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                var menu = item as ToolStripMenuItem;
                if (menu != null)
                    foreach (ToolStripItem sub in Items(menu.DropDownItems.Cast<ToolStripItem>())) yield return sub;
            }
        }
    }
}
