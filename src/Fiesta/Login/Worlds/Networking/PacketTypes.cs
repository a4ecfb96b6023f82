namespace Fiesta.Login.Worlds.Networking
{
    // Between a world server and the login server
    public static class PacketTypes
    {
        public static class MISC
        {
            public const ushort WORLD_CONNECTION_REQUEST = 0x201;
            public const ushort AUTHENTICATION_SUCCESS = 0x202;
            public const ushort AUTHENTICATION_ERROR = 0x203;
            public const ushort WORLD_STATUS_UPDATE = 0x204;
            public const ushort WORLD_TRANSFER = 0x205;
        }
    }
}
