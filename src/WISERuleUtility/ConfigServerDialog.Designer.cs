namespace WISERuleUtility
{
    partial class ConfigServerDialog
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
            this.label_ModuleType = new System.Windows.Forms.Label();
            this.textBox_ModuleType = new System.Windows.Forms.TextBox();
            this.label_MacAddress = new System.Windows.Forms.Label();
            this.textBox_MacAddress = new System.Windows.Forms.TextBox();
            this.label_Alias = new System.Windows.Forms.Label();
            this.textBox_Alias = new System.Windows.Forms.TextBox();
            this.label_IPAddress = new System.Windows.Forms.Label();
            this.textBox_IPAddress = new System.Windows.Forms.TextBox();
            this.label_SubnetMask = new System.Windows.Forms.Label();
            this.textBox_SubnetMask = new System.Windows.Forms.TextBox();
            this.label_Gateway = new System.Windows.Forms.Label();
            this.textBox_Gateway = new System.Windows.Forms.TextBox();
            this.checkBox_Dhcp = new System.Windows.Forms.CheckBox();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_ModuleType
            // 
            this.label_ModuleType.Location = new System.Drawing.Point(12, 15);
            this.label_ModuleType.Name = "label_ModuleType";
            this.label_ModuleType.Size = new System.Drawing.Size(130, 20);
            this.label_ModuleType.Text = "Module Type";
            // 
            // textBox_ModuleType
            // 
            this.textBox_ModuleType.Location = new System.Drawing.Point(150, 12);
            this.textBox_ModuleType.Name = "textBox_ModuleType";
            this.textBox_ModuleType.ReadOnly = true;
            this.textBox_ModuleType.Size = new System.Drawing.Size(180, 20);
            // 
            // label_MacAddress
            // 
            this.label_MacAddress.Location = new System.Drawing.Point(12, 45);
            this.label_MacAddress.Name = "label_MacAddress";
            this.label_MacAddress.Size = new System.Drawing.Size(130, 20);
            this.label_MacAddress.Text = "MAC Address";
            // 
            // textBox_MacAddress
            // 
            this.textBox_MacAddress.Location = new System.Drawing.Point(150, 42);
            this.textBox_MacAddress.Name = "textBox_MacAddress";
            this.textBox_MacAddress.ReadOnly = true;
            this.textBox_MacAddress.Size = new System.Drawing.Size(180, 20);
            // 
            // label_Alias
            // 
            this.label_Alias.Location = new System.Drawing.Point(12, 75);
            this.label_Alias.Name = "label_Alias";
            this.label_Alias.Size = new System.Drawing.Size(130, 20);
            this.label_Alias.Text = "Alias";
            // 
            // textBox_Alias
            // 
            this.textBox_Alias.Location = new System.Drawing.Point(150, 72);
            this.textBox_Alias.Name = "textBox_Alias";
            this.textBox_Alias.Size = new System.Drawing.Size(180, 20);
            // 
            // label_IPAddress
            // 
            this.label_IPAddress.Location = new System.Drawing.Point(12, 105);
            this.label_IPAddress.Name = "label_IPAddress";
            this.label_IPAddress.Size = new System.Drawing.Size(130, 20);
            this.label_IPAddress.Text = "IP Address";
            // 
            // textBox_IPAddress
            // 
            this.textBox_IPAddress.Location = new System.Drawing.Point(150, 102);
            this.textBox_IPAddress.Name = "textBox_IPAddress";
            this.textBox_IPAddress.Size = new System.Drawing.Size(180, 20);
            // 
            // label_SubnetMask
            // 
            this.label_SubnetMask.Location = new System.Drawing.Point(12, 135);
            this.label_SubnetMask.Name = "label_SubnetMask";
            this.label_SubnetMask.Size = new System.Drawing.Size(130, 20);
            this.label_SubnetMask.Text = "Subnet Mask";
            // 
            // textBox_SubnetMask
            // 
            this.textBox_SubnetMask.Location = new System.Drawing.Point(150, 132);
            this.textBox_SubnetMask.Name = "textBox_SubnetMask";
            this.textBox_SubnetMask.Size = new System.Drawing.Size(180, 20);
            // 
            // label_Gateway
            // 
            this.label_Gateway.Location = new System.Drawing.Point(12, 165);
            this.label_Gateway.Name = "label_Gateway";
            this.label_Gateway.Size = new System.Drawing.Size(130, 20);
            this.label_Gateway.Text = "Gateway";
            // 
            // textBox_Gateway
            // 
            this.textBox_Gateway.Location = new System.Drawing.Point(150, 162);
            this.textBox_Gateway.Name = "textBox_Gateway";
            this.textBox_Gateway.Size = new System.Drawing.Size(180, 20);
            // 
            // checkBox_Dhcp
            // 
            this.checkBox_Dhcp.Location = new System.Drawing.Point(12, 192);
            this.checkBox_Dhcp.Name = "checkBox_Dhcp";
            this.checkBox_Dhcp.Size = new System.Drawing.Size(318, 24);
            this.checkBox_Dhcp.Text = "DHCP";
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(120, 228);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(100, 30);
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(230, 228);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(100, 30);
            this.btn_Cancel.Text = "Cancel";
            // 
            // ConfigServerDialog
            // 
            this.ClientSize = new System.Drawing.Size(342, 270);
            this.Controls.Add(this.label_ModuleType);
            this.Controls.Add(this.textBox_ModuleType);
            this.Controls.Add(this.label_MacAddress);
            this.Controls.Add(this.textBox_MacAddress);
            this.Controls.Add(this.label_Alias);
            this.Controls.Add(this.textBox_Alias);
            this.Controls.Add(this.label_IPAddress);
            this.Controls.Add(this.textBox_IPAddress);
            this.Controls.Add(this.label_SubnetMask);
            this.Controls.Add(this.textBox_SubnetMask);
            this.Controls.Add(this.label_Gateway);
            this.Controls.Add(this.textBox_Gateway);
            this.Controls.Add(this.checkBox_Dhcp);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.btn_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigServerDialog";
            this.ShowIcon = false;
            this.Text = "Configure Device";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label_ModuleType;
        private System.Windows.Forms.TextBox textBox_ModuleType;
        private System.Windows.Forms.Label label_MacAddress;
        private System.Windows.Forms.TextBox textBox_MacAddress;
        private System.Windows.Forms.Label label_Alias;
        private System.Windows.Forms.TextBox textBox_Alias;
        private System.Windows.Forms.Label label_IPAddress;
        private System.Windows.Forms.TextBox textBox_IPAddress;
        private System.Windows.Forms.Label label_SubnetMask;
        private System.Windows.Forms.TextBox textBox_SubnetMask;
        private System.Windows.Forms.Label label_Gateway;
        private System.Windows.Forms.TextBox textBox_Gateway;
        private System.Windows.Forms.CheckBox checkBox_Dhcp;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
