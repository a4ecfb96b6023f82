using Fiesta.Login.Worlds.Networking;
using Fiesta.Networking.Packets;

namespace Login.Worlds.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC.AUTHENTICATION_SUCCESS)]
    public class AuthenticationSuccess : OutPacket
    {
        public AuthenticationSuccess()
        {

        }
    }
}
