using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace CALDEREN.Trace
{
    /// <summary>
    /// Shows what the program writes to the console (opened when Ctrl is held at start). The
    /// console still gets every line; SaveDefaultLogOnCloseApp writes the shown text to the log file.
    /// </summary>
    public partial class TraceForm : Form
    {
        public const string defaultLogFilePath = "c:\\Temp\\Pelvetix_Group\\trace.log";

        private TextWriter _consoleOut = null;

        public TraceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// From now on everything written to the console also goes to this window.
        /// </summary>
        public void Init()
        {
            _consoleOut = Console.Out;
            Console.SetOut(new TraceWriter(this, _consoleOut));
        }

        public void SaveDefaultLogOnCloseApp()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(defaultLogFilePath));
            File.WriteAllText(defaultLogFilePath, tbTrace.Text);
        }

        private void AppendTrace(string text)
        {
            if (IsDisposed)
                return;
            // Console output may come from any thread; the text box is changed on the UI thread.
            if (tbTrace.InvokeRequired)
                tbTrace.BeginInvoke(new Action<string>(AppendTrace), text);
            else
                tbTrace.AppendText(text);
        }

        private void TraceForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_consoleOut != null)
                Console.SetOut(_consoleOut);
        }

        /// <summary>
        /// Passes everything on to the former console writer and to the trace window.
        /// </summary>
        private class TraceWriter : TextWriter
        {
            private readonly TraceForm _form;
            private readonly TextWriter _next;

            public TraceWriter(TraceForm form, TextWriter next)
            {
                _form = form;
                _next = next;
            }

            public override Encoding Encoding => _next.Encoding;

            public override void Write(char value)
            {
                Write(value.ToString());
            }

            public override void Write(string value)
            {
                _next.Write(value);
                _form.AppendTrace(value);
            }
        }
    }
}
