// Stand-in for the company's web service: starts the stand-in server from the command line.
using System;
using System.Threading;

namespace WebService
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: port (0 for any free port), then optionally the data folder.
        /// </summary>
        private static void Main(string[] args)
        {
            using var server = new Server(args.Length > 1 ? args[1] : Server.DefaultDataFolder);
            server.Output += Console.WriteLine;
            Console.WriteLine("Listening on " + server.Start(args.Length > 0 ? int.Parse(args[0]) : 0));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
