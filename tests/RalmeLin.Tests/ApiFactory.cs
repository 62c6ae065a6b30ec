/*
 * Hosts the real program for tests on a separate MySQL database named dratetorlotto_test. That
 * connection string is built from the DratetorLottoDB entry in the appsettings.json of the test
 * output. The constructor drops this database and the host's startup migration creates it again.
 * All test classes share one factory through the Api collection.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using MySqlConnector;
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    /// <summary>
    /// xUnit creates one ApiFactory for every class in this collection and runs those classes one
    /// at a time, so one test's Reset cannot race another test.
    /// </summary>
    [CollectionDefinition("Api")]
    public class ApiCollection : ICollectionFixture<ApiFactory>
    {
    }

    /// <summary>
    /// The program as Program.cs joins it, on a database of its own that starts empty, so the start migrates it.
    /// </summary>
    public class ApiFactory : WebApplicationFactory<Program>
    {
        public static string ConnectionString(string database)
        {
            var settings = new ConfigurationBuilder().AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json")).Build();
            // Only the database name is replaced; the server, user and other settings come from
            // the file.
            return new MySqlConnectionStringBuilder(settings.GetConnectionString("DratetorLottoDB")!) { Database = database }.ConnectionString;
        }

        /// <summary>
        /// Builds a context without the host, which the constructor needs because the host does not
        /// exist yet.
        /// </summary>
        public static DratetorLottoDBContext Open(string connectionString) =>
            new(new DbContextOptionsBuilder<DratetorLottoDBContext>().UseMySql(connectionString, ServerVersion.AutoDetect(connectionString)).Options);

        private static readonly string TestDatabase = ConnectionString("dratetorlotto_test");

        public ApiFactory()
        {
            using var db = Open(TestDatabase);
            db.Database.EnsureDeleted();
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            builder.UseSetting("ConnectionStrings:DratetorLottoDB", TestDatabase);
        }

        public DratetorLottoDBContext Context() => Services.CreateScope().ServiceProvider.GetRequiredService<DratetorLottoDBContext>();

        /// <summary>Empties every table: the rows that hang off roles and plays go with them by cascade.</summary>
        public void Reset()
        {
            using var db = Context();
            db.Estrazioni.ExecuteDelete();
            db.Set<Role>().ExecuteDelete();
            db.TipiGiocata.ExecuteDelete();
            db.StatiGiocata.ExecuteDelete();
            db.Ruote.ExecuteDelete();
            db.Sortite.ExecuteDelete();
            db.Importi.ExecuteDelete();
        }
    }
}
