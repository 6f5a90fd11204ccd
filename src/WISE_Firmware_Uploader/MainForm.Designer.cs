namespace WISE_Firmware_Uploader
{
    partial class MainForm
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

        private void InitializeComponent()
        {
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.menuItem_Languages = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_CommunicationInterfaceSetting = new System.Windows.Forms.Button();
            this.label_DeviceName = new System.Windows.Forms.Label();
            this.textBox_DeviceName = new System.Windows.Forms.TextBox();
            this.label_IPAddress = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItem_Languages});
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // menuItem_Languages
            // 
            this.menuItem_Languages.Name = "menuItem_Languages";
            this.menuItem_Languages.Text = "Languages";
            // 
            // btn_CommunicationInterfaceSetting
            // 
            this.btn_CommunicationInterfaceSetting.Location = new System.Drawing.Point(12, 36);
            this.btn_CommunicationInterfaceSetting.Name = "btn_CommunicationInterfaceSetting";
            this.btn_CommunicationInterfaceSetting.Size = new System.Drawing.Size(360, 32);
            this.btn_CommunicationInterfaceSetting.Text = "Communication Interface Setting";
            this.btn_CommunicationInterfaceSetting.Click += new System.EventHandler(this.btn_CommunicationInterfaceSetting_Click);
            // 
            // label_DeviceName
            // 
            this.label_DeviceName.Location = new System.Drawing.Point(12, 84);
            this.label_DeviceName.Name = "label_DeviceName";
            this.label_DeviceName.Size = new System.Drawing.Size(120, 20);
            this.label_DeviceName.Text = "Device Name";
            // 
            // textBox_DeviceName
            // 
            this.textBox_DeviceName.Location = new System.Drawing.Point(140, 81);
            this.textBox_DeviceName.Name = "textBox_DeviceName";
            this.textBox_DeviceName.ReadOnly = true;
            this.textBox_DeviceName.Size = new System.Drawing.Size(232, 20);
            // 
            // label_IPAddress
            // 
            this.label_IPAddress.Location = new System.Drawing.Point(12, 114);
            this.label_IPAddress.Name = "label_IPAddress";
            this.label_IPAddress.Size = new System.Drawing.Size(120, 20);
            this.label_IPAddress.Text = "IP Address";
            // 
            // textBox_IPAddress
            // 
            this.textBox_IPAddress.Location = new System.Drawing.Point(140, 111);
            this.textBox_IPAddress.Name = "textBox_IPAddress";
            this.textBox_IPAddress.ReadOnly = true;
            this.textBox_IPAddress.Size = new System.Drawing.Size(232, 20);
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(384, 150);
            this.Controls.Add(this.textBox_IPAddress);
            this.Controls.Add(this.label_IPAddress);
            this.Controls.Add(this.textBox_DeviceName);
            this.Controls.Add(this.label_DeviceName);
            this.Controls.Add(this.btn_CommunicationInterfaceSetting);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.Text = "WISE_Firmware_Uploader";
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem menuItem_Languages;
        private System.Windows.Forms.Button btn_CommunicationInterfaceSetting;
        private System.Windows.Forms.Label label_DeviceName;
        private System.Windows.Forms.TextBox textBox_DeviceName;
        private System.Windows.Forms.Label label_IPAddress;
        private System.Windows.Forms.TextBox textBox_IPAddress;
    }
}
