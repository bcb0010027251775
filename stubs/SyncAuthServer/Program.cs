// Starts the GetSyncAuth stand-in: dotnet run --project stubs/SyncAuthServer -- FOLDER [PORT]
using System;
using System.Threading;

namespace SyncAuthServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 1 ? int.Parse(args[1]) : 5080;
            using (new AuthServer(args[0], port))
            {
                Console.WriteLine("GetSyncAuth stand-in listening on http://127.0.0.1:" + port + "/ for the devices in " + args[0]);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
