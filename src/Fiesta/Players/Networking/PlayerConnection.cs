using System.Net.Sockets;

using Fiesta.Networking;

namespace Fiesta.Players.Networking
{
    public class PlayerConnection : Connection
    {
        // Set by a successful login
        public Account Account;

        public PlayerConnection(Socket socket)
            : base(socket, "Player")
        {
        }
    }
}
