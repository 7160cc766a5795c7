namespace LX_NanoRadio
{
    partial class frmManage
    {
        private LX_NanoRadio.CustomLabel lblPort;
        private System.Windows.Forms.ComboBox cboPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnConsole;
        private System.Windows.Forms.Button btnCustomFreq;
        private System.Windows.Forms.Button btnFreqManage;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblPort = new LX_NanoRadio.CustomLabel();
            this.cboPort = new System.Windows.Forms.ComboBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnConsole = new System.Windows.Forms.Button();
            this.btnCustomFreq = new System.Windows.Forms.Button();
            this.btnFreqManage = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.lblPort.Location = new System.Drawing.Point(12, 21);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(46, 24);
            this.lblPort.TabIndex = 0;
            this.lblPort.Text = "串口";
            // 
            // cboPort
            // 
            this.cboPort.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.cboPort.Location = new System.Drawing.Point(64, 17);
            this.cboPort.Name = "cboPort";
            this.cboPort.Size = new System.Drawing.Size(267, 32);
            this.cboPort.TabIndex = 1;
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConnect.Location = new System.Drawing.Point(337, 12);
            this.btnConnect.Margin = new System.Windows.Forms.Padding(2);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(131, 40);
            this.btnConnect.TabIndex = 2;
            this.btnConnect.Text = "连接";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnConsole
            // 
            this.btnConsole.Enabled = false;
            this.btnConsole.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConsole.Location = new System.Drawing.Point(12, 66);
            this.btnConsole.Margin = new System.Windows.Forms.Padding(2);
            this.btnConsole.Name = "btnConsole";
            this.btnConsole.Size = new System.Drawing.Size(148, 45);
            this.btnConsole.TabIndex = 3;
            this.btnConsole.Text = "控制台";
            this.btnConsole.Click += new System.EventHandler(this.btnConsole_Click);
            // 
            // btnCustomFreq
            // 
            this.btnCustomFreq.Enabled = false;
            this.btnCustomFreq.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnCustomFreq.Location = new System.Drawing.Point(166, 66);
            this.btnCustomFreq.Margin = new System.Windows.Forms.Padding(2);
            this.btnCustomFreq.Name = "btnCustomFreq";
            this.btnCustomFreq.Size = new System.Drawing.Size(148, 45);
            this.btnCustomFreq.TabIndex = 4;
            this.btnCustomFreq.Text = "自定义频率";
            this.btnCustomFreq.Click += new System.EventHandler(this.btnCustomFreq_Click);
            // 
            // btnFreqManage
            // 
            this.btnFreqManage.Enabled = false;
            this.btnFreqManage.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnFreqManage.Location = new System.Drawing.Point(320, 66);
            this.btnFreqManage.Margin = new System.Windows.Forms.Padding(2);
            this.btnFreqManage.Name = "btnFreqManage";
            this.btnFreqManage.Size = new System.Drawing.Size(148, 45);
            this.btnFreqManage.TabIndex = 5;
            this.btnFreqManage.Text = "内置频率管理";
            this.btnFreqManage.Click += new System.EventHandler(this.btnFreqManage_Click);
            // 
            // frmManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(480, 126);
            this.Controls.Add(this.btnFreqManage);
            this.Controls.Add(this.btnCustomFreq);
            this.Controls.Add(this.btnConsole);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.cboPort);
            this.Controls.Add(this.lblPort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmManage";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "LX_NanoRadio";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
