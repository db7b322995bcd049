/*
 * A comment row, where Comment1 holds the text; CprAdmin deletes comments by Name.
 */
namespace EADProject.Models
{
    public partial class Comment
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Comment1 { get; set; }
        public string RegisteredUser { get; set; }
    }
}
