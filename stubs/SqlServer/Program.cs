// Stand-in for Microsoft SQL Server, used to run the clinic program without one; it is not part of the program.
// A small TDS server on 127.0.0.1 that keeps the data in SQLite:
//   dotnet run --project stubs/SqlServer -- --port 14330 --schema src/Database/Clinic.sql --data clinic.db
// A new data file is made from the schema when the data file does not exist. With --port 0 a free port is taken;
// the port is printed as "listening on 127.0.0.1:PORT". Runs until SIGTERM or SIGINT.
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 14330;
            string schema = null, data = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--schema": schema = args[i + 1]; break;
                    case "--data": data = args[i + 1]; break;
                    default: schema = data = null; i = args.Length; break;
                }
            }
            if (schema == null || data == null)
            {
                Console.Error.WriteLine("usage: SqlServer --port PORT --schema FILE.sql --data FILE.db");
                return 2;
            }
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            Db db;
            try { db = new Db(schema, data); }
            catch (Exception e)
            {
                Console.Error.WriteLine("cannot prepare the database: " + e.Message);
                return 1;
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start(512);
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            Console.Out.Flush();

            var stop = new ManualResetEventSlim();
            Action<PosixSignalContext> onSignal = c => { c.Cancel = true; stop.Set(); };
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal))
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal))
            {
                var accept = new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client;
                        try { client = listener.AcceptTcpClient(); }
                        catch (Exception) { return; }
                        client.NoDelay = true;
                        new Thread(() => new TdsConnection(client, db).Serve()) { IsBackground = true }.Start();
                    }
                });
                accept.IsBackground = true;
                accept.Start();
                stop.Wait();
            }
            listener.Stop();
            Console.WriteLine("stopped");
            return 0;
        }
    }
}
