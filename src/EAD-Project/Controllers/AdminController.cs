/*
 * Serves the admin pages for a logged-in teacher and, through oneGroupDB, updates that teacher's
 * email or password. Both update actions find the teacher by Session["username"], which Home's
 * Login stores, and then redirect back to AdminHome.
 */
using EAD_Project.Models;
using System;
using System.Web;
using System.Web.Mvc;

namespace EAD_Project.Controllers
{
    public class AdminController : Controller
    {
        // GET: Admin
        public ActionResult AdminHome()
        {
            return View();
        }

        public ActionResult Feedback()
        {
            return View();
        }
        public ActionResult plugins()
        {
            return View();
        }

        public ActionResult updateStudent(teacher t)
        {
            // The username comes from the session, not the form, so only the logged-in teacher's
            // record is updated.
            t.username = (String)Session["username"];
            oneGroupDB obj = new oneGroupDB();
            obj.updateTeacher(t);
            return RedirectToAction("AdminHome");
        }
        public ActionResult changePassword(teacher t)
        {
            string CurrentPassword = Request["currp"];
            string NewPassword = Request["changep1"];
            string NewPasswordCheck = Request["changep2"];

            // The bound parameter is replaced by a new teacher built from the session username and
            // the currp field, which is what the password check matches against.
            t = new teacher();
            t.username = (String)Session["username"];
            t.password = CurrentPassword;
            oneGroupDB obj = new oneGroupDB();
            bool isPasswordCorrect = obj.isTeacherPasswordCorrect(t);
            // For example, if currp matches and changep1 equals changep2, passCheck is set to
            // true; a failure in either check falls through to passCheck false.
            if (NewPassword.Equals(NewPasswordCheck))
            {
                
                if (isPasswordCorrect)
                {
                    obj.updateTeacherPassword(t, NewPassword);
                    Session["passCheck"] = true;
                    return RedirectToAction("AdminHome");
                }
                
            }
              Session["passCheck"] = false;
            
            return RedirectToAction("AdminHome");
        }
    }
}
