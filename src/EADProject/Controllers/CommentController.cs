/*
 * Renders the comment page and, when the bound comment has a name, marks whether that name is a
 * registered user and saves it through IprComment.
 */
using EADProject.Models;
using EADProject.Models.Comments;
using System.Web;
using System.Web.Mvc;

namespace EADProject.Controllers
{
    public class CommentController : Controller
    {
        private IprComment ipr;

        public CommentController(IprComment obj)
        {
            ipr = obj;
        }
        public ActionResult CommentView(Comment c)
        {
            // A null or empty name only renders the page, which is also what happens on a plain
            // first visit.
            if(c.Name != null && c.Name != "")
            {
                if (ipr.validateUser(c.Name))
                {
                    c.RegisteredUser = "Yes";
                }
                else
                {
                    c.RegisteredUser = "No";
                }
                ipr.addComment(c);
            }
            return View();
        }
    }
}
