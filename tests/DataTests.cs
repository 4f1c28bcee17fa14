/*
 * Runs the plug-in's EF context against the test SQLite file and checks two things. First, a row
 * added in one context can be deleted by key in another with a single DELETE and no SELECT.
 * Second, scripting every migration for SQL Server, with no server reachable, yields the
 * registration columns. The static constructor prepares both tests.
 */
using System;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Data.SqlClient;
using System.IO;
using Xunit;

namespace StrokeProtocolV2.Tests
{
    /// <summary>
    /// The context on the test's SQLite database, and the notified migration scripted for SQL Server.
    /// </summary>
    public class DataTests : PageTest
    {
        /// <summary>
        /// Runs once before either test. The Loaded hook must be in place before EF first builds
        /// its configuration; otherwise the stock resolver would open a SQL Server connection to
        /// learn the version.
        /// </summary>
        static DataTests()
        {
            // SQL Server is not on this machine: its version is given rather than asked for.
            DbConfiguration.Loaded += (sender, e) => e.ReplaceService<IManifestTokenResolver>((resolver, key) => new SqlServer2008(resolver));
            // Points |DataDirectory| at the folder of the test database, so connection strings
            // that use it resolve to that file.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetDirectoryName(Server.Database));
        }

        public DataTests(Server server) : base(server) {}

        private class SqlServer2008 : IManifestTokenResolver
        {
            private readonly IManifestTokenResolver inner;
            public SqlServer2008(IManifestTokenResolver inner) { this.inner = inner; }

            /// <summary>
            /// Answers 2008 for any SqlConnection without connecting, and passes every other
            /// connection, such as SQLite's, to the wrapped resolver.
            /// </summary>
            public string ResolveManifestToken(DbConnection connection)
            {
                return connection is SqlConnection ? "2008" : inner.ResolveManifestToken(connection);
            }
        }

        [Fact]
        public void ContextAddsAndRemovesByIDWithoutReadingTheRow()
        {
            // The add and the remove use separate contexts, so the second context tracks no copy
            // of the row and must delete by key alone.
            using (var db = new fpStrokeProtocolV2DbContext())
            {
                var examination = db.Create<Examination>();
                examination.DocumentID = 1;
                db.Add(examination);
                db.SaveChanges();
            }
            Assert.Equal(1L, Sql("select count(*) from examination where DocumentID = 1"));

            string log = "";
            using (var db = new fpStrokeProtocolV2DbContext())
            {
                db.Database.Log = line => log += line;
                // A null entity is expected to be ignored: there is no exception and the row count
                // does not change.
                db.Remove<Examination>(null);
                // Sql returns SQLite integers as long, which is why the value is cast through long
                // to int.
                db.RemoveByID<Examination>((int)(long)Sql("select ExaminationID from examination"));
                // There is still one row here, because the removal reaches the database only on
                // SaveChanges.
                Assert.Equal(1L, Sql("select count(*) from examination"));
                db.SaveChanges();
            }

            Assert.Equal(0L, Sql("select count(*) from examination"));
            Assert.Contains("DELETE", log);
            // The absence of SELECT in the log shows that RemoveByID never loaded the row.
            Assert.DoesNotContain("SELECT", log);
        }

        [Fact]
        public void NotifiedMigrationAddsTheColumnsAndLeavesNoPendingModelChanges()
        {
            // The type is found by name because it is internal; the true argument lets Activator
            // use a non-public constructor.
            var configuration = (DbMigrationsConfiguration)Activator.CreateInstance(typeof(fpStrokeProtocolV2DbContext).Assembly.GetType("StrokeProtocolV2.Migrations.Configuration"), true);
            // Port 1 with a one-second timeout names a server that does not answer; SqlServer2008
            // supplies the version instead of asking it.
            configuration.TargetDatabase = new DbConnectionInfo("Data Source=localhost,1;Initial Catalog=StrokeProtocolV2;Integrated Security=True;Connect Timeout=1", "System.Data.SqlClient");

            // Throws when the migration's Target model differs from the context's model.
            string script = new MigratorScriptingDecorator(new DbMigrator(configuration)).ScriptUpdate(DbMigrator.InitialDatabase, null);

            // NOT NULL comes from [Required] on NotifiedBy and, for NotifiedDT, from DateTime
            // being a non-nullable value type.
            Assert.Contains("ALTER TABLE [dbo].[registration] ADD [NotifiedBy] [nvarchar](max) NOT NULL", script);
            Assert.Contains("ALTER TABLE [dbo].[registration] ADD [NotifiedDT] [datetime] NOT NULL", script);
            // The script also writes the migration's ID into the migrations history table.
            Assert.Contains("'201808281845259_notified'", script);
        }
    }
}
