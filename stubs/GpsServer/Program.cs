// Part of the plain stand-in for the platform server (stubs/GpsServer): the entry point. It loads the
// store from the seed file and starts the TCP and HTTP listeners on 127.0.0.1.
//
//   mono GpsServer.exe [--tcp 8800] [--http 8080] [--data seed.json] [--www www]
//
// Prints "ready tcp=<port> http=<port>" once both listeners are up.
using System;
using System.IO;
using System.Threading;

namespace GpsServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int tcpPort = 8800;
            int httpPort = 8080;
            string data = Path.Combine(baseDir, "seed.json");
            string www = Path.Combine(baseDir, "www");
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                    case "--http": httpPort = int.Parse(args[i + 1]); break;
                    case "--data": data = Path.GetFullPath(args[i + 1]); break;
                    case "--www": www = Path.GetFullPath(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("usage: GpsServer.exe [--tcp N] [--http N] [--data FILE] [--www DIR]");
                        return 2;
                }
            }

            lock (Store.Sync)
                Store.Load(data);

            TcpServer tcp = new TcpServer();
            tcp.Start(tcpPort);
            WebServer web = new WebServer();
            web.Start(httpPort, www);

            Console.WriteLine("ready tcp=" + tcp.Port + " http=" + web.Port);
            Console.Out.Flush();
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
