// Stand-in for the LANRIRIX web API, written from the calls of DraviLio.Services.LANRIRIXService:
// it listens on 127.0.0.1 only and keeps its agents and purchases in a JSON file.
using System;
using System.Threading;

namespace LanririxApi
{
    public static class Program
    {
        /// <summary>
        /// LanririxApi.exe http://127.0.0.1:PORT/ TOKEN STORE.json : serves until the process is stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: LanririxApi.exe http://127.0.0.1:PORT/ TOKEN STORE.json");
                return 2;
            }

            var server = new LanririxApiServer(args[0], args[1], args[2]);
            server.Start();
            Console.WriteLine("LANRIRIX API stand-in on " + args[0] + ", store " + args[2] + "; Ctrl+C stops it.");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
