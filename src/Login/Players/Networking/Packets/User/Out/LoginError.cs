using Fiesta.Networking.Packets;
using Fiesta.Game.Networking;

namespace Login.Players.Networking.Packets.User.Out
{
    [PacketType(PacketTypes.USER.LOGIN_ERROR)]
    public class LoginError : OutPacket
    {
        public enum Error : ushort
        {
            UnknownError = 66,
            DatabaseError = 67,
            AuthFailed = 68,
            InvalidIDOrPassword = 69,
            DatabaseError2 = 70,
            Blocked = 71,
            WorldServersDownForMaintenance = 72,
            TimedOut = 73,
            LoginFailed = 74,
            AcceptAgreement = 75
        }

        public LoginError(Error error)
        {
            WriteUInt16((ushort)error);
        }
    }
}
