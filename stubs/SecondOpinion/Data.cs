// Stand-in for the host application's data layer (namespace SecondOpinion): its context, its
// ambient unit of work and Bus.Dal, with only the members the plug-in calls.
using System;
using System.Data.Entity;
using System.Linq;

namespace SecondOpinion
{
    public class SecondOpinionDbContext : DbContext
    {
        public DbSet<PAssembly> PAssemblys { get; set; }
        public DbSet<DocumentType> DocumentTypes { get; set; }
        public DbSet<Specialty> Specialties { get; set; }
        public DbSet<Document> Documents { get; set; }

        public SecondOpinionDbContext() : base("SecondOpinion") {}

        public void Add<T>(T entity) where T : class
        {
            Set<T>().Add(entity);
        }

        public T Create<T>() where T : class
        {
            return Set<T>().Create();
        }
    }

    /// <summary>
    /// Creates a context and makes it the thread's current one until disposed; a nested scope
    /// restores the outer one.
    /// </summary>
    public class UnitOfWorkScope<TDbContext> : IDisposable where TDbContext : DbContext, new()
    {
        private readonly DbContext outer = Dal.Current;

        public TDbContext DbContext { get; private set; }

        public UnitOfWorkScope()
        {
            Dal.Current = DbContext = new TDbContext();
        }

        public int SaveChanges()
        {
            return DbContext.SaveChanges();
        }

        public void Dispose()
        {
            Dal.Current = outer;
            DbContext.Dispose();
        }
    }

    public class UnitOfWorkScope : UnitOfWorkScope<SecondOpinionDbContext> {}

    public class Bus
    {
        public Dal Dal = new Dal();
    }

    /// <summary>
    /// Reads through the current scope's context when one is open, so what it returns can be
    /// attached to that scope's new rows; else through a context of its own.
    /// </summary>
    public class Dal
    {
        [ThreadStatic] internal static DbContext Current;

        private static T Read<T>(Func<DbContext, T> read)
        {
            if (Current != null)
                return read(Current);
            using (var db = new SecondOpinionDbContext())
                return read(db);
        }

        public Patient GetPatientByPatientID(int id) { return Read(db => db.Set<Patient>().Find(id)); }
        public Referral GetReferralByReferralID(int id) { return Read(db => db.Set<Referral>().Find(id)); }
        public User GetUserByUserID(int id) { return Read(db => db.Set<User>().Find(id)); }
        public Site GetSiteBySiteID(int id) { return Read(db => db.Set<Site>().Find(id)); }

        public DocumentType GetDocumentTypeByDocumentTypeGUID(string guid, string parentIDType)
        {
            return Read(db => db.Set<DocumentType>().FirstOrDefault(d => d.GUID == guid && (parentIDType == null || d.ParentIDType == parentIDType)));
        }
    }
}
