namespace IOTransmissionAbutment
{
    partial class GeneralSetting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblListenIP = new System.Windows.Forms.Label();
            this.txtListenIP = new System.Windows.Forms.TextBox();
            this.lblListenPort = new System.Windows.Forms.Label();
            this.txtListenPort = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblListenIP
            // 
            this.lblListenIP.AutoSize = true;
            this.lblListenIP.Location = new System.Drawing.Point(20, 24);
            this.lblListenIP.Name = "lblListenIP";
            this.lblListenIP.Text = "监听IP";
            // 
            // txtListenIP
            // 
            this.txtListenIP.Location = new System.Drawing.Point(110, 20);
            this.txtListenIP.Name = "txtListenIP";
            this.txtListenIP.Size = new System.Drawing.Size(160, 26);
            this.txtListenIP.TabIndex = 0;
            // 
            // lblListenPort
            // 
            this.lblListenPort.AutoSize = true;
            this.lblListenPort.Location = new System.Drawing.Point(20, 64);
            this.lblListenPort.Name = "lblListenPort";
            this.lblListenPort.Text = "监听端口";
            // 
            // txtListenPort
            // 
            this.txtListenPort.Location = new System.Drawing.Point(110, 60);
            this.txtListenPort.Name = "txtListenPort";
            this.txtListenPort.Size = new System.Drawing.Size(160, 26);
            this.txtListenPort.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(110, 100);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保存";
            // 
            // GeneralSetting
            // 
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.lblListenIP);
            this.Controls.Add(this.txtListenIP);
            this.Controls.Add(this.lblListenPort);
            this.Controls.Add(this.txtListenPort);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeneralSetting";
            this.Text = "监听设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblListenIP;
        internal System.Windows.Forms.TextBox txtListenIP;
        private System.Windows.Forms.Label lblListenPort;
        internal System.Windows.Forms.TextBox txtListenPort;
        internal System.Windows.Forms.Button btnSave;
    }
}
