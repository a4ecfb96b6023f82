using Fiesta.Networking.Packets;
using Fiesta.Game.Networking;

namespace Login.Players.Networking.Packets.User.Out
{
    [PacketType(PacketTypes.USER.XTRAP_DATA_RESPONSE)]
    public class XTrapPong : OutPacket
    {
        public XTrapPong(bool isAllowed)
        {
            if (isAllowed)
                WriteInt16(1);
            else
                WriteInt16(0);
        }
    }
}
