// Stand-ins for what the login server talks to and this project does not have:
//   world <id> <status>                 a Fiesta world server: authenticates with its id, sends its status,
//                                       prints each WorldTransfer it receives
//   client <user> <password> <worldId>  a Fiesta game client: version check, login, world-list refresh,
//                                       world select, XTrap ping, printing each answer
// Ports come from the login server's config (LoginServer.exe.config, copied beside this exe).
using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;

using Villain.Networking.Packets;

using Fiesta.Login;
using Fiesta.Networking;
using Fiesta.Networking.Packets;
using Login.Players.Networking.Packets.User.Out;
using Login.Worlds.Networking.Packets.Misc.Out;

using MISC = Fiesta.Login.Worlds.Networking.PacketTypes.MISC;
using USER = Fiesta.Game.Networking.PacketTypes.USER;

public static class FiestaStubs
{
    public static void Main(string[] args)
    {
        try
        {
            if (args[0] == "world")
                World(byte.Parse(args[1]), byte.Parse(args[2]));
            else
                Client(args[1], args[2], byte.Parse(args[3]));
        }
        catch (EndOfStreamException)
        {
            Console.WriteLine("Disconnected by the login server");
        }
    }

    private static void World(byte id, byte status)
    {
        NetworkStream server = Connect("worldPort");
        InPacket answer = Ask(server, MISC.WORLD_CONNECTION_REQUEST, delegate (OutPacket p) { p.WriteByte(id); });
        if (answer.Opcode == MISC.AUTHENTICATION_ERROR)
        {
            Console.WriteLine("AuthenticationError: {0}", (AuthenticationError.Reason)answer.ReadByte());
            return;
        }

        Console.WriteLine("AuthenticationSuccess");
        Send(server, MISC.WORLD_STATUS_UPDATE, delegate (OutPacket p) { p.WriteByte(status); });
        Console.WriteLine("Status {0} sent", status);
        while (true)
        {
            InPacket transfer = Wire.Read(server);
            Console.WriteLine("WorldTransfer: transfer {0}, user {1}", transfer.ReadString(32), transfer.ReadUInt32());
        }
    }

    private static void Client(string user, string password, byte worldID)
    {
        NetworkStream server = Connect("playerPort");
        Print(Ask(server, 0x301, null));
        Print(Ask(server, USER.LOGIN, delegate (OutPacket p)
        {
            p.WriteString(user, 36, PaddingDirection.Right);
            p.WriteString(password, 36, PaddingDirection.Right);
            p.WriteString("", 20, PaddingDirection.Right);
            p.WriteString("", 8, PaddingDirection.Right);
        }));
        Print(Ask(server, USER.WORLD_LIST_UPDATE_DATA_REQ, null));
        Print(Ask(server, USER.WORLD_SELECT, delegate (OutPacket p) { p.WriteByte(worldID); }));
        Print(Ask(server, USER.XTRAP_DATA_REQUEST, null));
    }

    private static NetworkStream Connect(string port)
    {
        string config = typeof(LoginServer).Assembly.Location;
        return new TcpClient("127.0.0.1", int.Parse(ConfigurationManager.OpenExeConfiguration(config).AppSettings.Settings[port].Value)).GetStream();
    }

    private static void Send(Stream server, ushort opcode, Action<OutPacket> write)
    {
        using (OutPacket packet = new OutPacket(opcode))
        {
            if (write != null)
                write(packet);
            Wire.Write(server, packet);
        }
    }

    private static InPacket Ask(Stream server, ushort opcode, Action<OutPacket> write)
    {
        Send(server, opcode, write);
        return Wire.Read(server);
    }

    private static void Print(InPacket p)
    {
        switch (p.Opcode)
        {
            case USER.VERSION_INFO:
                Console.WriteLine("VerionAllowed: {0}", p.ReadUInt16());
                break;
            case USER.LOGIN_ERROR:
                Console.WriteLine("LoginError: {0}", (LoginError.Error)p.ReadUInt16());
                break;
            case USER.WORLD_LIST:
            case USER.WORLD_LIST_UPDATE_DATA:
                Console.WriteLine(p.Opcode == USER.WORLD_LIST ? "WorldList:" : "WorldList (update):");
                for (int count = p.ReadByte(); count > 0; count--)
                    Console.WriteLine("  world {0} {1}, status {2}", p.ReadByte(), p.ReadString(16), p.ReadByte());
                break;
            case USER.WORLD_TRANSFER:
                Console.WriteLine("WorldTransfer: status {0}, world server {1}:{2}, transfer {3}", p.ReadByte(), p.ReadString(16), p.ReadUInt16(), p.ReadString(32));
                break;
            case USER.XTRAP_DATA_RESPONSE:
                Console.WriteLine("XTrapPong: {0}", p.ReadUInt16());
                break;
        }
    }
}
