// Game server stand-in: the console program. It reads GameServer.json beside it; "--port N" moves the port.
using System;
using System.IO;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var settings = ServerSettings.Load(Path.Combine(AppContext.BaseDirectory, "GameServer.json"));
            for (int i = 0; i < args.Length - 1; i++)
            {
                if (args[i] == "--port")
                {
                    settings.Port = int.Parse(args[i + 1]);
                }
            }

            var stop = new ManualResetEventSlim();
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                stop.Set();
            };
            using (var server = new Server(settings))
            {
                server.Log = Console.WriteLine;
                server.Start();
                Console.WriteLine("Game server on {0}:{1}, zone {2}. Ctrl+C stops it.", settings.Host, server.Port, settings.Zone);
                stop.Wait();
            }
            return 0;
        }
    }
}
