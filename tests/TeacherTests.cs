/*
 * Drives the teachers form through the real log in and main menu, each test on a fresh database
 * from Ui.Run, and checks both the grid and the teachers table. The form opens with one teacher,
 * 1-AL with surname Demonstration, already stored, so the counts and new codes below start from
 * that row. Ui.Answer answers and collects message boxes; a click not wrapped in it is expected to
 * show none.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class TeacherTests
    {
        /// <summary>
        /// Must run inside Ui.Run, since it logs in and then takes the form that the main menu's
        /// button opened.
        /// </summary>
        static teachers OpenTeachers()
        {
            return Ui.Click<teachers>(Ui.LogIn(), "btnTeachers");
        }

        /// <summary>
        /// Qualifications and initials are always filled, so only the four given fields can trip
        /// the form's checks; a null gender leaves the combo box with no selection.
        /// </summary>
        static void Fill(teachers tc, string title, string surname, string othernames, string gender)
        {
            Ui.Find<ComboBox>(tc, "cmbtitle").SelectedItem = title;
            Ui.Find<TextBox>(tc, "surname").Text = surname;
            Ui.Find<TextBox>(tc, "othernames").Text = othernames;
            Ui.Find<ComboBox>(tc, "cmbGender").SelectedItem = gender;
            Ui.Find<TextBox>(tc, "qualifications").Text = "BEd";
            Ui.Find<TextBox>(tc, "initials").Text = "JB";
        }

        [Fact]
        public void TheGridListsTeachersAndSearchFiltersThem()
        {
            Ui.Run(db =>
            {
                Ui.Sql(db, "insert into teachers values ('2-BJ', 'Mr.', 'Banda', 'John', 'BEd', 'JB', 'M')");
                teachers tc = OpenTeachers();
                DataGridView grid = Ui.Find<DataGridView>(tc, "teachview");
                // Two rows: the inserted teacher plus the one already stored.
                Assert.Equal(2, grid.Rows.Count);
                // The search text spans the end of surname Banda and the start of other name John,
                // so only a filter over the two joined can match it.
                Ui.Find<TextBox>(tc, "tSearch").Text = "ndaJo";
                Assert.Equal(new[] { "Banda" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()));
            });
        }

        [Fact]
        public void AddTeacherMakesTheCodeFromRowCountAndInitials()
        {
            Ui.Run(db =>
            {
                teachers tc = OpenTeachers();
                Fill(tc, "Mr.", "Banda", "John", "M");
                // An empty list means the add showed no message box.
                Assert.Empty(Ui.Answer(() => Ui.Find<Button>(tc, "btnAddTeacher").PerformClick()));
                // With one teacher stored, the expected code 2-BJ joins the next count, 2, to the
                // letters B and J.
                DataTable t = Ui.Sql(db, "select title, surname, gender from teachers where tcode = '2-BJ'");
                Assert.Equal(new object[] { "Mr.", "Banda", "M" }, t.Rows[0].ItemArray);
                Assert.Equal("", Ui.Find<TextBox>(tc, "surname").Text);
            });
        }

        [Fact]
        public void MistakesOnTheTeacherScreenAreSaid()
        {
            Ui.Run(db =>
            {
                teachers tc = OpenTeachers();
                Fill(tc, "Mr.", "Banda", "John", null);
                Assert.Equal(new[] { "Fill all fields" }, Ui.Answer(() => Ui.Find<Button>(tc, "btnAddTeacher").PerformClick()));
                Fill(tc, "Mr.", "", "John", "M");
                Assert.Equal(new[] { "Fill all fields" }, Ui.Answer(() => Ui.Find<Button>(tc, "btnAddTeacher").PerformClick()));
                // Both refused adds left only the teacher already stored.
                Assert.Equal(1, Ui.Sql(db, "select * from teachers").Rows.Count);
                Ui.Find<Button>(tc, "btnClear").PerformClick();
                // Clear drops the selected row, so update and delete each refuse with their own
                // message.
                Assert.Equal(new[] { "Select Teacher from List to update" }, Ui.Answer(() => Ui.Find<Button>(tc, "btnUpTecs").PerformClick()));
                Assert.Equal(new[] { "select Teacher to delete" }, Ui.Answer(() => Ui.Find<Button>(tc, "btnDelTeacher").PerformClick()));
            });
        }

        [Fact]
        public void ARowClickedFillsTheFieldsForUpdateDeleteAndClear()
        {
            Ui.Run(db =>
            {
                Ui.Sql(db, "insert into teachers values ('2-BJ', 'Mr.', 'Banda', 'John', 'BEd', 'JB', 'M')");
                teachers tc = OpenTeachers();
                DataGridView grid = Ui.Find<DataGridView>(tc, "teachview");
                // Row 1 is the stored teacher 1-AL; clicking it loads that row into the fields.
                Ui.ClickCell(grid, 1, 2);
                Assert.Equal("Demonstration", Ui.Find<TextBox>(tc, "surname").Text);
                Assert.Equal("M", Ui.Find<ComboBox>(tc, "cmbGender").SelectedItem);
                Ui.Find<ComboBox>(tc, "cmbtitle").SelectedItem = "Dr.";
                Ui.Find<TextBox>(tc, "surname").Text = "Okello";
                Ui.Find<Button>(tc, "btnUpTecs").PerformClick();
                Assert.Equal(new object[] { "Dr.", "Okello" }, Ui.Sql(db, "select title, surname from teachers where tcode = '1-AL'").Rows[0].ItemArray);
                // The update is expected to carry the new surname into user demo's full name,
                // giving Okello Demo.
                Assert.Equal("Okello Demo", Ui.Sql(db, "select fulname from users where userid = 'demo'").Rows[0][0]);

                Ui.ClickCell(grid, 0, 2);
                Assert.Equal("Banda", Ui.Find<TextBox>(tc, "surname").Text);
                Ui.Find<Button>(tc, "btnClear").PerformClick();
                Assert.Equal("", Ui.Find<TextBox>(tc, "surname").Text);
                Ui.ClickCell(grid, 0, 2);
                Ui.Answer(() => Ui.Find<Button>(tc, "btnDelTeacher").PerformClick(), "Yes");
                Assert.Empty(Ui.Sql(db, "select * from teachers where tcode = '2-BJ'").Rows);
            });
        }

        [Fact]
        public void UpdateKeepsATitleAndGenderThatAreNotInTheLists()
        {
            Ui.Run(db =>
            {
                Ui.Sql(db, "insert into teachers values ('2-BJ', 'Mr.', 'Banda', 'John', 'BEd', 'JB', 'M'), ('3-PA', '', 'Phiri', 'Ann', 'BEd', 'PA', '')");
                teachers tc = OpenTeachers();
                DataGridView grid = Ui.Find<DataGridView>(tc, "teachview");
                // Row 0 first sets the combos to Mr. and M; row 1 has an empty title and gender,
                // which the lists lack, and the update must store those empty values rather than
                // keep Mr. and M.
                Ui.ClickCell(grid, 0, 2);
                Ui.ClickCell(grid, 1, 2);
                Ui.Find<TextBox>(tc, "surname").Text = "Phiri-Banda";
                Ui.Find<Button>(tc, "btnUpTecs").PerformClick();
                Assert.Equal(new object[] { "", "Phiri-Banda", "" }, Ui.Sql(db, "select title, surname, gender from teachers where tcode = '3-PA'").Rows[0].ItemArray);
            });
        }

        [Fact]
        public void ClosingRemovesClassNoughtSubjectsAndReopensTheMainMenu()
        {
            Ui.Run(db =>
            {
                // One subject row has class 0 and one class 3; only the first should go when the
                // form closes.
                Ui.Sql(db, "insert into substake (tCode, subname, mclass, stream) values ('1-AL', 'Maths', 0, 'A'), ('1-AL', 'Maths', 3, 'A')");
                teachers tc = OpenTeachers();
                tc.Close();
                // SQLite hands integers back as long, hence 3L.
                Assert.Equal(3L, Ui.Sql(db, "select mclass from substake").Rows.Cast<DataRow>().Single()[0]);
                // Closing the teachers form must bring the main menu back into view.
                Assert.True(Ui.Open<mainmenu>().Visible);
            });
        }
    }
}
