using System;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Worlds;

namespace Login.Players.Networking.Packets.User.Out
{
    public class WorldList : OutPacket
    {
        public WorldList(bool isUpdateRequest)
            : base(isUpdateRequest ? PacketTypes.USER.WORLD_LIST_UPDATE_DATA : PacketTypes.USER.WORLD_LIST)
        {
            WriteByte((byte)WorldManager.Worlds.Count);
            foreach (World world in WorldManager.Worlds)
            {
                WriteByte(world.ID);
                WriteString(world.Name, 16, PaddingDirection.Right);
                WriteByte((byte)world.Status);
            }
        }
    }
}
