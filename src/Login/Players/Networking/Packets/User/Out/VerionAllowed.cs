using Fiesta.Networking.Packets;
using Fiesta.Game.Networking;

namespace Login.Players.Networking.Packets.User.Out
{
    [PacketType(PacketTypes.USER.VERSION_INFO)]
    public class VerionAllowed : OutPacket
    {
        public VerionAllowed(bool isAllowed)
        {
            if (isAllowed)
                WriteInt16(1);
            else
                WriteInt16(0);
        }
    }
}
