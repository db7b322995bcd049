/*
 * Entity Framework context that exposes the actor, movie and user tables as sets.
 */
namespace EADProject.Views.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class Database1Entities : DbContext
    {
        /// <summary>
        /// Takes its connection settings from the config entry named Database1Entities.
        /// </summary>
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here prevents a code-first model from being built, so the mapping has to
            // come from the model named in the connection string.
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Actors> Actors1 { get; set; }
        public DbSet<Movies> Movies1 { get; set; }
        public DbSet<Users> Users1 { get; set; }
    }
}
