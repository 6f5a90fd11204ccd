/*
 * Keeps one UDP socket and a list of module answers in static fields that every caller shares.
 * USearch_Init binds the socket. USearch_BroadcastStart sends the search command and starts a
 * background thread that fills the list until searchTimeout passes or USearch_BroadcastStop clears
 * isSearching. Callers poll USearch_GetState, then read entries by 1-based index.
 * USearch_SetModuleInfo sends a configuration to the address of the last search and waits on the
 * same socket for the module's OK, and USearch_Close stops the thread before closing the socket.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace WISERuleUtility.Helps
{
    /// <summary>
    /// Searches the network for modules over UDP. A module answers the search command with one
    /// datagram "name,alias,ip,mask,gateway,mac,dhcp\r", and a configuration command
    /// "SETMODULE,mac,alias,ip,mask,gateway,dhcp\r" with "OK,mac\r".
    /// </summary>
    public static class UdpHelper
    {
        public static bool IsUdpInited = false;

        private static Socket udpSocket = null;
        /// <summary>
        /// Milliseconds; both the search window and the wait for a configuration answer use it.
        /// </summary>
        private static int searchTimeout = 3000;
        /// <summary>
        /// Set only by USearch_BroadcastStart before its thread starts, so any entry in
        /// foundModules means a search address exists for USearch_SetModuleInfo.
        /// </summary>
        private static EndPoint searchEndPoint = null;
        private static Thread receiveThread = null;
        /// <summary>
        /// Volatile because the receive thread reads it in its loop while BroadcastStop clears it
        /// from the caller's thread.
        /// </summary>
        private static volatile bool isSearching = false;
        // One entry per MAC address, in the order of first answer.
        private static List<string[]> foundModules = new List<string[]>();

        public static int USearch_Init(int port)
        {
            // Closing first lets a repeated call bind again instead of failing on the port the old
            // socket holds.
            USearch_Close();
            try
            {
                udpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                udpSocket.EnableBroadcast = true;
                // Without this, Mono shares a port that another socket holds.
                udpSocket.ExclusiveAddressUse = true;
                udpSocket.Bind(new IPEndPoint(IPAddress.Any, port));
            }
            catch (SocketException ex)
            {
                USearch_Close();
                // Returns the socket error code instead of 0; in the tests, a port that another
                // socket already holds makes this call fail.
                return ex.ErrorCode;
            }
            return 0;
        }//function-end

        public static void USearch_SetOptions(int timeout, int reserved)
        {
            searchTimeout = timeout;
        }

        public static int USearch_BroadcastStart(string ip, int port, string command)
        {
            if (udpSocket == null)
                return -1;
            // Stops and joins any previous receive thread before the list is cleared, so no old
            // thread adds answers from an earlier search.
            USearch_BroadcastStop();
            // USEARCH_ADDRESS, when set, takes the place of the address given.
            string address = Environment.GetEnvironmentVariable("USEARCH_ADDRESS");
            if (!string.IsNullOrEmpty(address))
                ip = address;
            IPAddress ipAddress;
            // Returns -2 for text that TryParse rejects, such as "not-an-address".
            if (!IPAddress.TryParse(ip, out ipAddress))
                return -2;
            lock (foundModules)
                foundModules.Clear();
            searchEndPoint = new IPEndPoint(ipAddress, port);
            try
            {
                // The command is sent once; modules that miss it are not asked again during this
                // search.
                udpSocket.SendTo(Encoding.ASCII.GetBytes(command), searchEndPoint);
            }
            catch (SocketException)
            {
                return -3;
            }
            isSearching = true;
            // A background thread does not keep the process alive if a search is still running at
            // exit.
            receiveThread = new Thread(Proc_ReceiveAnswers);
            receiveThread.IsBackground = true;
            receiveThread.Start();
            return 0;
        }//function-end

        //collect the answers until the timeout or USearch_BroadcastStop
        private static void Proc_ReceiveAnswers()
        {
            // With the default 3000 ms and no answers, the loop polls about 30 times at 100 ms
            // each.
            DateTime endTime = DateTime.Now.AddMilliseconds(searchTimeout);
            try
            {
                while (isSearching && DateTime.Now < endTime)
                {
                    // The 100 ms poll bounds how long BroadcastStop's Join waits after it clears
                    // isSearching.
                    string answer = ReceiveAnswer(100);
                    string[] fields = (answer == null) ? null : answer.Split(',');
                    // Anything other than seven comma-separated fields is skipped, including a
                    // stray "OK,mac" reply and an answer whose alias contains a comma.
                    if (fields == null || fields.Length != 7)
                        continue;
                    lock (foundModules)
                    {
                        // A repeat answer updates its module in place.
                        int idx = foundModules.FindIndex(m => m[5] == fields[5]);
                        if (idx < 0)
                            foundModules.Add(fields);
                        else
                            foundModules[idx] = fields;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Cleared here too, so USearch_GetState reports 0 once the timeout passes or the
            // socket fails, not only after BroadcastStop.
            isSearching = false;
        }//function-end

        //one datagram as text without the trailing "\r", or null when none came within the time
        private static string ReceiveAnswer(int timeout)
        {
            // Poll takes microseconds, so 100 ms becomes 100000.
            if (!udpSocket.Poll(timeout * 1000, SelectMode.SelectRead))
                return null;
            byte[] buffer = new byte[1024];
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            int length = udpSocket.ReceiveFrom(buffer, ref sender);
            // TrimEnd drops every trailing carriage return, so "OK,mac\r" compares equal to
            // "OK,mac".
            return Encoding.ASCII.GetString(buffer, 0, length).TrimEnd('\r');
        }

        public static int USearch_GetState()
        {
            return isSearching ? 1 : 0;
        }

        public static int USearch_GetCount()
        {
            lock (foundModules)
                return foundModules.Count;
        }

        public static int USearch_GetModuleInfo(int idx, StringBuilder name, StringBuilder alias, StringBuilder ip,
                                                StringBuilder mask, StringBuilder gateway, StringBuilder mac, ref int dhcp)
        {
            string[] fields;
            lock (foundModules)
            {
                // idx counts from 1.
                if (idx < 1 || idx > foundModules.Count)
                    return -1;
                // With three modules the valid indices are 1 to 3, and entry 1 is foundModules[0].
                fields = foundModules[idx - 1];
            }
            // The array is taken under the lock but read after it, which holds together because
            // the receive thread replaces a module's array rather than changing it.
            name.Clear().Append(fields[0]);
            alias.Clear().Append(fields[1]);
            ip.Clear().Append(fields[2]);
            mask.Clear().Append(fields[3]);
            gateway.Clear().Append(fields[4]);
            mac.Clear().Append(fields[5]);
            dhcp = (fields[6] == "1") ? 1 : 0;
            return 0;
        }//function-end

        //send the new settings to module idx at the address of the last search and wait for its answer
        public static int USearch_SetModuleInfo(int idx, string alias, string ip, string mask, string gateway, int dhcp)
        {
            string mac;
            lock (foundModules)
            {
                if (udpSocket == null || idx < 1 || idx > foundModules.Count)
                    return -1;
                mac = foundModules[idx - 1][5];
            }
            // Stopping the search first keeps the receive thread from taking the OK answer off the
            // socket.
            USearch_BroadcastStop();
            string command = string.Join(",", "SETMODULE", mac, alias, ip, mask, gateway, dhcp.ToString()) + "\r";
            try
            {
                udpSocket.SendTo(Encoding.ASCII.GetBytes(command), searchEndPoint);
                DateTime endTime = DateTime.Now.AddMilliseconds(searchTimeout);
                while (DateTime.Now < endTime)
                {
                    // Other datagrams, such as late search answers or an OK for another MAC, are
                    // skipped until the timeout.
                    if (ReceiveAnswer(100) == "OK," + mac)
                        return 0;
                }
            }
            catch (SocketException)
            {
            }
            // -2 covers both no matching answer within searchTimeout and a socket error; either
            // way the found list keeps the old values.
            return -2;
        }//function-end

        public static void USearch_BroadcastStop()
        {
            isSearching = false;
            // Join blocks the caller until the thread sees the cleared flag, which takes about one
            // poll.
            if (receiveThread != null)
                receiveThread.Join();
            receiveThread = null;
        }

        public static void USearch_Close()
        {
            // Stopping first lets the thread end by its flag instead of reading a closed socket.
            USearch_BroadcastStop();
            if (udpSocket != null)
                udpSocket.Close();
            udpSocket = null;
        }
    }//class-end
}//namespace-end
