/*
 * Drives the login form directly. The tests cover the window title and Cancel, the first login
 * that creates a default user, a blank user id, and the first run with no saved database path. In
 * that last case a timer works the form's file dialog, and the chosen path is expected to land in
 * the registry. LogIn types both boxes, presses btnLogin, and returns through said the list
 * Ui.Answer gives for that click, which the tests compare with message texts.
 */
using System.Reflection;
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
        public void StartOpensTheLoginWindowAndQuitEndsIt()
        {
            Ui.Run(db =>
            {
                login form = new login();
                form.Show();
                Assert.Equal("Report King Standard - Login", form.Text);
                Assert.True(form.Visible);
                Ui.Find<Button>(form, "btnCancel").PerformClick();
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void FirstLogInMakesTheDefaultUserAndItOpensTheMainMenu()
        {
            Ui.Run(db =>
            {
                System.Collections.Generic.List<string> said;
                // With no users yet, this first attempt is expected to create demo with password
                // admin under tcode 1-AL, along with a teachers row, and still reject the password
                // that was typed. So no main menu may be open afterwards.
                LogIn("demo", "wrong", out said);
                Assert.Equal(new[] { "A user with userid id 'demo' and password 'admin' has been created", "Invalid password or username" }, said);
                Assert.Equal("Demo Demonstration", Ui.Sql(db, "select fulname from users where userid = 'demo' and pkword = 'admin' and tcode = '1-AL'").Rows[0][0]);
                Assert.Equal(1, Ui.Sql(db, "select * from teachers where tcode = '1-AL'").Rows.Count);
                Assert.Null(Ui.Open<mainmenu>());

                // The password created above now succeeds with no message. The login window is
                // expected to be hidden, not left visible, while the main menu shows.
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
                // A user id of one space is expected to count as empty. The form stays up without
                // a message, and the users table stays empty, so not even the default user is
                // made.
                login form = LogIn(" ", "admin", out said);
                Assert.Empty(said);
                Assert.True(form.Visible);
                Assert.Equal(0, Ui.Sql(db, "select * from users").Rows.Count);
            });
        }
    
        [Fact]
        public void FirstRunAsksForTheDatabaseSavesItsPathAndEnds()
        {
            Ui.Run(db =>
            {
                // An empty datpath under HKEY_CURRENT_USER\Software\schdem is what makes the next
                // login ask for the database file.
                Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\schdem\", "datpath", "");
                login form = new login();
                form.Show();
                Ui.Find<TextBox>(form, "userId").Text = "demo";
                BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
                // showfile is the form's private dialog. It is fetched by reflection so that its
                // starting folder can be set to the test database's folder before it opens.
                FileDialog dialog = (FileDialog)typeof(login).GetField("showfile", hidden).GetValue(form);
                dialog.InitialDirectory = System.IO.Path.GetDirectoryName(db);  // as a user browses there, whatever folder Mono remembers
                Timer browse = new Timer { Interval = 100 };
                // The dialog blocks inside the btnLogin click, so this 100 ms timer ticks on the
                // same message loop. It waits until the dialog's private window is visible, and
                // stops itself before typing the path and pressing open, so a later tick cannot
                // act twice.
                browse.Tick += (s, e) =>
                {
                    if (!((Form)typeof(FileDialog).GetField("form", hidden).GetValue(dialog)).Visible) return;
                    browse.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", hidden).GetValue(dialog)).Text = db;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", hidden).GetValue(dialog)).PerformClick();
                };
                browse.Start();
                // After a file is chosen, login is expected to ask for a restart, store datpath as
                // the chosen path and a secure value ending in trackschool.mdw, close the form,
                // and create no user.
                Assert.Equal(new[] { "You will now need to restart your Application" }, Ui.Answer(() => Ui.Find<Button>(form, "btnLogin").PerformClick()));
                Assert.Equal(db, Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\schdem\", "datpath", ""));
                Assert.EndsWith("trackschool.mdw", (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\schdem\", "secure", ""));
                Assert.False(form.Visible);
                Assert.Empty(Ui.Sql(db, "select * from users").Rows);
            });
        }
    }
}
