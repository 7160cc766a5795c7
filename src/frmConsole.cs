/*
 * Provides an interactive console: the typed command is echoed in red, sent through the shared
 * SerialPortManager, and the returned reply is echoed in blue, each line prefixed with a
 * timestamp. The help button writes the embedded guide to a temporary HTML file, opens it, and
 * arranges for that file to be deleted when the process exits.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using LX_NanoRadio.Properties;

namespace LX_NanoRadio
{
    public partial class frmConsole : Form
    {
        private SerialPortManager serialPortManager;

        public frmConsole()
        {
            InitializeComponent();

            serialPortManager = SerialPortManager.GetInstance();
        }

        private void frmConsole_Load(object sender, EventArgs e)
        {
            CenterToParent();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            string command = txtCommand.Text;

            AppendSendText(command);

            // The call is made on the UI thread, so the form waits for it to return before the
            // reply is appended.
            string result = serialPortManager.SendATCommand(command);
            AppendReceiveText(result);
        }

        private void AppendSendText(string text)
        {
            AppendText(text, $"{GetTimeStamp()}发送→ ", Color.Red);
        }

        private void AppendReceiveText(string text)
        {
            AppendText(text, $"{GetTimeStamp()}接收← ", Color.Blue);
        }

        private void AppendText(string text, string prefix, Color color)
        {
            // Moving the caret to the end first makes SelectionColor apply to the text appended
            // next rather than to existing text.
            rtxResult.SelectionStart = rtxResult.Text.Length;
            rtxResult.SelectionColor = color;
            rtxResult.AppendText(prefix);
            rtxResult.AppendText(text + "\n");
            rtxResult.SelectionStart = rtxResult.Text.Length;
            rtxResult.ScrollToCaret();
        }

        private string GetTimeStamp()
        {
            // Produces e.g. [14:03:07.125], with millisecond precision.
            return DateTime.Now.ToString("[HH:mm:ss.fff]");
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string path = Path.Combine(Path.GetTempPath(), "help.html");
            File.WriteAllText(path, Resources.guide);
            Util.OpenURL(path);
            // Removing before adding leaves a single subscription however many times the button is
            // clicked.
            AppDomain.CurrentDomain.ProcessExit -= OnProcessExit;
            AppDomain.CurrentDomain.ProcessExit += OnProcessExit;
        }
        private static void OnProcessExit(object sender, EventArgs e)
        {
            string path = Path.Combine(Path.GetTempPath(), "help.html");
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }
}
