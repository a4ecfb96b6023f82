using Fiesta.Login.Worlds.Networking;
using Fiesta.Networking.Packets;

namespace Login.Worlds.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.MISC.WORLD_TRANSFER)]
    public class WorldTransfer : OutPacket
    {
        public enum Reason : byte
        {
            Unknown = 0x00,
            WorldIDAlreadyConnected = 0x01
        }

        public WorldTransfer(string guid, uint userID)
        {
            WriteString(guid, 32, PaddingDirection.Right);
            WriteUInt32(userID);
        }
    }
}
