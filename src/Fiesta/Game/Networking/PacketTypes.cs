namespace Fiesta.Game.Networking
{
    // Between the game client and the login server; the client's version check request is 0x301
    public static class PacketTypes
    {
        public static class USER
        {
            public const ushort VERSION_INFO = 0x302;
            public const ushort LOGIN = 0x303;
            public const ushort LOGIN_ERROR = 0x304;
            public const ushort WORLD_LIST = 0x305;
            public const ushort WORLD_LIST_UPDATE_DATA_REQ = 0x306;
            public const ushort WORLD_LIST_UPDATE_DATA = 0x307;
            public const ushort WORLD_SELECT = 0x308;
            public const ushort WORLD_TRANSFER = 0x309;
            public const ushort XTRAP_DATA_REQUEST = 0x30A;
            public const ushort XTRAP_DATA_RESPONSE = 0x30B;
        }
    }
}
