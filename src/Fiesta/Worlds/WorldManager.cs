using System.Collections.Generic;

using Fiesta.Worlds.Networking;

namespace Fiesta.Worlds
{
    public static class WorldManager
    {
        public static readonly List<World> Worlds = new List<World>();

        // Open world server connections
        public static readonly List<WorldConnection> Connections = new List<WorldConnection>();

        public static WorldConnection GetWorldConnection(byte worldID)
        {
            lock (Connections)
                return Connections.Find(delegate (WorldConnection x) { return x.World != null && x.World.ID == worldID; });
        }
    }
}
