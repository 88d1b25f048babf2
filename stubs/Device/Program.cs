// Stand-in for the phone the app runs on: starts it and takes typed commands (a stand-in, text screen only).
using System;

namespace Device
{
    internal static class Program
    {
        /// <summary>
        /// Arguments: --server &lt;web-service address&gt; [--tablet] [--offline]. Prints the screen after each typed command.
        /// </summary>
        private static void Main(string[] args)
        {
            var server = Array.IndexOf(args, "--server") is var i && i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
            var phone = Phone.Start(server, Array.IndexOf(args, "--tablet") >= 0, Array.IndexOf(args, "--offline") < 0);
            Console.WriteLine(phone.Screen());
            while (!phone.IsClosed)
            {
                Console.Write("> ");
                var line = Console.ReadLine();
                if (line == null)
                {
                    break;
                }
                if (Console.IsInputRedirected)
                {
                    Console.WriteLine(line);
                }
                Console.WriteLine(phone.Do(line));
            }
        }
    }
}
