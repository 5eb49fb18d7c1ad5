/*
 * Exposes the database tables to the controllers as DbSet properties, and each controller creates
 * its own context.
 */
namespace fViews.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DatabaseEntities1 : DbContext
    {
        /// <summary>
        /// The name= form requires a connection string with that name in configuration; without
        /// one, construction fails instead of falling back to a database created by convention.
        /// </summary>
        public DatabaseEntities1()
            : base("name=DatabaseEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here marks the model as database-first: the context needs an entity
            // connection string that supplies the mapping, and reaching this method means Code
            // First was attempted.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Client> Clients { get; set; }
        public DbSet<Detail> Details { get; set; }
        public DbSet<Lancer> Lancers { get; set; }
        public DbSet<Job> Jobs { get; set; }
        public DbSet<Response> Responses { get; set; }
    }
}
