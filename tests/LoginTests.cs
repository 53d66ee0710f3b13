using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class LoginTests
    {
        static login LogIn(string user, string password, out System.Collections.Generic.List<string> said)
        {
            login form = new login();
            form.Show();
            Ui.Find<TextBox>(form, "userId").Text = user;
            Ui.Find<TextBox>(form, "password").Text = password;
            said = Ui.Answer(() => Ui.Find<Button>(form, "btnLogin").PerformClick());
            return form;
        }

        [Fact]
        public void StartOpensTheLoginWindow()
        {
            Ui.Run(db =>
            {
                login form = new login();
                form.Show();
                Assert.Equal("Report King Standard - Login", form.Text);
                Assert.True(form.Visible);
            });
        }

        [Fact]
        public void FirstLogInMakesTheDefaultUserAndItOpensTheMainMenu()
        {
            Ui.Run(db =>
            {
                System.Collections.Generic.List<string> said;
                LogIn("demo", "wrong", out said);
                Assert.Equal(new[] { "A user with userid id 'demo' and password 'admin' has been created", "Invalid password or username" }, said);
                Assert.Equal("Demo Demonstration", Ui.Sql(db, "select fulname from users where userid = 'demo' and pkword = 'admin' and tcode = '1-AL'").Rows[0][0]);
                Assert.Equal(1, Ui.Sql(db, "select * from teachers where tcode = '1-AL'").Rows.Count);
                Assert.Null(Ui.Open<mainmenu>());

                login form = LogIn("demo", "admin", out said);
                Assert.Empty(said);
                Assert.False(form.Visible);
                Assert.True(Ui.Open<mainmenu>().Visible);
            });
        }

        [Fact]
        public void AnEmptyUserIdDoesNothing()
        {
            Ui.Run(db =>
            {
                System.Collections.Generic.List<string> said;
                login form = LogIn(" ", "admin", out said);
                Assert.Empty(said);
                Assert.True(form.Visible);
                Assert.Equal(0, Ui.Sql(db, "select * from users").Rows.Count);
            });
        }
    }
}
