/*
 * Contract for checking that a username exists and storing a new Comment.
 */
using System.Web;

namespace EADProject.Models.Comments
{
    public interface IprComment
    {
        bool validateUser(string name);
        void addComment(Comment c);
    }
}
