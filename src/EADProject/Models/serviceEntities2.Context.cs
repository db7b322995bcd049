/*
 * Entity Framework context opened from the serviceEntities2 connection string, with one set per
 * table. Its model comes from the configured mapping metadata, and OnModelCreating throws to stop
 * code-first model building.
 */
namespace EadProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class serviceEntities2 : DbContext
    {
        public serviceEntities2()
            : base("name=serviceEntities2")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public DbSet<Clohte> Clohtes { get; set; }
        public DbSet<Sho> Shoes { get; set; }
        public DbSet<Accessory> Accessories { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<OrderDetail> OrderDetails { get; set; }
    }
}
