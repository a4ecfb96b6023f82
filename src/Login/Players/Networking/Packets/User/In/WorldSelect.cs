using System;

using Villain.Networking.Packets;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using Fiesta.Worlds;

namespace Login.Players.Networking.Packets.User.In
{
    public static class WorldSelect
    {
        [PacketHandler("Player", PacketTypes.USER.WORLD_SELECT)]
        public static void Handle(PlayerConnection client, InPacket packet)
        {
            byte worldID = packet.ReadByte();

            Fiesta.Worlds.Networking.WorldConnection world = WorldManager.GetWorldConnection(worldID);

            if (world != null)
            {
                string transferGUID = Guid.NewGuid().ToString().Replace("-", "");

                // Send player info to the world
                using (global::Login.Worlds.Networking.Packets.Misc.Out.WorldTransfer wt = new global::Login.Worlds.Networking.Packets.Misc.Out.WorldTransfer(transferGUID, client.Account.ID))
                    world.Send(wt);

                // Send world info to the client
                using (global::Login.Players.Networking.Packets.Misc.Out.WorldTransfer wt = new global::Login.Players.Networking.Packets.Misc.Out.WorldTransfer(world, transferGUID))
                    client.Send(wt);
            }
            else
            {
                client.Disconnect();
            }

            return;
        }
    }
}
