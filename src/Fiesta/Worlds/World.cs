namespace Fiesta.Worlds
{
    public class World
    {
        // Other values are kept as the world server sends them
        public enum WorldStatus : byte
        {
            Offline = 0
        }

        public byte ID;
        public string Name;
        public WorldStatus Status;
        public readonly WorldServerInfo WorldServerInfo = new WorldServerInfo();
    }

    // Where game clients reach the world server
    public class WorldServerInfo
    {
        public string Host;
        public readonly WorldServerPorts Ports = new WorldServerPorts();
    }

    public class WorldServerPorts
    {
        public ushort Players;
    }
}
