/*
 * Broadcasts a UDP discovery request, lists each responding device's name, alias, IP address,
 * mask, gateway, MAC and DHCP flag, and hands the chosen device's name and IP back through
 * SelectName and SelectIP. The same search routine runs on a background thread started when the
 * window is shown and again on the UI thread from the Search and Configuration buttons, so it and
 * its row helper go through Invoke whenever they are off the UI thread. The UDP layer is shared
 * static state in UdpHelper: IsUdpInited decides whether initialization runs, and OK, Cancel and
 * form closing each clear it and close the channel. Column sorting is refused while a search has
 * the Search button disabled.
 */
using PowerMeterUtility.Utility;
using WISE_Firmware_Uploader.PluginCore.Localization;
using System;
using System.Threading;
using System.Text;
using System.Windows.Forms;
using WISERuleUtility.Helps;

namespace WISERuleUtility
{
    public partial class UdpSearchDialog : Form
    {
		//for update the search results
		System.Threading.Thread autoSearchThread=null;
        /// <summary>
        /// Set only by OK, from the selected row's IP column with whitespace trimmed; it stays null
        /// when the dialog is cancelled or closed any other way.
        /// </summary>
        public string SelectIP;
        public string SelectName;
		ListViewColumnSorter lvwColumnSorter = null;

        /// <summary>
        /// InitializeComponent must run first, because the next two calls write to controls it
        /// creates.
        /// </summary>
        public UdpSearchDialog()
        {
            InitializeComponent();
			InitializeLocalization();
			InitializeCustomization();
        }//function-end
		public void InitializeLocalization()
		{
			this.Text = TextHelper.GetString("CommunicationInterfaceSetting");
			label_selectServer.Text = TextHelper.GetString("SelectServer");
			btn_Search.Text = TextHelper.GetString("Search");
			btn_configuration.Text = TextHelper.GetString("Configuration");
			btn_OK.Text = TextHelper.GetString("Ok");
			btn_Cancel.Text = TextHelper.GetString("Cancel");
		}
        public void InitializeCustomization()
        {   
			// Proc_SearchDevice runs on this thread, off the UI thread, so every control access
			// inside it goes through Invoke. The thread starts once the window is shown.
			autoSearchThread = new System.Threading.Thread(Proc_SearchDevice);
            System.Threading.Thread.Sleep(200);
			// Starting the search from Shown rather than here means the window handle exists, so
			// the worker's Invoke calls have a target.
			this.Shown += (sender, e) => autoSearchThread.Start();
			
            lvwColumnSorter = new ListViewColumnSorter();
			this.listView_udp.ListViewItemSorter = lvwColumnSorter;
	        this.listView_udp.View = View.Details;
			// Column clicks are wired here rather than in the designer, after the custom sorter
			// has been assigned.
			this.listView_udp.ColumnClick += new ColumnClickEventHandler(this.listView_udp_ColumnClick);
			
        }//function-end

		/// <summary>
		/// Write-only; it sets the status label from either thread and calls Update so the text
		/// repaints at once, even while the search loop keeps the UI thread busy.
		/// </summary>
		private string UdpStatusText
		{
			set
			{
				if(this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(()=>{
										this.toolStripStatusLabel_udp.Text = value;
                                        this.Update();
                    }));
				}
				else
				{
					this.toolStripStatusLabel_udp.Text = value;
					this.Update();
				}
			}
		}
        private void btn_Search_Click(object sender, EventArgs e)
        {
			listView_udp.Sorting = SortOrder.None;
			// The search runs synchronously here, so the dialog does not respond until the polling
			// loop ends.
			this.Proc_SearchDevice();
        }

		//search device and insert results in the listview
        private void Proc_SearchDevice()
        {
			// Any exception is swallowed. The finally block re-enables only Search and Cancel, so
			// OK and Configuration stay disabled until a row is selected again.
			try
			{
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(()=>{
                            btn_Search.Enabled = false;
                            btn_Cancel.Enabled = false;
                            btn_configuration.Enabled = false;
                            btn_OK.Enabled = false;
                            listView_udp.Items.Clear();
                    }));
                }
                else
                {
                    btn_Search.Enabled = false;
                    btn_Cancel.Enabled = false;
                    btn_configuration.Enabled = false;
                    btn_OK.Enabled = false;
                    listView_udp.Items.Clear();
                }

				int driverRetVal = 0;
				int foundCount = -1;
				int moduleCountNow = 0;
				//Init the udp environment
				if(!UdpHelper.IsUdpInited)
				{
					// Initialization runs only while IsUdpInited is false. A nonzero result is
					// shown in the status bar and the search ends before any broadcast.
					driverRetVal = UdpHelper.USearch_Init(54321);
					if(driverRetVal != 0)
					{
                        string retMsg = TextHelper.GetString("SearchInitialFailed");
						UdpStatusText = string.Format(retMsg, driverRetVal.ToString());
						return;
					}
					UdpHelper.IsUdpInited = true;
				}
				//Set search timeout
				UdpHelper.USearch_SetOptions(3000, 0);
				//Sleep delay for receive answer
				Thread.Sleep(100);

				{
					
                    string searchMsg = TextHelper.GetString("SearchAvailableDevice");
                    UdpStatusText = String.Format(searchMsg);
                    // A negative result clears IsUdpInited, so the next search initializes again.
                    driverRetVal = UdpHelper.USearch_BroadcastStart("255.255.255.255", 57188, "LANNOTRA7188E,00\r");
					if(driverRetVal < 0)
					{
                        string retMsg = TextHelper.GetString("SearchModulesFailed");
						UdpStatusText = string.Format(retMsg, driverRetVal.ToString());
						UdpHelper.IsUdpInited = false;
						return; 
					}

					// Each pass either shows one new module or sleeps 100 ms as an idle pass. The
					// loop ends when a module cannot be read, after more than 3 idle passes (never
					// reset) in which the state is not 1, or after more than 50 consecutive idle
					// passes with no new module. For example, with 3 replies, passes 1 to 3 show
					// modules 1, 2 and 3, and about 51 idle passes (roughly 5 s) follow unless the
					// state check ends the loop sooner.
					foundCount = 0;
					int noStateChangedCount = 0;
					int noNewModuleCount=0;
					do 
					{
						moduleCountNow = UdpHelper.USearch_GetCount();
						if(foundCount < moduleCountNow)
						{
							foundCount++;
							noNewModuleCount = 0;
							// Modules are numbered from 1. On failure foundCount steps back so it
							// counts only the rows actually shown.
							driverRetVal = this.DisplayFoundModule(foundCount);
							if(driverRetVal < 0)
							{
								foundCount--;
								break;
							}
							Thread.Sleep(100);
						}
						else
						{
							Thread.Sleep(100);
							if(UdpHelper.USearch_GetState() != 1) //udp search is not completed
							{
								noStateChangedCount++;
							}
							if(noStateChangedCount > 3)  
							{
								break;
							}
							if(moduleCountNow == foundCount)
							{
								noNewModuleCount++;
								if(noNewModuleCount > 50)
								{
									break;
								}
							}
						}//if...else
					}while(true);
					//End search, release the udp environment

					UdpHelper.USearch_BroadcastStop();
					UdpStatusText = "";
				}
			}
			catch
			{
				
			}
			finally//update the button state
			{
                if (this.InvokeRequired)
                {
                    // Invoke throws if the form's handle is already gone, for example once the
                    // dialog has closed. That exception is ignored.
                    try
                    {
                        this.Invoke(new MethodInvoker(()=>{
                            btn_Search.Enabled = true;
                            btn_Cancel.Enabled = true;
                        }));
                    }
                    catch (Exception)
                    {
                    }

                }
                else
                {
                    btn_Search.Enabled = true;
                    btn_Cancel.Enabled = true;
                }
            }			
		}//function-end

        //display the module found in listview
        private int DisplayFoundModule(int idx)
        {
			int driverRetVal = 0;
			StringBuilder SwRevision =  new StringBuilder(30);
			StringBuilder strAlias =    new StringBuilder(40);
			StringBuilder strIPAddr =   new StringBuilder(20);
			StringBuilder strSubnet =   new StringBuilder(20);
			StringBuilder strGateway =  new StringBuilder(20);
			StringBuilder strMac =      new StringBuilder(20);

			int ndhcp = 0;
			
			// The driver fills the builders in place. A negative result is passed to the caller
			// without touching the list.
			driverRetVal = UdpHelper.USearch_GetModuleInfo(idx, SwRevision, strAlias, strIPAddr, strSubnet, strGateway, strMac,
							ref ndhcp);
			if(driverRetVal < 0)
				return driverRetVal;

			string name = SwRevision.ToString();
			string alias = strAlias.ToString();
            if (string.IsNullOrEmpty(alias)) alias = "N/A";
			string ip = strIPAddr.ToString();
			string mask = strSubnet.ToString();
			string gateway = strGateway.ToString();
			string mac = strMac.ToString();
			// Only a value of 1 shows as ON; any other value shows as OFF.
			string ndhcpStr = (ndhcp == 1) ? "ON" : "OFF";

			// The eighth sub-item has no column. It keeps the driver's 1-based module index so
			// Configuration can find the module even after the rows are sorted.
			ListViewItem udpItem = new ListViewItem(
                                                new string[]{   name,
			 													alias,
			 													ip,
			 													mask,
			 													gateway,
			 													mac,
			 													ndhcpStr,
																idx.ToString() }
			 											);
			// Module 1 maps to row 0. A missing row is appended and an existing one is overwritten
			// in place; for example, idx 3 with two rows appends a third.
			int updateItemIndex = idx-1;
			if(this.InvokeRequired)
			{
				this.Invoke(new MethodInvoker(()=>{
					        if(updateItemIndex >= listView_udp.Items.Count)
					        {
					            listView_udp.Items.Add(udpItem); //using UDP , ethernet module
					        }
					        else
					        {
						        ListViewItem lvItem1 = listView_udp.Items[updateItemIndex];
						        lvItem1.SubItems[0].Text = name;
						        lvItem1.SubItems[1].Text = alias;
						        lvItem1.SubItems[2].Text = ip;
						        lvItem1.SubItems[3].Text = mask;
						        lvItem1.SubItems[4].Text = gateway;
						        lvItem1.SubItems[5].Text = mac;
						        lvItem1.SubItems[6].Text = ndhcpStr;
					        }
					        this.Update();
			    }));
			}
			else
			{
				if(updateItemIndex >= listView_udp.Items.Count)
				{
					listView_udp.Items.Add(udpItem); //using UDP , ethernet module
				}
				else
				{
					ListViewItem lvItem1 = listView_udp.Items[updateItemIndex];
					lvItem1.SubItems[0].Text = name;
					lvItem1.SubItems[1].Text = alias;
					lvItem1.SubItems[2].Text = ip;
					lvItem1.SubItems[3].Text = mask;
					lvItem1.SubItems[4].Text = gateway;
					lvItem1.SubItems[5].Text = mac;
					lvItem1.SubItems[6].Text = ndhcpStr;
				}
				this.Update();
			}
            return 0;

        }//function-end

		private void listView_udp_ColumnClick(object sender, ColumnClickEventArgs e)
        {
			// Search is disabled during a search, so sorting is refused while rows are still being
			// added by position.
			if (!btn_Search.Enabled)
				return;
			// Clicking the current sort column again flips its order; clicking a different column
			// sorts it ascending.
			if(e.Column == lvwColumnSorter.SortColumn)
			{
				if (lvwColumnSorter.Order == SortOrder.Ascending)
				{
					lvwColumnSorter.Order = SortOrder.Descending;
				}
				else
				{
					lvwColumnSorter.Order = SortOrder.Ascending;
				}
			}
			else
			{
				lvwColumnSorter.SortColumn = e.Column;
				lvwColumnSorter.Order = SortOrder.Ascending;
			}
			listView_udp.Sort();
        }//function-end

        private void listView_udp_SelectedIndexChanged(object sender, EventArgs e)
        {
			// OK and Configuration are usable only while a row is selected.
			bool bEnable = (listView_udp.SelectedIndices.Count > 0);
			btn_OK.Enabled = bEnable;
			btn_configuration.Enabled = bEnable;
			
        }//function-end

        //config
        private void btn_configuration_Click(object sender, EventArgs e)
        {
			int SelectPjIdx = -1;
			if(listView_udp.SelectedIndices.Count > 0)
			{
				//only configure for only selected module 
				SelectPjIdx = int.Parse(listView_udp.SelectedItems[0].SubItems[7].Text);

                ConfigServerDialog notify = new ConfigServerDialog();
                notify.SetProject(SelectPjIdx);
                // The dialog is modal. If it reports changed properties, the search reruns on the
                // UI thread to show the new values.
                notify.ShowDialog();
				//if change the ip , refresh start to search
				if(notify.PropertiesChanged)
					this.Proc_SearchDevice(); 
			}
        }//function

        //Select OK
        private void btn_OK_Click(object sender, EventArgs e)
        {
            if (listView_udp.SelectedIndices.Count > 0)
            {
            	// MultiSelect is off, so the first selected index is the only one.
            	ListViewItem lvi = listView_udp.Items[listView_udp.SelectedIndices[0]];
				SelectName = lvi.SubItems[0].Text.Trim();
				SelectIP = lvi.SubItems[2].Text.Trim();

				// The channel is released in this order: clear the flag, stop the broadcast, wait
				// 500 ms, then close. With the flag already false, the closing handler does not
				// close the channel again.
				UdpHelper.IsUdpInited = false;
				UdpHelper.USearch_BroadcastStop();
				Thread.Sleep(500);					
				UdpHelper.USearch_Close();

				Close();
            }
            else
            {
                string info = TextHelper.GetString("InfoDialog");
                string msg = TextHelper.GetString("Info.SelectDeviceForConnection");
                MessageBox.Show(msg, info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }//function-end

        //This function is to avoid the auto search thread cannot stop 
        private void UdpSearchDialog_FormClosed(object sender, FormClosedEventArgs e)
        {
        	//Thread is running state
        	if(!this.autoSearchThread.Join(500))
			{
				// If the search thread is still running after 500 ms, it is aborted and the
				// channel is released the same way OK and Cancel do it. Any exception on this path
				// is ignored.
				try
				{
					this.autoSearchThread.Abort();
					//free the udp command channel
					UdpHelper.IsUdpInited = false;
					UdpHelper.USearch_BroadcastStop();
					Thread.Sleep(500);					
					UdpHelper.USearch_Close();
					Close();
				}
				catch
				{
				}
			}
			else if(UdpHelper.IsUdpInited)
			{
				//the search has ended: free the udp command channel
				UdpHelper.IsUdpInited = false;
				// This branch is reached when the search has finished but the channel is still
				// open, so it is closed once here.
				UdpHelper.USearch_Close();
			}
        }

		//Select Cancel
		private void btn_Cancel_Click(object sender, EventArgs e)
		{
			// Same release sequence as OK, but no selection is recorded, so SelectName and
			// SelectIP stay null.
			UdpHelper.IsUdpInited = false;
			UdpHelper.USearch_BroadcastStop();
			Thread.Sleep(500);					
			UdpHelper.USearch_Close();
			Close();
		}//function-end
        
        
    }//class-end
}//namespace-end
