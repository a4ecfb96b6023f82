using Villain.Networking.Packets;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using Login.Players.Networking.Packets.User.Out;

namespace Login.Players.Networking.Packets.User.In
{
    public static class WorldListUpdateRequest
    {
        [PacketHandler("Player", PacketTypes.USER.WORLD_LIST_UPDATE_DATA_REQ)]
        public static void Handle(PlayerConnection client, InPacket packet)
        {
            using (WorldList worldListPacket = new WorldList(true))
                client.Send(worldListPacket);
        }
    }
}
