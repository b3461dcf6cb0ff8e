/*
 * Partial model classes holding the login fields of student and teacher accounts, plus the integer
 * id of a contact-us entry.
 */
namespace EAD_Project.Models
{
    public partial class student
    {
        public string username { get; set; }
        public string password { get; set; }
        public string semester { get; set; }
    }

    public partial class teacher
    {
        public string username { get; set; }
        public string password { get; set; }
        public string email { get; set; }
    }

    public partial class ContactUs
    {
        public int id { get; set; }
    }
}
