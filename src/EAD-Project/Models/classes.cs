/*
 * Entity Framework data access for students, teachers and contact messages. oneGroupContainer
 * exposes the tables, and oneGroupDB wraps one container per instance with the queries and updates
 * that the controllers call. Its updates load the tracked entity, change it, and call SaveChanges
 * on the same context.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Web;

namespace EAD_Project.Models
{
    public class oneGroupContainer : DbContext
    {
        public oneGroupContainer()
            : base("name=oneGroupContainer")
        {
        }
        /// <summary>
        /// Because Code First model building is refused, the context works only with the model
        /// described by the oneGroupContainer connection string.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<student> students { get; set; }
        public DbSet<teacher> teachers { get; set; }

        public DbSet<ContactUs> ContactUs { get; set; }

    }

    public class oneGroupDB
    {
        /// <summary>
        /// Each oneGroupDB holds its own context, so the entities it loads stay tracked until its
        /// SaveChanges; the controllers create a new instance for each action.
        /// </summary>
        private oneGroupContainer db = new oneGroupContainer();
        public List<student> allStudentList()
        {
            return db.students.Select(x => x).ToList();
        }
        public void addStudent(student s)
        {
            db.students.Add(s);
            db.SaveChanges();
        }
        public void addTeacher(teacher t)
        {
            db.teachers.Add(t);
            db.SaveChanges();
        }

        public String isStudentOrTeacher(String username)
        {
            List<student> students = db.students.Where(x => x.username.Equals(username)).ToList();
            List<teacher> teachers = db.teachers.Where(x => x.username.Equals(username)).ToList();
            // Students are checked before teachers, so a username present in both tables reports
            // "student", and one in neither reports "none".
            if (students.Count != 0)
            {
                return "student";
            }
            else if (teachers.Count != 0)
            {
                return "teacher";
            }
            else
            {
                return "none";
            }
        }

        public Boolean isValidStudent(student s)
        {
            List<student> lst = db.students.Where(x => x.username.Equals(s.username) && x.password.Equals(s.password)).ToList();
            if (lst.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        public Boolean isValidTeacher(teacher t)
        {
            List<teacher> lst = db.teachers.Where(x => x.username.Equals(t.username) && x.password.Equals(t.password)).ToList();
            if (lst.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Runs the same username-and-password match as isValidTeacher; changePassword uses it to
        /// confirm the current password.
        /// </summary>
        public Boolean isTeacherPasswordCorrect(teacher t)
        {
            List<teacher> lst = db.teachers.Where(x => x.username.Equals(t.username) && x.password.Equals(t.password)).ToList();
            if (lst.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public void updateTeacherPassword(teacher t, String newPass)
        {
            // First throws InvalidOperationException when no teacher has this username. The entity
            // it finds is tracked, so setting its password and calling SaveChanges writes the
            // change.
            teacher tt = db.teachers.First(x => x.username.Equals(t.username));
            tt.username = t.username;
            tt.password = newPass;
            db.SaveChanges();


        }
        public Boolean isSameUserName(String name)
        {
            List<student> students = db.students.Where(x => x.username.Equals(name)).ToList();
            List<teacher> teachers = db.teachers.Where(x => x.username.Equals(name)).ToList();
            if (students.Count == 0 && teachers.Count == 0)
            {
                return false;
            }
            return true;

        }

        public int getSemester(String name)
        {
            List<student> lst = db.students.Where(x => x.username.Equals(name)).ToList();
            // Converts the first matching student's semester to an int; with no matching student,
            // lst[0] throws ArgumentOutOfRangeException.
            int sem = Convert.ToInt32(lst[0].semester);
            return sem;
        }
        public void updateTeacher(teacher t)
        {
            teacher tt = db.teachers.First(x => x.username.Equals(t.username));
            // Username is reassigned the value it was matched on, so email is the only field this
            // update changes.
            tt.username = t.username;
            tt.email = t.email;
            db.SaveChanges();


        }

        public teacher getTeacherInfo(String name)
        {
            List<teacher> lst = db.teachers.Where(x => x.username.Equals(name)).ToList();
            // Builds a fresh teacher that carries only username and email, so other fields such as
            // the password stay unset; an unknown name yields empty strings for both.
            teacher tt = new teacher();
            if (lst.Count == 0)
            {

                tt.username = "";
                tt.email = "";

                return tt;
            }

            tt.username = lst[0].username;
            tt.email = lst[0].email;

            return tt;
        }

    }


}
