/*
 * Dialog that parses a typed frequency, checks it against the bands FrequencyManager supports, and
 * sends it to the device as an AT+FREQ command built from two Util conversions. Invalid input
 * shows an error box and keeps the dialog open.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace LX_NanoRadio
{
    public partial class frmCustomFreq : Form
    {
        private SerialPortManager serialPortManager;

        public frmCustomFreq()
        {
            InitializeComponent();
            serialPortManager = SerialPortManager.GetInstance();
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            var text = txtFreq.Text;

            string error;
            // TryParse follows the current culture's number format.
            if (!double.TryParse(text, out double freq))
            {
                error = "请输入数字";
            }
            else if (!FrequencyManager.IsValidFreq(freq))
            {
                error = "频率不在可用频段内，支持频段如下\n" + FrequencyManager.GetInfo();
            }
            else
            {
                error = string.Empty;
            }

            // An empty error string marks valid input.
            if (error != string.Empty)
            {
                MessageBox.Show(error, "输入错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                var freqTextSetting = Util.GetIntPartsFromFreq(freq);
                var freqBKSetting = Util.FreqToBKSetting(freq);

                // The command runs on a background task and the form closes without waiting, so
                // its reply is not checked here.
                Task.Run(() =>
                {
                    serialPortManager.SendATCommand("AT+FREQ=" + string.Join(",", freqTextSetting.Concat(freqBKSetting)));
                });

                Close();
            }
        }

        private void btnBandHelp_Click(object sender, EventArgs e)
        {
            MessageBox.Show(FrequencyManager.GetInfo(), "支持频段");
        }
    }
}
