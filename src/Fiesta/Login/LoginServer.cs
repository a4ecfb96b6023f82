using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Fiesta.Networking;
using Fiesta.Players.Networking;
using Fiesta.Worlds;
using Fiesta.Worlds.Networking;

namespace Fiesta.Login
{
    public static class LoginServer
    {
        public static void Main()
        {
            Start();
            Console.WriteLine("Login server listening on 127.0.0.1");
            Thread.Sleep(Timeout.Infinite);
        }

        // Reads the worlds and ports from the app settings and listens for players and world servers
        public static void Start()
        {
            NameValueCollection settings = ConfigurationManager.AppSettings;
            foreach (string entry in settings["worlds"].Split(';'))
            {
                string[] fields = entry.Split(',');
                WorldManager.Worlds.Add(new World { ID = byte.Parse(fields[0]), Name = fields[1], WorldServerInfo = { Host = fields[2], Ports = { Players = ushort.Parse(fields[3]) } } });
            }

            Listen(settings["playerPort"], delegate (Socket socket) { return new PlayerConnection(socket); });
            Listen(settings["worldPort"], delegate (Socket socket) { return new WorldConnection(socket); });
        }

        private static void Listen(string port, Func<Socket, Connection> accept)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(port));
            listener.Start();
            new Thread(delegate () { while (true) accept(listener.AcceptSocket()).Start(); }) { IsBackground = true }.Start();
        }
    }
}
