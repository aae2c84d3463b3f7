using System.Data.SqlClient;
using jalneLin.Filing.CommonLayer.Core.Utility;
using Stubs.SqlServer;
using Xunit;

namespace jalneLin.Filing.DataLayer.SQL.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in in-process with src/Schema.sql, on the port of the ConnectionString setting
    /// </summary>
    [CollectionDefinition("stand-in")]
    public class StandIn : IDisposable, ICollectionFixture<StandIn>
    {
        /// <summary>
        /// Schema.sql is read from the test output folder, so it must be copied there.
        /// </summary>
        private readonly TdsServer server = new TdsServer(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));

        public StandIn()
        {
            string source = new SqlConnectionStringBuilder(Config.Instance.GetAppSetting("ConnectionString")).DataSource;
            // The port is the text after the comma in Data Source, for example "localhost,14330"
            // gives 14330. Without a comma, int.Parse gets the whole source.
            server.Start(int.Parse(source.Substring(source.IndexOf(',') + 1)));
        }

        public void Dispose() => server.Dispose();
    }
}
