/*
 * Shows one module's network settings from the last search in editable fields and sends the edited
 * values back to that module. SetProject copies the module at a 1-based search index into the
 * fields and remembers that index. The OK handler checks the three addresses, then sends them with
 * the alias and DHCP flag for the remembered index. On success it sets PropertiesChanged and
 * closes. Both directions go through the static UdpHelper, so a search must have filled its list
 * before SetProject is called.
 */
using WISE_Firmware_Uploader.PluginCore.Localization;
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using WISERuleUtility.Helps;

namespace WISERuleUtility
{
    public partial class ConfigServerDialog : Form
    {
        /// <summary>
        /// Set only when the module accepted the new settings, so the caller searches again.
        /// </summary>
        public bool PropertiesChanged = false;
        //driver index of the module being configured
        int projectIdx = -1;

        public ConfigServerDialog()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it writes to the controls created there; the
            // localized texts replace the designer's English ones.
            InitializeLocalization();
        }//function-end
        public void InitializeLocalization()
        {
            this.Text = TextHelper.GetString("ConfigureDevice");
            label_ModuleType.Text = TextHelper.GetString("ModuleType");
            label_MacAddress.Text = TextHelper.GetString("MacAddress");
            label_Alias.Text = TextHelper.GetString("Alias");
            label_IPAddress.Text = TextHelper.GetString("IPAddress");
            label_SubnetMask.Text = TextHelper.GetString("SubnetMask");
            label_Gateway.Text = TextHelper.GetString("Gateway");
            checkBox_Dhcp.Text = TextHelper.GetString("DhcpState");
            btn_OK.Text = TextHelper.GetString("Ok");
            btn_Cancel.Text = TextHelper.GetString("Cancel");
        }

        //show the settings of the module found at driver index idx
        public void SetProject(int idx)
        {
            // The capacities are only starting sizes: GetModuleInfo clears each builder and
            // appends to it, so longer values still fit.
            StringBuilder strName = new StringBuilder(30);
            StringBuilder strAlias = new StringBuilder(40);
            StringBuilder strIPAddr = new StringBuilder(20);
            StringBuilder strSubnet = new StringBuilder(20);
            StringBuilder strGateway = new StringBuilder(20);
            StringBuilder strMac = new StringBuilder(20);
            int ndhcp = 0;

            // On a failed lookup (an index below 1 or past the found count) the fields stay empty
            // and projectIdx stays -1, so a later OK sends index -1, which SetModuleInfo refuses,
            // and the user sees ConfigModuleFailed.
            if (UdpHelper.USearch_GetModuleInfo(idx, strName, strAlias, strIPAddr, strSubnet, strGateway, strMac,
                                                ref ndhcp) < 0)
                return;
            projectIdx = idx;
            textBox_ModuleType.Text = strName.ToString();
            textBox_MacAddress.Text = strMac.ToString();
            textBox_Alias.Text = strAlias.ToString();
            textBox_IPAddress.Text = strIPAddr.ToString();
            textBox_SubnetMask.Text = strSubnet.ToString();
            textBox_Gateway.Text = strGateway.ToString();
            // GetModuleInfo gives 1 only for a field of exactly "1"; any other text leaves the box
            // unchecked.
            checkBox_Dhcp.Checked = (ndhcp == 1);
        }//function-end

        //four numbers from 0 to 255 separated by dots
        private static bool IsIPv4(string text)
        {
            IPAddress ipAddress;
            return text.Split('.').Length == 4 && IPAddress.TryParse(text, out ipAddress);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string ip = textBox_IPAddress.Text.Trim();
            string mask = textBox_SubnetMask.Text.Trim();
            string gateway = textBox_Gateway.Text.Trim();
            // An empty IP gets its own message; an empty mask or gateway fails the IsIPv4 check
            // below instead.
            if (ip.Length == 0)
            {
                MessageBox.Show(TextHelper.GetString("IPAddressisEmpty"), TextHelper.GetString("MsgError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // All three addresses are checked even when DHCP is ticked.
            if (!IsIPv4(ip) || !IsIPv4(mask) || !IsIPv4(gateway))
            {
                MessageBox.Show(TextHelper.GetString("MsgIPError"), TextHelper.GetString("MsgError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The alias is sent trimmed, and this call does not change the search results the
            // caller lists.
            int driverRetVal = UdpHelper.USearch_SetModuleInfo(projectIdx, textBox_Alias.Text.Trim(), ip, mask, gateway,
                                                               checkBox_Dhcp.Checked ? 1 : 0);
            if (driverRetVal < 0)
            {
                // The dialog stays open so the user can correct the values.
                MessageBox.Show(TextHelper.GetString("ConfigModuleFailed"), TextHelper.GetString("MsgError"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            MessageBox.Show(TextHelper.GetString("ConfigModuleOK"), TextHelper.GetString("MsgInformation"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Only this path sets the flag; Cancel and the window's close box leave it false.
            PropertiesChanged = true;
            Close();
        }//function-end
    }//class-end
}//namespace-end
