using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WISE_Firmware_Uploader.PluginCore.Localization;
using WISERuleUtility;
using WISERuleUtility.Helps;
using Xunit;

namespace WISE_Firmware_Uploader.Tests
{
    // Shown under Xvfb; each test has its own module stand-in, on 127.0.0.1 only.
    public class SearchDialogTests : IDisposable
    {
        ModuleStandIn.ModuleStandIn standIn;

        public SearchDialogTests()
        {
            // USearch_BroadcastStart reads this on every call, so setting it here also undoes the
            // bad address that one test sets.
            Environment.SetEnvironmentVariable("USEARCH_ADDRESS", "127.0.0.1");
            standIn = new ModuleStandIn.ModuleStandIn(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt"));
            standIn.Start();
        }

        public void Dispose()
        {
            standIn.Stop();
            // These are static and outlive the dialogs, so each test starts with no socket and the
            // flag cleared.
            UdpHelper.IsUdpInited = false;
            UdpHelper.USearch_Close();
            // The language test switches the locale, and later tests compare texts in English.
            new TextHelper().Localization = LocaleVersion.en_US;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; a missing name throws on [0].
            return (T)form.Controls.Find(name, true)[0];
        }

        static void PumpUntil(Func<bool> done)
        {
            // The 20-second cap keeps a hung search from blocking the run; on timeout it returns
            // quietly and the next assert fails instead.
            DateTime endTime = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < endTime)
            {
                // DoEvents runs the calls that the search thread sends to the UI thread through
                // Invoke, which wait until they are run.
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static UdpSearchDialog OpenSearchDialog()
        {
            UdpSearchDialog dialog = new UdpSearchDialog();
            dialog.Show();
            PumpUntil(() => !SearchThread(dialog).IsAlive);
            return dialog;
        }

        static Thread SearchThread(UdpSearchDialog dialog)
        {
            // Reads the dialog's private search thread by name, so renaming that field breaks
            // every test that waits on it.
            return (Thread)typeof(UdpSearchDialog).GetField("autoSearchThread", BindingFlags.NonPublic | BindingFlags.Instance)
                                                  .GetValue(dialog);
        }

        static string[] Column(ListView list, int column)
        {
            return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }

        // Acts on every open form while a modal dialog holds the test's thread.
        static System.Windows.Forms.Timer Drive(Action<Form> act)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            // The forms are copied first because act may close one, which would change OpenForms
            // during the loop.
            timer.Tick += (sender, e) => { foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) act(form); };
            timer.Start();
            return timer;
        }

        [Fact]
        public void MainFormLanguageMenuChangesItsTexts()
        {
            MainForm mainForm = new MainForm();
            mainForm.Show();
            ToolStripMenuItem languages = (ToolStripMenuItem)mainForm.MainMenuStrip.Items[0];
            // Clicks the third LocaleVersion member in declaration order, and the asserts expect
            // that locale's texts.
            languages.DropDownItems[2].PerformClick();
            Assert.Equal("语言", languages.Text);
            Assert.Equal("通讯接口设置", Find<Button>(mainForm, "btn_CommunicationInterfaceSetting").Text);
            mainForm.Close();
        }

        [Fact]
        public void SearchListsTheModulesAndColumnClicksSortThem()
        {
            UdpSearchDialog dialog = new UdpSearchDialog();
            // Lets the search thread start before the window exists; the button must still be
            // enabled at that point.
            Thread.Sleep(500);
            // The search waits for the window, and then reaches the buttons only through Invoke.
            Button search = Find<Button>(dialog, "btn_Search");
            Assert.True(search.Enabled);
            int uiThread = Thread.CurrentThread.ManagedThreadId;
            bool changedElsewhere = false;
            // Records any Enabled change made off the UI thread.
            search.EnabledChanged += (sender, e) => changedElsewhere |= Thread.CurrentThread.ManagedThreadId != uiThread;
            dialog.Show();
            PumpUntil(() => !SearchThread(dialog).IsAlive);
            Assert.False(changedElsewhere);
            ListView list = Find<ListView>(dialog, "listView_udp");
            Assert.Equal(new[] { "MOD-A100", "boiler", "192.168.1.10", "255.255.255.0", "192.168.1.1", "00:D0:C9:00:00:01", "OFF" },
                         list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(7).Select(s => s.Text));
            // Checks the second module's alias and the third module's DHCP state as the list shows
            // them.
            Assert.Equal(new[] { "N/A", "ON" }, new[] { list.Items[1].SubItems[1].Text, list.Items[2].SubItems[6].Text });

            // OnColumnClick is protected; invoking it raises ColumnClick as a header click would.
            MethodInfo onColumnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
            // An ordinal ignore-case comparison compares BOILER, N/A and PUMP, and B < N < P; a
            // second click on the same column reverses the order.
            Assert.Equal(new[] { "boiler", "N/A", "Pump" }, Column(list, 1));
            onColumnClick.Invoke(list, new object[] { new ColumnClickEventArgs(1) });
            Assert.Equal(new[] { "Pump", "N/A", "boiler" }, Column(list, 1));
            dialog.Close();
        }

        [Fact]
        public void OkShowsTheChosenModuleInTheMainForm()
        {
            MainForm mainForm = new MainForm();
            mainForm.Show();
            // Waits until the search is done and all three modules are listed, then selects the
            // third and presses OK.
            System.Windows.Forms.Timer timer = Drive(form =>
            {
                UdpSearchDialog dialog = form as UdpSearchDialog;
                if (dialog == null || !Find<Button>(dialog, "btn_Search").Enabled || Find<ListView>(dialog, "listView_udp").Items.Count < 3)
                    return;
                Find<ListView>(dialog, "listView_udp").Items[2].Selected = true;
                Find<Button>(dialog, "btn_OK").PerformClick();
            });
            // Blocks in ShowDialog until the timer's OK click closes the search dialog.
            Find<Button>(mainForm, "btn_CommunicationInterfaceSetting").PerformClick();
            timer.Stop();
            Assert.Equal("MOD-C300", Find<TextBox>(mainForm, "textBox_DeviceName").Text);
            Assert.Equal("192.168.1.12", Find<TextBox>(mainForm, "textBox_IPAddress").Text);
            mainForm.Close();
        }

        [Fact]
        public void CancelOrClosingChoosesNothingAndEndsTheSearch()
        {
            UdpSearchDialog closed = new UdpSearchDialog();
            closed.Show();
            PumpUntil(() => UdpHelper.USearch_GetState() == 1);
            closed.Close();
            // Closing the dialog while the search runs must still end the search thread.
            PumpUntil(() => !SearchThread(closed).IsAlive);
            Assert.False(SearchThread(closed).IsAlive);

            UdpSearchDialog cancelled = OpenSearchDialog();
            Find<Button>(cancelled, "btn_Cancel").PerformClick();
            Assert.Null(cancelled.SelectIP);
            Assert.Null(cancelled.SelectName);
            // Cancel must also leave UdpHelper marked as not initialized.
            Assert.False(UdpHelper.IsUdpInited);
        }

        [Fact]
        public void StatusLineTellsOfATakenPortAndAFailedBroadcast()
        {
            UdpSearchDialog dialog;
            // Holding port 54321 while the dialog opens makes its socket setup fail; the using
            // block frees the port afterwards.
            using (new System.Net.Sockets.UdpClient(54321))
                dialog = OpenSearchDialog();
            ToolStripItem status = Find<StatusStrip>(dialog, "udpStatusStrip").Items[0];
            Assert.Equal(TextHelper.GetString("SearchInitialFailed"), status.Text);

            // An address that TryParse rejects makes the broadcast fail, which is reported on the
            // same status item.
            Environment.SetEnvironmentVariable("USEARCH_ADDRESS", "not-an-address");
            Find<Button>(dialog, "btn_Search").PerformClick();
            Assert.Equal(TextHelper.GetString("SearchModulesFailed"), status.Text);
            dialog.Close();
        }

        [Fact]
        public void ConfigurationShowsTheModuleAndItsOkChangesTheIp()
        {
            UdpSearchDialog dialog = OpenSearchDialog();
            ListView list = Find<ListView>(dialog, "listView_udp");
            list.Items[2].Selected = true;
            string shown = null;
            System.Windows.Forms.Timer timer = Drive(form =>
            {
                // The shown check makes the test read the configuration dialog only once, on its
                // first tick.
                if (form is ConfigServerDialog && shown == null)
                {
                    shown = string.Join(" ", new[] { "textBox_ModuleType", "textBox_MacAddress", "textBox_Alias", "textBox_IPAddress",
                                                     "textBox_SubnetMask", "textBox_Gateway" }.Select(name => Find<TextBox>(form, name).Text))
                            + " " + Find<CheckBox>(form, "checkBox_Dhcp").Checked;
                    Find<TextBox>(form, "textBox_IPAddress").Text = "192.168.1.50";
                    // Clicked after this tick, so that the next ticks close its message box.
                    form.BeginInvoke(new MethodInvoker(Find<Button>(form, "btn_OK").PerformClick));
                }
                else if (form.GetType().Name.Contains("MessageBox"))
                    form.Close();
            });
            // Opens the configuration dialog for the selected third module and blocks until it
            // closes.
            Find<Button>(dialog, "btn_configuration").PerformClick();
            timer.Stop();
            Assert.Equal("MOD-C300 00:D0:C9:00:00:03 Pump 192.168.1.12 255.255.255.0 192.168.1.1 True", shown);
            // The list shows the new IP, so the search dialog was refreshed after the
            // configuration succeeded.
            Assert.Equal("192.168.1.50", list.Items[2].SubItems[2].Text);
            dialog.Close();
        }

        [Fact]
        public void UdpHelperRefusesAnUnknownIndexAndGetsNoAnswerWithoutTheModule()
        {
            Assert.Equal(0, UdpHelper.USearch_Init(54321));
            UdpHelper.USearch_SetOptions(3000, 0);
            UdpHelper.USearch_BroadcastStart("255.255.255.255", 57188, "LANNOTRA7188E,00\r");
            // Polls until the 3000 ms search window set above has passed.
            while (UdpHelper.USearch_GetState() == 1)
                Thread.Sleep(100);
            Assert.Equal(3, UdpHelper.USearch_GetCount());
            int dhcp = 0;
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            // Indices count from 1, so 0 and 4 fall outside the three found modules.
            Assert.True(UdpHelper.USearch_GetModuleInfo(0, text, text, text, text, text, text, ref dhcp) < 0);
            Assert.True(UdpHelper.USearch_GetModuleInfo(4, text, text, text, text, text, text, ref dhcp) < 0);

            standIn.Stop();
            Assert.True(UdpHelper.USearch_SetModuleInfo(1, "", "192.168.1.60", "255.255.255.0", "192.168.1.1", 0) < 0);
        }
    }
}
