/*
 * Handles sign-up, login and the AJAX checks used by the sign-up forms. The sign-up actions bind
 * the posted form to a student or teacher and save it through oneGroupDB. Login asks oneGroupDB
 * which table owns the username and checks the password against that table only. On success it
 * stores the username in Session, where the Admin and Student controllers read it.
 */
using System;
using System.Web;
using System.Web.Mvc;
using EAD_Project.Models;


namespace EAD_Project.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult SignUpTeacher(teacher t)
        {
            return View();
            
        }
        public ActionResult addStudentinDB(student s)
        {
            oneGroupDB obj = new oneGroupDB();
            obj.addStudent(s);
            return RedirectToAction("AdminHome", "Admin");
        }
        public ActionResult addTeacherinDB(teacher t)
        {
            oneGroupDB obj = new oneGroupDB();
            obj.addTeacher(t);
            return RedirectToAction("Login", "Home");
        }
        public ActionResult Start()
        {
            return View();
        }

        /// <summary>
        /// Returns JSON true when the name already exists as a student or a teacher; AllowGet lets
        /// a GET request read the result.
        /// </summary>
        public JsonResult isSameUserName(string un)
        {
            oneGroupDB obj = new oneGroupDB();
            return Json(obj.isSameUserName(un), JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Accepts only the exact strings "1" through "8"; for example, "9", "01" or " 3" all
        /// return false.
        /// </summary>
        public JsonResult isValidSemester(string sem)
        {
            Boolean flag = false;
            if (sem.Equals("1") ||
            sem.Equals("2") ||
            sem.Equals("3") ||
            sem.Equals("4") ||
            sem.Equals("5") ||
            sem.Equals("6") ||
            sem.Equals("7") ||
            sem.Equals("8"))
            {
                flag = true;
            }

            return Json(flag, JsonRequestBehavior.AllowGet);
        }
        // GET: Home
        public ActionResult Login()
        {
            string un = Request["username"];
            string ps = Request["password"];
            // A request with no password, such as the first visit to the page, shows the login
            // form with validUser left null, so no error message is shown.
            if (ps == null || ps == null)
            {

                ViewBag.validUser = null;
                return View();
            }
            oneGroupDB obj = new oneGroupDB();
            //checking is student or teacher
            String result = obj.isStudentOrTeacher(un);

            // The password is checked only in the table that isStudentOrTeacher named. A name
            // found in neither table falls through to the final validUser false.
            if (result.Equals("student"))
            {
                //checking is valid student
                student s = new student();
                s.username = un;
                s.password = ps;
                if (obj.isValidStudent(s))
                {
                    Session["username"] = s.username;
                    ViewBag.validUser = true;
                    return RedirectToAction("Subjects", "Student");
                }
                else
                {
                    ViewBag.validUser = false;
                    return View();
                }

            }

            else
            if (result.Equals("teacher"))
            {
                //checking is valid teacher
                teacher t = new teacher();
                t.username = un;
                t.password = ps;
                if (obj.isValidTeacher(t))
                {
                    Session["username"] = t.username;
                    ViewBag.validUser = true;
                    return RedirectToAction("AdminHome", "Admin");
                }
                else
                {
                    ViewBag.validUser = false;
                    return View();
                }

            }
            ViewBag.validUser = false;
            return View();
        }
        // GET: SignUp
        public ActionResult SignUp()
        {
            return View();
        }
    }
}
