using Fiesta.Login.Worlds.Networking;
using Fiesta.Networking.Packets;

namespace Login.Worlds.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC.AUTHENTICATION_ERROR)]
    public class AuthenticationError : OutPacket
    {
        public enum Reason : byte
        {
            Unknown = 0x00,
            WorldIDAlreadyConnected = 0x01
        }

        public AuthenticationError(Reason reason = Reason.Unknown)
        {
            WriteByte((byte)reason);
        }
    }
}
