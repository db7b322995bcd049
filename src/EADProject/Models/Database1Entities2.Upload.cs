/*
 * Entity Framework context over the connection string named Database1Entities2, exposing the
 * admin, product and user tables that the repository queries.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;

namespace EADProject.Models
{
    public class Database1Entities2 : DbContext
    {
        public Database1Entities2()
            : base("name=Database1Entities2")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Stops code-first model building, so the model must come from an existing mapping.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<admin> admins { get; set; }
        public DbSet<product> products { get; set; }
        public DbSet<user> users { get; set; }
    }
}
