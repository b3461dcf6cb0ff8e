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
            List<student> lst1 = db.students.Where(x => x.username.Equals(username)).ToList();
            List<teacher> lst2 = db.teachers.Where(x => x.username.Equals(username)).ToList();
            if (lst1.Count != 0)
            {
                return "student";
            }
            else if (lst2.Count != 0)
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
            teacher tt = db.teachers.First(x => x.username.Equals(t.username));
            tt.username = t.username;
            tt.password = newPass;
            db.SaveChanges();


        }
        public Boolean isSameUserName(String name)
        {
            List<student> lst1 = db.students.Where(x => x.username.Equals(name)).ToList();
            List<teacher> lst2 = db.teachers.Where(x => x.username.Equals(name)).ToList();
            if (lst1.Count == 0 && lst2.Count == 0)
            {
                return false;
            }
            return true;

        }

        public int getSemester(String name)
        {
            List<student> lst1 = db.students.Where(x => x.username.Equals(name)).ToList();
            int sem = Convert.ToInt32(lst1[0].semester);
            return sem;
        }
        public void updateTeacher(teacher t)
        {
            teacher tt = db.teachers.First(x => x.username.Equals(t.username));
            tt.username = t.username;
            tt.email = t.email;
            db.SaveChanges();


        }

        public teacher getTeacherInfo(String name)
        {
            List<teacher> lst1 = db.teachers.Where(x => x.username.Equals(name)).ToList();
            teacher tt = new teacher();
            if (lst1.Count == 0)
            {

                tt.username = "";
                tt.email = "";

                return tt;
            }

            tt.username = lst1[0].username;
            tt.email = lst1[0].email;

            return tt;
        }

    }


}
