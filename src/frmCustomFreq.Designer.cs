namespace LX_NanoRadio
{
    partial class frmCustomFreq
    {
        private System.Windows.Forms.TextBox txtFreq;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnBandHelp;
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
            this.txtFreq = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnBandHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtFreq
            // 
            this.txtFreq.Font = new System.Drawing.Font("微软雅黑", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFreq.Location = new System.Drawing.Point(28, 31);
            this.txtFreq.Name = "txtFreq";
            this.txtFreq.Size = new System.Drawing.Size(290, 50);
            this.txtFreq.TabIndex = 0;
            this.txtFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnConfirm
            // 
            this.btnConfirm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnConfirm.Location = new System.Drawing.Point(154, 98);
            this.btnConfirm.Margin = new System.Windows.Forms.Padding(2);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnConfirm.Size = new System.Drawing.Size(164, 45);
            this.btnConfirm.TabIndex = 14;
            this.btnConfirm.Text = "写入";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnBandHelp
            // 
            this.btnBandHelp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBandHelp.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
            this.btnBandHelp.Location = new System.Drawing.Point(28, 98);
            this.btnBandHelp.Margin = new System.Windows.Forms.Padding(2);
            this.btnBandHelp.Name = "btnBandHelp";
            this.btnBandHelp.Padding = new System.Windows.Forms.Padding(16, 3, 16, 3);
            this.btnBandHelp.Size = new System.Drawing.Size(122, 45);
            this.btnBandHelp.TabIndex = 15;
            this.btnBandHelp.Text = "支持频段";
            this.btnBandHelp.Click += new System.EventHandler(this.btnBandHelp_Click);
            // 
            // frmCustomFreq
            // 
            this.AcceptButton = this.btnConfirm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(144F, 144F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(348, 170);
            this.Controls.Add(this.btnBandHelp);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtFreq);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmCustomFreq";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "自定义频率 / 写频";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
