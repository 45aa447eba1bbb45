using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CSCRuntime;
using Xunit;

namespace CSharpCalc.Tests
{
    /// <summary>
    /// Drives the program's real main window as a user does, and runs scripts the way OnRun
    /// does. All tests run on one thread (parallelization is off), so one window serves them all.
    /// </summary>
    internal static class Gui
    {
        private static MainWindow _window;

        public static MainWindow Window
        {
            get
            {
                if (_window == null)
                {
                    _window = new MainWindow();
                    _window.Show();
                    Pump(() => false, 300);
                }
                //A test may have made a window of its own, which took over console and display
                CSCConsole.Initialize(Field<TextBox>(_window, "MessageConsole"));
                CSCDisplay.Initialize(Field<PictureBox>(_window, "MainCanvas"));
                return _window;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(owner, args);
        }

        public static T Get<T>(string name)
        {
            return Field<T>(Window, name);
        }

        public static CSharpCodeEditorControl Editor
        {
            get { return Get<CSharpCodeEditorControl>("CodeTextBox"); }
        }

        public static string Caption
        {
            get { return Window.Text; }
        }

        public static void Click(string item)
        {
            Get<ToolStripItem>(item).PerformClick();
        }

        /// <summary>
        /// Clicks the item and answers the modal window it opens.
        /// </summary>
        public static void Click(string item, Action<Form> answer)
        {
            Answer(() => Click(item), answer);
        }

        /// <summary>
        /// Does what opens a modal window and, once that window is up, hands it to answer.
        /// </summary>
        public static void Answer(Action open, Action<Form> answer)
        {
            Form seen = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (modal == null) return;
                timer.Stop();
                seen = modal;
                answer(modal);
            };
            timer.Start();
            open();
            timer.Dispose();
            Assert.NotNull(seen);
        }

        /// <summary>
        /// Presses the first button of the window with one of the given texts.
        /// </summary>
        public static void Press(Form window, params string[] texts)
        {
            window.Controls.OfType<Button>().First(b => texts.Contains(b.Text)).PerformClick();
        }

        /// <summary>
        /// Answers a file dialog: types the path as its file name and accepts it.
        /// </summary>
        public static Action<Form> FileDialog(string path)
        {
            return dialog =>
            {
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                Press(dialog, "Open", "Save");
            };
        }

        /// <summary>
        /// Processes window messages until done or the time is up.
        /// </summary>
        public static void Pump(Func<bool> done, int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static void WaitForScript()
        {
            Pump(() => !CSCCalculatorStub.Running, 20000);
            Assert.False(CSCCalculatorStub.Running);
        }

        /// <summary>
        /// Compiles and runs a script the way OnRun does, waits for it and returns what it recorded.
        /// </summary>
        public static string RunScript(string code)
        {
            int start = CSCConsole.Protocol.Length;
            Assert.True(CSCCalculatorStub.SetCode(code));
            bool compiled = CSCCalculatorStub.Compile();
            Assert.True(compiled, compiled ? "" : string.Join("\n",
                CSCCalculatorStub.Results.Errors.Cast<System.CodeDom.Compiler.CompilerError>().Select(e => e.ToString())));
            Assert.True(CSCCalculatorStub.Run());
            WaitForScript();
            return CSCConsole.Protocol.Substring(Math.Min(start, CSCConsole.Protocol.Length));
        }
    }
}
