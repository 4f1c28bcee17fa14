// Stand-in for SQL Server: EF6's wiring to SQLite, named by Web.config's codeConfigurationType.
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Stubs
{
    public class SQLiteConfiguration : DbConfiguration
    {
        public SQLiteConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderServices("System.Data.SQLite", (DbProviderServices)((System.IServiceProvider)SQLiteProviderFactory.Instance).GetService(typeof(DbProviderServices)));
            SetProviderFactoryResolver(new FactoryResolver());
        }

        /// <summary>
        /// The netstandard SQLiteConnection names no factory of its own.
        /// </summary>
        private class FactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                if (connection is SQLiteConnection)
                    return SQLiteFactory.Instance;
                if (connection is EntityConnection)
                    return EntityProviderFactory.Instance;
                return DbProviderFactories.GetFactory(connection);
            }
        }
    }
}
