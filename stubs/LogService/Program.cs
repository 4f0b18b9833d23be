// Stand-in for the log service: its web API with the file bucket behind it (Server) and the device
// that writes encrypted logs into that bucket (Device, the "seal" command). Not the real service:
// a small HTTP server on 127.0.0.1 that computes every answer from a data folder.
//   mono LogService.exe [port, default 5080] [data folder, default ../data beside bin/]
//   mono LogService.exe seal <data folder> <device NAME> <yyyyMMdd> <log file>...
namespace LogService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.FirstOrDefault() == "seal")
            {
                Device.Seal(args[1], args[2], args[3], args.Skip(4).ToArray());
                return;
            }
            var port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "data");
            using (var server = new Server(data))
            {
                server.Start(port);
                Console.WriteLine("Log service stand-in on http://127.0.0.1:" + port + "/ serving " + Path.GetFullPath(data));
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
