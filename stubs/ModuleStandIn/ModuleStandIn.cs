// Stand-in for the network modules, which are a device that isn't here. It listens on
// 127.0.0.1:57188, answers the search command with one datagram a module, read from
// modules.txt, and applies a configuration command to its module in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ModuleStandIn
{
    public class ModuleStandIn
    {
        // One line a module: name,alias,ip,mask,gateway,mac,dhcp
        private List<string[]> modules;
        private Socket socket;

        public ModuleStandIn(string modulesFile)
        {
            modules = File.ReadAllLines(modulesFile).Where(line => line.Trim().Length > 0)
                          .Select(line => line.Trim().Split(',')).ToList();
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            socket.ExclusiveAddressUse = true;
            socket.Bind(new IPEndPoint(IPAddress.Loopback, 57188));
        }

        public void Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
        }

        public void Stop()
        {
            socket.Close();
        }

        //answer each command until the socket is closed
        public void Run()
        {
            byte[] buffer = new byte[1024];
            try
            {
                while (true)
                {
                    EndPoint asker = new IPEndPoint(IPAddress.Any, 0);
                    int length = socket.ReceiveFrom(buffer, ref asker);
                    string[] command = Encoding.ASCII.GetString(buffer, 0, length).TrimEnd('\r').Split(',');
                    if (command.Length == 2 && command[0] == "LANNOTRA7188E")
                    {
                        foreach (string[] module in modules)
                            Send(string.Join(",", module), asker);
                    }
                    else if (command.Length == 7 && command[0] == "SETMODULE")
                    {
                        // SETMODULE,mac,alias,ip,mask,gateway,dhcp
                        string[] module = modules.FirstOrDefault(m => m[5] == command[1]);
                        if (module == null)
                            continue;
                        module[1] = command[2];
                        module[2] = command[3];
                        module[3] = command[4];
                        module[4] = command[5];
                        module[6] = command[6];
                        Send("OK," + command[1], asker);
                    }
                }
            }
            catch (ObjectDisposedException)
            {
            }
            catch (SocketException)
            {
            }
        }

        private void Send(string answer, EndPoint asker)
        {
            socket.SendTo(Encoding.ASCII.GetBytes(answer + "\r"), asker);
        }

        static void Main(string[] args)
        {
            string modulesFile = (args.Length > 0) ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.txt");
            new ModuleStandIn(modulesFile).Run();
        }
    }
}
