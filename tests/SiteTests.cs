/*
 * Tests the running site end to end over HTTP. Each test signs up accounts under a fresh random
 * name, posts forms, and checks redirect targets or page text. The shared client c keeps the login
 * cookie, while new Session() clients act as other, logged-out visitors.
 */
using System.Net;
using System.Text;
using Xunit;

// Drives the running site (./run test) at http://127.0.0.1:8080/; names are new on every run.
public class SiteTests
{
    readonly HttpClient c = Session();
    /// <summary>
    /// First ten of the GUID's 32 hex digits, so accounts from earlier runs don't clash.
    /// </summary>
    readonly string name = Guid.NewGuid().ToString("N")[..10];

    /// <summary>
    /// Redirects are not followed, so Post can read a 302's target.
    /// </summary>
    static HttpClient Session() => new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
        { BaseAddress = new Uri("http://127.0.0.1:8080/") };

    // Answers where the post redirects to, or else the page it shows.
    static string Post(HttpClient c, string path, string form)
    {
        var r = c.PostAsync(path, new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
        // A 302 Found yields the Location header; any other status yields the body.
        return r.StatusCode == HttpStatusCode.Found ? r.Headers.Location.ToString() : r.Content.ReadAsStringAsync().Result;
    }

    /// <summary>
    /// Values go in unescaped, which the hex names and fixed passwords allow.
    /// </summary>
    static string Login(HttpClient c, string username, string password) => Post(c, "Home/Login", $"username={username}&password={password}");

    /// <summary>
    /// GetStringAsync throws on a non-2xx status, so a redirect here fails the test.
    /// </summary>
    string Get(string path) => c.GetStringAsync(path).Result;

    void SignUpAndLogIn()
    {
        Assert.EndsWith("/Home/Login", Post(c, "Home/addTeacherinDB", $"username={name}&password=pw&email={name}@x.org"));
        Assert.EndsWith("/Admin/AdminHome", Login(c, name, "pw"));
    }

    [Fact]
    public void TeacherSignsUpLogsInAndSeesAccountAndStudents()
    {
        SignUpAndLogIn();
        Assert.EndsWith("/Admin/AdminHome", Post(c, "Home/addStudentinDB", $"username=s{name}&password=sp&semester=5"));
        Assert.Contains($"{name}@x.org", Get("Admin/AdminHome"));
        Assert.Contains($"s{name}, semester 5", Get("Admin/AdminHome"));
        // Without a username, expects the update to apply to the logged-in teacher; the logged-out
        // post below must not replace it.
        Post(c, "Admin/updateStudent", $"email=new{name}@x.org");
        Post(Session(), "Admin/updateStudent", $"username={name}&email=other@x.org");
        Assert.Contains($"new{name}@x.org", Get("Admin/AdminHome"));
    }

    [Fact]
    public void StudentLogsInToSubjectsWithSemester()
    {
        Post(c, "Home/addStudentinDB", $"username={name}&password=sp&semester=7");
        Assert.EndsWith("/Student/Subjects", Login(c, name, "sp"));
        Assert.Contains("Semester 7", Get("Student/Subjects"));
    }

    [Fact]
    public void ChangePasswordNeedsTheCurrentOneAndTwoEqualNewOnes()
    {
        SignUpAndLogIn();
        // Wrong current password, then mismatched new ones: both must leave pw in place, which is
        // checked from a fresh session.
        Post(c, "Admin/changePassword", "currp=wrong&changep1=n1&changep2=n1");
        Post(c, "Admin/changePassword", "currp=pw&changep1=n1&changep2=n2");
        Assert.Contains("Password not changed", Get("Admin/AdminHome"));
        Assert.EndsWith("/Admin/AdminHome", Login(Session(), name, "pw"));
        Post(c, "Admin/changePassword", "currp=pw&changep1=n1&changep2=n1");
        Assert.EndsWith("/Admin/AdminHome", Login(Session(), name, "n1"));
        // Once changed, the old password is rejected.
        Assert.Contains("Wrong username or password", Login(Session(), name, "pw"));
    }

    [Fact]
    public void WrongLoginShowsMessage()
    {
        SignUpAndLogIn();
        Assert.Contains("Wrong username or password", Login(c, name, "bad"));
        // An unknown user gets the same message as a wrong password.
        Assert.Contains("Wrong username or password", Login(c, "no" + name, "pw"));
    }

    [Fact]
    public void JsonChecksAnswerForNamesAndSemesters()
    {
        SignUpAndLogIn();
        Post(c, "Home/addStudentinDB", $"username=s{name}&password=sp&semester=1");
        // Taken teacher and student names answer true, an unused one false.
        Assert.Equal("truetruefalse", Get("Home/isSameUserName?un=" + name) + Get("Home/isSameUserName?un=s" + name) + Get("Home/isSameUserName?un=free" + name));
        // Semesters 1 and 8 answer true; 0, 9 and a non-number answer false.
        Assert.Equal("falsetruetruefalsefalse", string.Concat(new[] { "0", "1", "8", "9", "x" }.Select(sem => Get("Home/isValidSemester?sem=" + sem))));
    }

    [Fact]
    public void EveryPageOpensWithItsHeading()
    {
        SignUpAndLogIn();
        // The empty path goes through the default route to Home/Start, and the signed-in client
        // lets admin pages open.
        foreach (var (path, heading) in new[] { ("", "oneGroup"), ("Home/Login", "Login"), ("Home/SignUp", "Student sign-up"),
            ("Home/SignUpTeacher", "Teacher sign-up"), ("Admin/AdminHome", "Admin home"), ("Admin/Feedback", "Feedback"),
            ("Admin/plugins", "Plugins"), ("Student/DegreeSelection", "Degree selection"), ("Student/SemesterSelection", "Semester selection"),
            ("Student/GroupHome", "Group home"), ("Student/ContactUs", "Contact us") })
            Assert.Contains($"<h1>{heading}</h1>", Get(path));
    }
}
