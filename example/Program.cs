using System;
using VideoOS.DBExporterClient;

namespace VideoOS.Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
            case "export":
                DBExportClient client = new DBExportClient();
                Console.WriteLine("progress: " + client.QueryProgress());
                Console.WriteLine("error code: " + client.GetErrorCode());
                client.Cancel();
                Console.WriteLine("error code after cancel: " + client.GetErrorCode());
                client.__dtor();
                Console.WriteLine("mterminate: " + ManagedWrapper.mterminate());
                return 0;
            default:
                Console.WriteLine("usage: Example export");
                return 1;
            }
        }
    }
}
