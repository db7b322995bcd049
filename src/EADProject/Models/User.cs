/*
 * A train-site user with email and CNIC; CprAdmin deletes users by matching Username.
 */
namespace EADProject.Models
{
    public partial class User
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Email { get; set; }
        public string CNIC { get; set; }
    }
}
