using Fiesta.Networking.Packets;
using Fiesta.Game.Networking;
using Fiesta.Worlds.Networking;

namespace Login.Players.Networking.Packets.Misc.Out
{
    [PacketType(PacketTypes.USER.WORLD_TRANSFER)]
    public class WorldTransfer : OutPacket
    {
        public WorldTransfer(WorldConnection worldConnection, string guid)
        {
            WriteByte((byte)worldConnection.World.Status);
            WriteString(worldConnection.World.WorldServerInfo.Host, 16, PaddingDirection.Right);
            WriteInt16((short)worldConnection.World.WorldServerInfo.Ports.Players);
            WriteString(guid, 32, PaddingDirection.Right);
            WriteFiller(32);
        }
    }
}
