// Stand-in for the game's server: `GameServer DATA.json` serves the data file until it is stopped.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>The client's WebSocketWorker._PORT.</summary>
        const int WebSocketPort = 80;

        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : "data.json";
            using (Server server = new Server(dataFile, WebSocketPort, Console.Out))
            {
                server.Start();
                Console.WriteLine("game server stand-in: http 127.0.0.1:" + Server.HttpPort + ", ws 127.0.0.1:" + WebSocketPort);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
