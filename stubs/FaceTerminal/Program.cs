// Stand-in for the face terminal behind 006 UniversalOfflineSDK: starts Terminal (see Terminal.cs).
// Usage: mono FaceTerminal.exe [--ip 127.0.0.1] [--port 8090] [--pass <password>] [--records <file>]
// (the SDK always calls port 8090; a second terminal takes another loopback address, e.g. 127.0.0.2).
using System;
using System.Threading;

namespace FaceTerminal
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string ip = "127.0.0.1", pass = "", records = null;
            int port = 8090;
            for (int i = 0; i < args.Length; i += 2)
            {
                switch (i + 1 < args.Length ? args[i] : "")
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--pass": pass = args[i + 1]; break;
                    case "--records": records = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("Usage: FaceTerminal.exe [--ip 127.0.0.1] [--port 8090] [--pass <password>] [--records <file>]");
                        return 2;
                }
            }
            Terminal terminal = new Terminal(ip, port, pass, records);
            terminal.Start();
            Console.WriteLine("Face terminal stand-in listening on " + terminal.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
