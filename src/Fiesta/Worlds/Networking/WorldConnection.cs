using System.Net.Sockets;

using Fiesta.Networking;

namespace Fiesta.Worlds.Networking
{
    public class WorldConnection : Connection
    {
        // Set by a successful authentication
        public World World;

        public WorldConnection(Socket socket)
            : base(socket, "World")
        {
            lock (WorldManager.Connections)
                WorldManager.Connections.Add(this);
        }

        protected override void OnDisconnect()
        {
            lock (WorldManager.Connections)
                WorldManager.Connections.Remove(this);

            if (World != null)
                World.Status = World.WorldStatus.Offline;
        }
    }
}
