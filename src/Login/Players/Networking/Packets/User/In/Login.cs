using System;

using Villain.Networking.Packets;

using Fiesta.Game.Networking;
using Fiesta.Networking.Packets;
using Fiesta.Players.Networking;
using Login.Players.Networking.Packets.User.Out;

namespace Login.Players.Networking.Packets.User.In
{
    public static class Login
    {
        [PacketHandler("Player", PacketTypes.USER.LOGIN)]
        public static void Handle(PlayerConnection client, InPacket packet)
        {
            string username = packet.ReadString(36);
            string hashedPW = packet.ReadString(36);
            string uid = packet.ReadString(20);
            string sid = packet.ReadString(8);

            Console.WriteLine("TW LOGIN - INFO:");
            Console.WriteLine(String.Format("Username: {0}", username));
            Console.WriteLine("Serial: <hidden>");// Serial - Hashed pw
            Console.WriteLine(String.Format("UID: {0}", uid));
            Console.WriteLine(String.Format("SID: {0}", sid));

            Fiesta.Databases.Account.StoredProcedures.usp_User_loginGame_US dbLogin = new Fiesta.Databases.Account.StoredProcedures.usp_User_loginGame_US(username, hashedPW);

            if (dbLogin.UserNo > 0)
            {
                if (dbLogin.Block == 0) // Not blocked
                {
                    if (dbLogin.IsLoginable > 0)
                    {
                        client.Account = new Fiesta.Players.Account((uint)dbLogin.UserNo);
                        using (WorldList worldListPacket = new WorldList(false))
                            client.Send(worldListPacket);
                    }
                    else
                    {
                        using (LoginError loginErrorPacket = new LoginError(LoginError.Error.WorldServersDownForMaintenance))
                            client.Send(loginErrorPacket);
                    }
                }
                else
                {
                    using (LoginError loginErrorPacket = new LoginError(LoginError.Error.Blocked))
                        client.Send(loginErrorPacket);
                }
            }
            else
            {
                using (LoginError loginErrorPacket = new LoginError(LoginError.Error.InvalidIDOrPassword))
                    client.Send(loginErrorPacket);
            }

            return;
        }
    }
}
