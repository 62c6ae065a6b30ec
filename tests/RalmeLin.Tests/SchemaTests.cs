/*
 * Checks that the database migrations produce exactly the schema the EF Core model describes, and
 * that they can be fully reverted and reapplied. Schema flattens MySQL's information_schema into
 * sorted strings. The test compares the live test database against a throwaway one built straight
 * from the model. It then migrates the live database to zero and back.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using RalmeLin.Models;

namespace RalmeLin.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, not in parallel. This matters while
    /// this test empties the shared database's schema.
    /// </summary>
    [Collection("Api")]
    public class SchemaTests
    {
        private readonly ApiFactory _factory;

        public SchemaTests(ApiFactory factory)
        {
            _factory = factory;
        }

        /// <summary>
        /// Builds one string per column, per index column and per foreign-key column, each joined
        /// with spaces by CONCAT_WS. The migration history table is dropped and the list sorted, so
        /// two schemas compare as equal lists regardless of query order.
        /// </summary>
        private static List<string> Schema(DratetorLottoDBContext db) =>
            db.Database.SqlQueryRaw<string>(
                "SELECT CONCAT_WS(' ', TABLE_NAME, COLUMN_NAME, COLUMN_TYPE, IS_NULLABLE, EXTRA) AS Value FROM information_schema.COLUMNS WHERE TABLE_SCHEMA = DATABASE() " +
                "UNION ALL SELECT CONCAT_WS(' ', TABLE_NAME, INDEX_NAME, COLUMN_NAME, NON_UNIQUE) FROM information_schema.STATISTICS WHERE TABLE_SCHEMA = DATABASE() " +
                "UNION ALL SELECT CONCAT_WS(' ', k.TABLE_NAME, k.CONSTRAINT_NAME, k.COLUMN_NAME, k.REFERENCED_TABLE_NAME, k.REFERENCED_COLUMN_NAME, r.DELETE_RULE) " +
                "FROM information_schema.KEY_COLUMN_USAGE k JOIN information_schema.REFERENTIAL_CONSTRAINTS r " +
                "ON r.CONSTRAINT_SCHEMA = k.CONSTRAINT_SCHEMA AND r.CONSTRAINT_NAME = k.CONSTRAINT_NAME WHERE k.TABLE_SCHEMA = DATABASE()")
            .AsEnumerable().Where(row => !row.StartsWith("__EFMigrationsHistory")).Order().ToList();

        [Fact]
        public async Task StartBringsAnEmptyDatabaseToTheModelAndMigrationsRunDownToZeroAndUpAgain()
        {
            (await _factory.CreateClient().GetAsync("/api/Estrazioni/GetEstrazioni")).EnsureSuccessStatusCode();

            // The first request starts the host, and the test database must be fully migrated
            // after it. The model database is rebuilt from scratch by EnsureCreated, without
            // migrations, to serve as the reference.
            using var model = ApiFactory.Open(ApiFactory.ConnectionString("dratetorlotto_test_model"));
            model.Database.EnsureDeleted();
            model.Database.EnsureCreated();
            var expected = Schema(model);
            // Guards against an empty reference. An empty EXTRA still leaves a trailing space
            // after YES.
            Assert.Contains("Salvadanai Performance_ROI double YES ", expected);

            using var db = _factory.Context();
            Assert.Empty(db.Database.GetPendingMigrations());
            Assert.Equal(expected, Schema(db));

            var migrator = db.GetService<IMigrator>();
            // Migrating to "0" reverts every migration. Only the history table can remain, and
            // Schema leaves it out.
            migrator.Migrate("0");
            Assert.Empty(Schema(db));
            migrator.Migrate();
            Assert.Equal(expected, Schema(db));
            // The reference database is dropped once the comparisons are done.
            model.Database.EnsureDeleted();
        }
    }
}
