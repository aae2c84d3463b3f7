// Stand-in for SQL Server (not the real server): listens on 127.0.0.1 and runs each SQL batch on SQLite.
namespace Stubs.SqlServer
{
    /// <summary>
    /// Starts the stand-in: SqlServer PORT SCHEMA.sql
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: SqlServer PORT SCHEMA.sql");
                Environment.Exit(2);
            }
            using var server = new TdsServer(File.ReadAllText(args[1]));
            server.Start(int.Parse(args[0]));
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{args[0]}");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
