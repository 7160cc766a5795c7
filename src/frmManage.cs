/*
 * Lets the user pick a serial port, open or close it on the shared SerialPortManager, and open the
 * console, custom-frequency and built-in-list dialogs. The three dialog buttons start disabled in
 * the designer, and btnConnect_Click enables them only when the port is actually open afterwards.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace LX_NanoRadio
{
    public partial class frmManage : Form
    {
        /// <summary>
        /// The process-wide singleton, so a connection opened here is the same one any other code
        /// reaches through GetInstance.
        /// </summary>
        private SerialPortManager serialPortManager;

        public frmManage()
        {
            InitializeComponent();
            serialPortManager = SerialPortManager.GetInstance();
            // 下拉框可编辑，列表之外的串口路径也可直接输入
            cboPort.Items.AddRange(SerialPort.GetPortNames());
        }

        // 连接/断开
        private void btnConnect_Click(object sender, EventArgs e)
        {
            if (serialPortManager.IsOpen)
            {
                serialPortManager.Close();
            }
            else if (cboPort.Text == string.Empty)
            {
                Util.ShowMessage("请选择串口", MessageBoxIcon.Error);
            }
            else
            {
                try
                {
                    serialPortManager.Open(cboPort.Text);
                }
                catch (Exception ex)
                {
                    Util.ShowMessage("串口打开失败: " + ex.Message, MessageBoxIcon.Error);
                }
            }

            // The state is read back from the manager instead of being assumed from the branch
            // taken. A failed open, caught above, or an empty port name therefore leaves the
            // button reading 连接 and the dialog buttons disabled.
            bool isOpen = serialPortManager.IsOpen;
            btnConnect.Text = isOpen ? "断开" : "连接";
            lblPort.Enabled = cboPort.Enabled = !isOpen;
            btnConsole.Enabled = btnCustomFreq.Enabled = btnFreqManage.Enabled = isOpen;
        }

        private void btnConsole_Click(object sender, EventArgs e)
        {
            using (var form = new frmConsole())
            {
                form.ShowDialog(this);
            }
        }

        private void btnCustomFreq_Click(object sender, EventArgs e)
        {
            using (var form = new frmCustomFreq())
            {
                form.ShowDialog(this);
            }
        }

        private void btnFreqManage_Click(object sender, EventArgs e)
        {
            using (var form = new frmFreqManage())
            {
                form.ShowDialog(this);
            }
        }
    }
}
