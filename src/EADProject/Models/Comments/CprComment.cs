/*
 * Backs the comment workflow with a per-instance PRDBEntities1 context: a check that a username
 * exists in Users, and an insert of a Comment that is saved at once.
 */
using EADProject.Models;
using System.Linq;
using System.Web;

namespace EADProject.Models.Comments
{
    public class CprComment : IprComment
    {
        private PRDBEntities1 entity = new PRDBEntities1();
        bool IprComment.validateUser(string name)
        {
            // True only when a fetched row's Username also equals name in the in-memory
            // comparison; an empty result gives false.
            var list = entity.Users.Where(y => y.Username == name).ToList();
            foreach (User l in list)
            {
                if (l.Username == name)
                {
                    return true;
                }
            }
            return false;
        }

        void IprComment.addComment(Comment c)
        {
            entity.Comments.Add(c);
            entity.SaveChanges();
        }
    }
}
