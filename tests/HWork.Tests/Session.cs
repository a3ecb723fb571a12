/*
 * The program as a user runs it: the device stand-in (stubs/native/hartdev) with three devices on
 * a pseudo-terminal, HWork.ini beside the program naming that port, and HWork's main window in a
 * message loop of its own. The helpers click as a user would and answer the dialogs it opens.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HWork;
using Xunit;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCaseOrderer("HWork.Tests.ByName", "HWork.Tests")]

namespace HWork.Tests
{
    [CollectionDefinition("HWork")]
    public class HWorkCollection : ICollectionFixture<Session> { }

    /// <summary>
    /// Runs the tests of a class in the order of their names (J01 … J21).
    /// </summary>
    public class ByName : Xunit.Sdk.ITestCaseOrderer
    {
        public System.Collections.Generic.IEnumerable<T> OrderTestCases<T>(System.Collections.Generic.IEnumerable<T> cases)
            where T : Xunit.Abstractions.ITestCase
        {
            return cases.OrderBy(c => c.TestMethod.Method.Name, StringComparer.Ordinal);
        }
    }

    public class Session : IDisposable
    {
        public const string Port = "/tmp/hwork-test-hart";
        public static readonly string Dir = Application.StartupPath;
        static readonly string Repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        Process device;
        Thread ui;

        public static HW_Form1_design F { get { return Program.HW_Form1; } }

        public Session()
        {
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("ru-RU");
            Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
            device = Process.Start(new ProcessStartInfo(Path.Combine(Repo, "stubs/native/hartdev"), Port + " 3") { UseShellExecute = false });
            Until(() => File.Exists(Port));

            // The program's files beside it: the reference tables, the help and its settings
            // (port, 3 decimals, answer 1000 ms and 2 repeats as the program's defaults, gap 20 ms,
            // 5 preambles, repeat 5 ms, log on): on a busy machine a request was seen to take
            // 500 ms through the pseudo-terminal, and now and then a reply came too late.
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(Dir, "INI"));
            foreach (string f in Directory.GetFiles(Path.Combine(bin, "INI")))
                File.Copy(f, Path.Combine(Dir, "INI", Path.GetFileName(f)), true);
            File.WriteAllLines(Path.Combine(Dir, "HWork.ini"), new[] { Port, "3", "1000", "20", "2", "5", "5", "True" });

            ui = new Thread(() => Application.Run(F));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Until(() => F.IsHandleCreated && CommandManager.Thread_Command != null && SerialPort.OpenYes);
        }

        public void Dispose()
        {
            if (!ui.Join(3000)) Ui(() => F.Close());
            try { device.Kill(); } catch { }
            File.Delete(Port);
            File.Delete(Path.Combine(Dir, "HWork.ini"));
            File.Delete(Path.Combine(Dir, "HWork.log"));
            Directory.Delete(Path.Combine(Dir, "INI"), true);
        }

        public static void Ui(Action a)
        {
            IAsyncResult r = F.BeginInvoke(a);
            if (!r.AsyncWaitHandle.WaitOne(20000)) throw new TimeoutException("UI thread busy; " + State());
            F.EndInvoke(r);
        }

        static string State()
        {
            return "RunWork " + CommandManager.RunWork + ", queue " + CommandManager.Commandsi + " from " + CommandManager.Commands[0] +
                ", Work " + CommandManager.Work + "; open: " +
                string.Join(", ", Application.OpenForms.Cast<Form>().ToArray().Select(f => f.GetType().Name + " '" + f.Text + "'"));
        }

        /// <summary>
        /// Clicks without waiting, since a click may open a modal dialog.
        /// </summary>
        public static void Click(object control)
        {
            F.BeginInvoke((Action)(() =>
            {
                if (control is ToolStripItem) ((ToolStripItem)control).PerformClick();
                else ((Button)control).PerformClick();
            }));
        }

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        public static void Until(Func<bool> cond, int ms = 20000)
        {
            Stopwatch w = Stopwatch.StartNew();
            while (!cond())
            {
                if (w.ElapsedMilliseconds > ms)
                    throw new TimeoutException("condition not met in " + ms + " ms; " + State());
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Waits until no procedure runs and the command queue is empty.
        /// </summary>
        public static void Idle()
        {
            Until(() => CommandManager.RunWork == -1 && CommandManager.Commandsi == 0 && !CommandManager.Work);
        }

        public static Form Dialog(Func<Form, bool> match)
        {
            Form found = null;
            // The UI thread may open or close a form while this thread reads the list: read again.
            Until(() =>
            {
                try { return (found = Application.OpenForms.Cast<Form>().ToArray().FirstOrDefault(f => f != F && f.Visible && f.IsHandleCreated && match(f))) != null; }
                catch (InvalidOperationException) { return false; }
            });
            return found;
        }

        public static Control Find(Control parent, Func<Control, bool> match)
        {
            foreach (Control c in parent.Controls)
            {
                if (match(c)) return c;
                Control inner = Find(c, match);
                if (inner != null) return inner;
            }
            return null;
        }

        /// <summary>
        /// Presses the button whose text starts with text in the dialog d as a user would: once
        /// the dialog has its window, and again while a click has run and left it open.
        /// </summary>
        public static void Press(Form d, string text)
        {
            Button b = (Button)Find(d, c => c is Button && c.Text.StartsWith(text));
            IAsyncResult click = null;
            Until(() =>
            {
                if (!d.Visible) return true;
                if (d.IsHandleCreated && (click == null || click.IsCompleted && d.DialogResult == DialogResult.None))
                    try { click = d.BeginInvoke((Action)(() => b.PerformClick())); } catch (InvalidOperationException) { }
                return false;
            });
        }

        /// <summary>
        /// Waits for HWork's message box, reads it and presses OK.
        /// </summary>
        public static string MsgBox()
        {
            Form d = Dialog(f => f is HW_MsgBox);
            string text = Find(d, c => c.Name == "label_text").Text;
            Press(d, "OK");
            return text;
        }

        /// <summary>
        /// Answers a question of the Windows Forms message box with Yes or OK.
        /// </summary>
        public static void Confirm()
        {
            Form d = Dialog(f => f.GetType().Name == "MessageBoxForm");
            Press(d, Find(d, c => c.Text == "Yes") != null ? "Yes" : "OK");
        }

        /// <summary>
        /// Types text into an input box and presses OK.
        /// </summary>
        public static void Input(string text)
        {
            Form d = Dialog(f => Find(f, c => c is TextBox) != null && Find(f, c => c is Button && c.Text == "OK") != null && !(f is HW_MsgBox));
            TextBox box = (TextBox)Find(d, c => c is TextBox);
            d.Invoke((Action)(() => box.Text = text));
            Press(d, "OK");
        }

        /// <summary>
        /// Reads HWork.log as the log viewer does, between the program's writes.
        /// </summary>
        public static string Log()
        {
            lock (Global.LogLock) return File.ReadAllText(MainSetting.LogFN);
        }

        /// <summary>
        /// Queues one command for the current device as the program's procedures do, and waits.
        /// </summary>
        public static void Command(int code)
        {
            while (CommandManager.Work) Thread.Sleep(1);
            lock (CommandManager.CommandsLock)
            {
                CommandManager.Commands[CommandManager.Commandsi] = code;
                CommandManager.Commandsi++;
            }
            Idle();
        }
    }
}
