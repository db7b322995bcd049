/*
 * An EF6 database-first context over customers, admins, orders, dish products and order details.
 */
namespace EADProject.Models
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;

    public partial class Database1Entities : DbContext
    {
        public Database1Entities()
            : base("name=Database1Entities")
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here makes EF fail rather than infer a model from these classes, so the
            // named connection string must carry the model metadata.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Customer> Customers { get; set; }
        public DbSet<admin> Admins { get; set; }
        public DbSet<Order> Orders { get; set; }
        public DbSet<DishProduct> DishProducts { get; set; }
        public DbSet<OrderDetail> OrderDetails { get; set; }
    }
}
