using Villain.Networking.Packets;

using Fiesta.Login.Worlds.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Worlds.Networking;
using Fiesta.Worlds;

namespace Login.Worlds.Networking.Packets.Misc.In
{
    public static class StatusUpdate
    {
        [PacketHandler("World", Fiesta.Login.Worlds.Networking.PacketTypes.MISC.WORLD_STATUS_UPDATE)]
        public static void Handle(WorldConnection client, InPacket packet)
        {
            if (client.World != null)
                client.World.Status = (World.WorldStatus)packet.ReadByte();
            else
                client.Disconnect();
        }
    }
}
