/*
 * Starts from a logged-in main menu and presses every navigation button once. Each press is
 * expected to show the target window and dispose the window it came from. Teachers and frmcomet
 * are closed directly, and a main menu must then be open again.
 */
using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class MenuTests
    {
        [Fact]
        public void TheMenusOpenEachScreenAndEachScreenGoesBack()
        {
            Ui.Run(db =>
            {
                mainmenu menu = Ui.LogIn();
                teachers tc = Ui.Click<teachers>(menu, "btnTeachers");
                Assert.True(tc.Visible);
                Assert.True(menu.IsDisposed);
                // Closing the teachers window is expected to bring a main menu back.
                tc.Close();
                menu = Ui.Open<mainmenu>();
                Assert.True(menu.Visible);

                termentry te = Ui.Click<termentry>(menu, "btnTerms");
                Assert.True(te.Visible);
                menu = Ui.Click<mainmenu>(te, "btnMain");
                Assert.True(te.IsDisposed);

                gradefrm grades = Ui.Click<gradefrm>(menu, "btnGrades");
                ptGrades pg = Ui.Click<ptGrades>(grades, "btnSetGrades");
                Assert.True(pg.Visible);
                // btnClose on ptGrades is expected to return to gradefrm, not to the main menu.
                grades = Ui.Click<gradefrm>(pg, "btnClose");
                Assert.True(pg.IsDisposed);

                frmcomet fc = Ui.Click<frmcomet>(grades, "btnRemarks");
                Assert.True(fc.Visible);
                fc.Close();
                menu = Ui.Open<mainmenu>();
                grades = Ui.Click<gradefrm>(menu, "btnGrades");
                menu = Ui.Click<mainmenu>(grades, "btnMain");
                Assert.True(grades.IsDisposed);
                Assert.True(menu.Visible);
            });
        }
    }
}
