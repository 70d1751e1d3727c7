// Stand-in for an IndigoFace terminal: starts Terminal (see Terminal.cs).
// Usage: mono IndigoFaceTerminal.exe [--ip 127.0.0.1] [--port 5005] [--key <comm key, default 0>]
using System;
using System.Threading;

namespace IndigoFaceTerminal
{
    /// <summary>
    /// Parses --ip, --port and --key pairs, starts a Terminal with them, then blocks forever so its
    /// threads keep serving.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string ip = "127.0.0.1";
            int port = 5005, key = 0;
            for (int i = 0; i < args.Length; i += 2)
            {
                switch (i + 1 < args.Length ? args[i] : "")
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--key": key = int.Parse(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("Usage: IndigoFaceTerminal.exe [--ip 127.0.0.1] [--port 5005] [--key <comm key>]");
                        return 2;
                }
            }
            Terminal terminal = new Terminal(ip, port, key);
            terminal.Start();
            Console.WriteLine("IndigoFace terminal stand-in listening on " + ip + ":" + port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
