/*
 * Entity Framework 6 context for the stroke protocol plugin, exposing one DbSet per record type
 * plus Document, Consultation and Specialty sets. The interface members return the same sets as
 * IQueryable views, while Add, Remove and Create give generic write access by entity type.
 * RemoveByID deletes a row when only its key is known, by attaching a stub entity marked Deleted.
 * Like every change made here, that delete reaches the database only on SaveChanges. Table names
 * are not pluralized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SecondOpinion;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;

namespace StrokeProtocolV2
{
    public class fpStrokeProtocolV2DbContext : DbContext, IfpStrokeProtocolV2DbContext //inherit from DbContext
    {
        public DbSet<StrokeProtocolV2> StrokeProtocolV2s                            {get; set;}
        public DbSet<Examination> Examinations                                      {get; set;}
        public DbSet<MedicalHisotry> MedicalHisotries                               {get; set;}
        public DbSet<LabsAndInvestigation> LabsAndInvestigations                    {get; set;}
        public DbSet<Contraindication> Contraindications                            {get; set;}
        public DbSet<NIHSScale> NIHSScales                                          {get; set;}
        public DbSet<Registration> Registrations                                    {get; set;}

        public DbSet<Thrombolysis> Thrombolyses { get; set; }
        public DbSet<Document> Documents { get; set; }
        public DbSet<Consultation> Consultations { get; set; }
        public DbSet<Specialty> Specialties { get; set; }
        /// <summary>
        /// Explicit interface implementations that return the DbSets above typed as IQueryable, so
        /// callers using the interface query the same data.
        /// </summary>
        IQueryable<StrokeProtocolV2> IfpStrokeProtocolV2DbContext.StrokeProtocolV2s { get { return StrokeProtocolV2s; } }
        IQueryable<Examination> IfpStrokeProtocolV2DbContext.Examinations { get { return Examinations; } }
        IQueryable<MedicalHisotry> IfpStrokeProtocolV2DbContext.MedicalHisotries { get { return MedicalHisotries; } }
        IQueryable<LabsAndInvestigation> IfpStrokeProtocolV2DbContext.LabsAndInvestigations { get { return LabsAndInvestigations; } }
        IQueryable<Contraindication> IfpStrokeProtocolV2DbContext.Contraindications { get { return Contraindications; } }
        IQueryable<NIHSScale> IfpStrokeProtocolV2DbContext.NIHSScales { get { return NIHSScales; } }
        IQueryable<Registration> IfpStrokeProtocolV2DbContext.Registrations { get { return Registrations; } }
        IQueryable<Thrombolysis> IfpStrokeProtocolV2DbContext.Thrombolyses { get { return Thrombolyses; } }

        /// <summary>
        /// Without an argument, the context uses the name or connection string
        /// "DbContextStrokeProtocolV2Plugin"; the second constructor accepts either form.
        /// </summary>
        public fpStrokeProtocolV2DbContext() : base("DbContextStrokeProtocolV2Plugin") {}
        public fpStrokeProtocolV2DbContext(String nameOrConnectionString) : base(nameOrConnectionString) {}

        //Optional: Add any overrides to your other tables that need different mappings. (seperate tables mapping to the same class)
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // With pluralizing removed, a class without a Table attribute maps to a table named
            // like the class, for example Contraindication rather than Contraindications.
            modelBuilder.Conventions.Remove<System.Data.Entity.ModelConfiguration.Conventions.PluralizingTableNameConvention>();

        }  
        
        public void Add<T>(T entity) where T : class
        {
            base.Set<T>().Add(entity);
        }

        public void Remove<T>(T entity) where T : class
        {
            // A null entity is ignored rather than passed to the set.
            if (entity != null)
                base.Set<T>().Remove(entity);
        }

        public T Create<T>() where T : class
        {
            // Returns a new instance, possibly a proxy, that the context does not yet track; it
            // must be passed to Add before SaveChanges will insert it.
            return base.Set<T>().Create();
        }

        // useful for when child object is detached and needs to be added to the context and deleted
        // use cases: NotificationEmail or RecpientUser
        public void RemoveByID<T>(object id) where T : class, new()
        {
            // Create the Item and set its id
            var Item = new T();
            // The entity set is found by matching the CLR type name, and the key name comes from
            // the first key value, so only a single-column key gets set. First throws if no set
            // matches.
            var itemType = Item.GetType();
            var oc = ((IObjectContextAdapter)this).ObjectContext;
            var container = oc.MetadataWorkspace.GetEntityContainer(oc.DefaultContainerName, DataSpace.CSpace);
            var idField = oc
                            .CreateEntityKey(container.BaseEntitySets.First(b => b.ElementType.Name == itemType.Name).Name, Item)
                            .EntityKeyValues[0];
            // The id is written by reflection, so its runtime type must fit the key property or
            // SetValue throws.
            itemType.GetProperty(idField.Key).SetValue(Item, id, null);

            // Attach Item to the ObjectSet and mark it for deletion
            oc.CreateObjectSet<T>().Attach(Item);
            // Attaching a stub and marking it Deleted removes the row on the next SaveChanges
            // without loading it first.
            oc.ObjectStateManager.ChangeObjectState(Item, EntityState.Deleted);
        }
    }
}
