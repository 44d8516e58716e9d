// Stand-in for the game's server: `GameServer DATA.json` serves the data file until it is stopped.
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : "data.json";
            using (Server server = new Server(dataFile, SuperGoal.WebSocketWorker._PORT, Console.Out))
            {
                server.Start();
                Console.WriteLine("game server stand-in: http 127.0.0.1:" + Server.HttpPort + ", ws 127.0.0.1:" + SuperGoal.WebSocketWorker._PORT);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
