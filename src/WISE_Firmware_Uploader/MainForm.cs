/*
 * Main window with a language menu built from every LocaleVersion member and a button that opens
 * UdpSearchDialog modally and then shows the chosen module's name and IP. Picking a language sets
 * the locale and re-applies this form's texts.
 */
using System;
using System.Windows.Forms;
using WISE_Firmware_Uploader.PluginCore.Localization;
using WISERuleUtility;

namespace WISE_Firmware_Uploader
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // One item per locale; the member name is the resource base name.
            foreach (LocaleVersion locale in Enum.GetValues(typeof(LocaleVersion)))
            {
                ToolStripMenuItem localeItem = new ToolStripMenuItem(locale.ToString());
                // The Tag carries the enum value back to localeItem_Click.
                localeItem.Tag = locale;
                localeItem.Click += new EventHandler(this.localeItem_Click);
                menuItem_Languages.DropDownItems.Add(localeItem);
            }
            // Applied after the menu is built; the locale items keep their enum names and are not
            // translated.
            InitializeLocalization();
        }//function-end
        public void InitializeLocalization()
        {
            menuItem_Languages.Text = TextHelper.GetString("Languages");
            btn_CommunicationInterfaceSetting.Text = TextHelper.GetString("CommunicationInterfaceSetting");
            label_DeviceName.Text = TextHelper.GetString("DeviceName");
            label_IPAddress.Text = TextHelper.GetString("IPAddress");
        }

        private void localeItem_Click(object sender, EventArgs e)
        {
            // Setting Localization on a new instance changes what the later static GetString calls
            // return, as the language test checks.
            new TextHelper().Localization = (LocaleVersion)((ToolStripMenuItem)sender).Tag;
            // Only this form's texts are refreshed here.
            InitializeLocalization();
        }//function-end

        private void btn_CommunicationInterfaceSetting_Click(object sender, EventArgs e)
        {
            UdpSearchDialog searchDialog = new UdpSearchDialog();
            // ShowDialog blocks until the dialog closes, so its Select values are read afterwards.
            searchDialog.ShowDialog();
            // SelectIP stays null when the dialog is cancelled.
            if (searchDialog.SelectIP != null)
            {
                textBox_DeviceName.Text = searchDialog.SelectName;
                textBox_IPAddress.Text = searchDialog.SelectIP;
            }
        }//function-end
    }//class-end
}//namespace-end
