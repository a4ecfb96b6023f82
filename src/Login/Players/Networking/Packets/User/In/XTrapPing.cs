using Villain.Networking.Packets;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using Login.Players.Networking.Packets.User.Out;

namespace Login.Players.Networking.Packets.User.In
{
    public static class XTrapPing
    {
        [PacketHandler("Player", PacketTypes.USER.XTRAP_DATA_REQUEST)]
        public static void Handle(PlayerConnection client, InPacket packet)
        {
            using (XTrapPong pongPacket = new XTrapPong(true))
                client.Send(pongPacket);
        }
    }
}
