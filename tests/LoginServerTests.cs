using System;
using System.Configuration;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using Fiesta.Networking;
using Fiesta.Networking.Packets;
using Login.Players.Networking.Packets.User.Out;
using Villain.Networking.Packets;
using Xunit;
using MISC = Fiesta.Login.Worlds.Networking.PacketTypes.MISC;
using USER = Fiesta.Game.Networking.PacketTypes.USER;

// The login server in this process (ports and worlds from tests/App.config), reached through loopback sockets
public class LoginServerTests
{
    static LoginServerTests()
    {
        new Login.MySqlHelper().ExecuteNonQuery("REPLACE INTO accounts (UserID, Password, Block, IsLoginable) VALUES ('good', 'pw', 0, 1), ('blocked', 'pw', 1, 1), ('closed', 'pw', 0, 0)");
        Fiesta.Login.LoginServer.Start();
    }

    static NetworkStream Connect(string port)
    {
        TcpClient client = new TcpClient("127.0.0.1", int.Parse(ConfigurationManager.AppSettings[port]));
        client.ReceiveTimeout = 5000;
        return client.GetStream();
    }

    static void Send(Stream s, ushort opcode, Action<OutPacket> write = null)
    {
        using (OutPacket p = new OutPacket(opcode))
        {
            if (write != null)
                write(p);
            Wire.Write(s, p);
        }
    }

    static InPacket Ask(Stream s, ushort opcode, Action<OutPacket> write = null)
    {
        Send(s, opcode, write);
        return Wire.Read(s);
    }

    static InPacket LogIn(Stream s, string user, string password)
    {
        return Ask(s, USER.LOGIN, p => { p.WriteString(user, 36, PaddingDirection.Right); p.WriteString(password, 36, PaddingDirection.Right); });
    }

    static void AssertError(InPacket answer, LoginError.Error error)
    {
        Assert.Equal(USER.LOGIN_ERROR, answer.Opcode);
        Assert.Equal((ushort)error, answer.ReadUInt16());
    }

    static InPacket Authenticate(Stream world, byte id)
    {
        return Ask(world, MISC.WORLD_CONNECTION_REQUEST, p => p.WriteByte(id));
    }

    // The status of a world in the refreshed world list
    static byte Status(Stream client, byte id)
    {
        InPacket list = Ask(client, USER.WORLD_LIST_UPDATE_DATA_REQ);
        Assert.Equal(USER.WORLD_LIST_UPDATE_DATA, list.Opcode);
        byte status = 255;
        for (int n = list.ReadByte(); n > 0; n--)
        {
            byte worldID = list.ReadByte();
            list.ReadString(16);
            byte worldStatus = list.ReadByte();
            if (worldID == id)
                status = worldStatus;
        }
        return status;
    }

    [Fact]
    public void Version_check_and_ping()
    {
        NetworkStream client = Connect("playerPort");
        InPacket answer = Ask(client, 0x301);
        Assert.Equal(USER.VERSION_INFO, answer.Opcode);
        Assert.Equal(1, answer.ReadUInt16());
        answer = Ask(client, USER.XTRAP_DATA_REQUEST);
        Assert.Equal(USER.XTRAP_DATA_RESPONSE, answer.Opcode);
        Assert.Equal(1, answer.ReadUInt16());
    }

    [Fact]
    public void Login_and_list_refresh()
    {
        NetworkStream client = Connect("playerPort");
        AssertError(LogIn(client, "good", "wrong"), LoginError.Error.InvalidIDOrPassword);
        AssertError(LogIn(client, "blocked", "pw"), LoginError.Error.Blocked);
        AssertError(LogIn(client, "closed", "pw"), LoginError.Error.WorldServersDownForMaintenance);
        InPacket list = LogIn(client, "good", "pw");
        Assert.Equal(USER.WORLD_LIST, list.Opcode);
        Assert.Equal(3, list.ReadByte());
        Assert.Equal(1, list.ReadByte());
        Assert.Equal("Alpha", list.ReadString(16));
        Assert.Equal(0, Status(client, 3));
    }

    [Fact]
    public void World_select()
    {
        NetworkStream world = Connect("worldPort");
        Assert.Equal(MISC.AUTHENTICATION_SUCCESS, Authenticate(world, 1).Opcode);
        NetworkStream client = Connect("playerPort");
        LogIn(client, "good", "pw");
        InPacket toClient = Ask(client, USER.WORLD_SELECT, p => p.WriteByte(1));
        InPacket toWorld = Wire.Read(world);
        Assert.Equal(MISC.WORLD_TRANSFER, toWorld.Opcode);
        string guid = toWorld.ReadString(32);
        Assert.Equal(32, guid.Length);
        Assert.NotEqual(0u, toWorld.ReadUInt32());
        Assert.Equal(USER.WORLD_TRANSFER, toClient.Opcode);
        toClient.ReadByte();
        Assert.Equal("127.0.0.1", toClient.ReadString(16));
        Assert.Equal(9120, toClient.ReadUInt16());
        Assert.Equal(guid, toClient.ReadString(32));
        Assert.Throws<EndOfStreamException>(() => Ask(client, USER.WORLD_SELECT, p => p.WriteByte(3)));
    }

    [Fact]
    public void World_authentication_and_status()
    {
        NetworkStream first = Connect("worldPort");
        Assert.Equal(MISC.AUTHENTICATION_SUCCESS, Authenticate(first, 2).Opcode);
        Send(first, MISC.WORLD_STATUS_UPDATE, p => p.WriteByte(6));
        Assert.Equal(MISC.AUTHENTICATION_SUCCESS, Authenticate(first, 2).Opcode); // answered after the status update
        NetworkStream client = Connect("playerPort");
        Assert.Equal(6, Status(client, 2));

        NetworkStream second = Connect("worldPort");
        InPacket error = Authenticate(second, 2);
        Assert.Equal(MISC.AUTHENTICATION_ERROR, error.Opcode);
        Assert.Equal(1, error.ReadByte());
        Assert.Throws<EndOfStreamException>(() => Wire.Read(second));

        first.Close(); // the world goes Offline again
        for (int i = 0; i < 50 && Status(client, 2) != 0; i++)
            Thread.Sleep(20);
        Assert.Equal(0, Status(client, 2));
    }
}
