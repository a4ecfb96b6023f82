using Villain.Networking.Packets;

using Fiesta.Login.Worlds.Networking;
using Fiesta.Networking.Packets;
using Login.Worlds.Networking.Packets.Misc.Out;
using Fiesta.Worlds.Networking;
using Fiesta.Worlds;

namespace Login.Worlds.Networking.Packets.Misc.In
{
    public static class Authentication
    {
        [PacketHandler("World", PacketTypes.MISC.WORLD_CONNECTION_REQUEST)]
        public static void Handle(WorldConnection client, InPacket packet)
        {
            if (client.World == null)
            {
                byte worldID = packet.ReadByte();

                World world = WorldManager.Worlds.Find(delegate (World x) { return x.ID == worldID; });

                if (world != null && world.Status == World.WorldStatus.Offline)
                    client.World = world;
            }

            if (client.World != null)
            {
                using (AuthenticationSuccess successPacket = new AuthenticationSuccess())
                    client.Send(successPacket);
            }
            else
            {
                using (AuthenticationError errorPacket = new AuthenticationError(AuthenticationError.Reason.WorldIDAlreadyConnected))
                    client.Send(errorPacket);

                client.Disconnect();
            }

            return;
        }
    }
}
