using Villain.Networking.Packets;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using Login.Players.Networking.Packets.User.Out;

namespace Login.Players.Networking.Packets.User.In
{
    public static class VersionInfo
    {
        [PacketHandler("Player", 0x301)]
        public static void Handle(PlayerConnection client, InPacket packet)
        {
            using (VerionAllowed verionAllowedPacket = new VerionAllowed(true))
                client.Send(verionAllowedPacket);
        }
    }
}
