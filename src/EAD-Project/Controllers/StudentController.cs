/*
 * Serves the student-side pages; each action just returns its view with no model, and Home's Login
 * sends a successful student login to Subjects.
 */
using System.Web;
using System.Web.Mvc;

namespace EAD_Project.Controllers
{
    public class StudentController : Controller
    {
        // GET: Student
        public ActionResult DegreeSelection()
        {
            return View();
        }
        public ActionResult SemesterSelection()
        {
            return View();
        }
        public ActionResult Subjects()
        {
            return View();
        }
        public ActionResult GroupHome()
        {
            return View();
        }
        public ActionResult ContactUs()
        {
            return View();
        }

    }
}
