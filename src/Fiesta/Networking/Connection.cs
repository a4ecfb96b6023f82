using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

using Villain.Networking.Packets;

using Fiesta.Networking.Packets;

namespace Fiesta.Networking
{
    public abstract class Connection
    {
        // Every [PacketHandler] method of this assembly, by type ("Player" or "World") and opcode
        private static readonly Dictionary<string, MethodInfo> handlers = FindHandlers();

        private readonly NetworkStream stream;
        private readonly string type;

        protected Connection(Socket socket, string type)
        {
            stream = new NetworkStream(socket, true);
            this.type = type;
        }

        private static Dictionary<string, MethodInfo> FindHandlers()
        {
            Dictionary<string, MethodInfo> found = new Dictionary<string, MethodInfo>();
            foreach (Type type in typeof(Connection).Assembly.GetTypes())
                foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
                    foreach (PacketHandlerAttribute attribute in method.GetCustomAttributes(typeof(PacketHandlerAttribute), false))
                        found[attribute.Type + attribute.Opcode] = method;
            return found;
        }

        public void Start()
        {
            new Thread(Receive) { IsBackground = true }.Start();
        }

        public void Send(OutPacket packet)
        {
            lock (this)
                Wire.Write(stream, packet);
        }

        public void Disconnect()
        {
            stream.Close();
        }

        protected virtual void OnDisconnect()
        {
        }

        private void Receive()
        {
            try
            {
                while (true)
                {
                    InPacket packet = Wire.Read(stream);
                    MethodInfo handler;
                    if (handlers.TryGetValue(type + packet.Opcode, out handler))
                        handler.Invoke(null, new object[] { this, packet });
                }
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
            catch (Exception)
            {
                // closed by either side
            }

            Disconnect();
            OnDisconnect();
        }
    }
}
