/*
 * Entity Framework context for the app's tables; each Cpr class creates its own instance and
 * writes through these DbSets and SaveChanges.
 */
namespace EADProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class PRDBEntities1 : DbContext
    {
        /// <summary>
        /// Reads the connection string named PRDBEntities1 from the application config.
        /// </summary>
        public PRDBEntities1()
            : base("name=PRDBEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First model building, so the model must come from the
            // mapping named in the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Comment> Comments { get; set; }
        public DbSet<Fare> Fares { get; set; }
        public DbSet<Reservation> Reservations { get; set; }
        public DbSet<Timing> Timings { get; set; }
        public DbSet<User> Users { get; set; }
    }
}
