namespace LX_NanoRadio
{
    partial class frmConsole
    {
        private System.Windows.Forms.TextBox txtCommand;
        private System.Windows.Forms.RichTextBox rtxResult;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnHelp;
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
            this.txtCommand = new System.Windows.Forms.TextBox();
            this.rtxResult = new System.Windows.Forms.RichTextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtCommand
            // 
            this.txtCommand.AutoCompleteCustomSource.AddRange(new string[] {
            "AT+EEPR=",
            "AT+EEPE=",
            "AT+EEPW=",
            "AT+BKR=",
            "AT+BKW=",
            "AT+OLEDC=",
            "AT+OLEDD=",
            "AT+SETR",
            "AT+SETW=",
            "AT+FREQ=",
            "AT+BR=",
            "AT+VOL",
            "AT+LOCK=",
            "AT+CH=",
            "AT+NEXTF",
            "AT+PREVF",
            "AT+RX",
            "AT+TX",
            "AT+TYPE",
            "AT+VER",
            "AT+RSTR",
            "AT+RST"});
            this.txtCommand.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtCommand.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.txtCommand.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtCommand.Location = new System.Drawing.Point(12, 511);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.Size = new System.Drawing.Size(627, 35);
            this.txtCommand.TabIndex = 1;
            // 
            // rtxResult
            // 
            this.rtxResult.BackColor = System.Drawing.Color.White;
            this.rtxResult.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rtxResult.Location = new System.Drawing.Point(12, 12);
            this.rtxResult.Name = "rtxResult";
            this.rtxResult.ReadOnly = true;
            this.rtxResult.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtxResult.Size = new System.Drawing.Size(854, 493);
            this.rtxResult.TabIndex = 2;
            this.rtxResult.Text = "";
            // 
            // btnSend
            // 
            this.btnSend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSend.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnSend.Location = new System.Drawing.Point(779, 511);
            this.btnSend.Margin = new System.Windows.Forms.Padding(2);
            this.btnSend.Name = "btnSend";
            this.btnSend.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.btnSend.Size = new System.Drawing.Size(87, 37);
            this.btnSend.TabIndex = 16;
            this.btnSend.Text = "发送";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHelp.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnHelp.Location = new System.Drawing.Point(644, 511);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Padding = new System.Windows.Forms.Padding(16, 0, 16, 0);
            this.btnHelp.Size = new System.Drawing.Size(131, 37);
            this.btnHelp.TabIndex = 17;
            this.btnHelp.Text = "AT指令表";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // frmConsole
            // 
            this.AcceptButton = this.btnSend;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(878, 558);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.rtxResult);
            this.Controls.Add(this.txtCommand);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "控制台";
            this.Load += new System.EventHandler(this.frmConsole_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
