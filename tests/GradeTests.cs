/*
 * Reaches the ptGrades window through the main menu and gradefrm, fills its text boxes, presses
 * Save, and then reads pepGrades and onepapergrade directly to check what was stored. The first
 * test follows one window from an unfilled save through both paper choices. The second seeds
 * existing rows to check which id a new row is given, and also checks the refusal when the result
 * limit is empty.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class GradeTests
    {
        [Fact]
        public void SetGradesShowsTheGridOfTheChoiceAndSavesRows()
        {
            Ui.Run(db =>
            {
                ptGrades pg = Ui.Click<ptGrades>(Ui.Click<gradefrm>(Ui.LogIn(), "btnGrades"), "btnSetGrades");
                // Before any paper count is chosen, Save is expected to refuse with this single
                // message.
                Assert.Equal(new[] { "You must select number of papers" }, Ui.Answer(() => Ui.Find<Button>(pg, "btnSave").PerformClick()));
                ComboBox papers = Ui.Find<ComboBox>(pg, "papChoose");
                // Choosing "Two" is expected to show the manysubs grid. The row saved afterwards
                // stores the choice's own text, "Two", as its last column, after id 1, limits 8
                // and 2, and grade D1.
                papers.SelectedItem = "Two";
                Assert.True(Ui.Find<DataGridView>(pg, "manysubs").Visible);
                Ui.Find<TextBox>(pg, "uplimit").Text = "8";
                Ui.Find<TextBox>(pg, "lolimit").Text = "2";
                Ui.Find<TextBox>(pg, "grade").Text = "D1";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 1L, 8L, 2L, "D1", "Two" }, Ui.Sql(db, "select * from pepGrades").Rows[0].ItemArray);

                // Switching to "One" swaps the grids: mangrid is shown and manysubs is hidden.
                papers.SelectedItem = "One";
                DataGridView one = Ui.Find<DataGridView>(pg, "mangrid");
                Assert.True(one.Visible);
                Assert.False(Ui.Find<DataGridView>(pg, "manysubs").Visible);
                Ui.Find<TextBox>(pg, "uplimit").Text = "1";
                Ui.Find<TextBox>(pg, "grade").Text = "D1";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                // Clicking row 0 of mangrid is expected to make the next Save update that row
                // rather than add a new one. Single() fails if a second row appears, so the one
                // row must end as id 1, limit 1, grade D2.
                Ui.ClickCell(one, 0, 1);
                Ui.Find<TextBox>(pg, "grade").Text = "D2";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 1L, 1L, "D2" }, Ui.Sql(db, "select * from onepapergrade").Rows.Cast<DataRow>().Single().ItemArray);
            });
        }

        [Fact]
        public void SaveGivesANewRowAFreeIdAndWantsANumber()
        {
            Ui.Run(db =>
            {
                // Both tables already hold a row with cnum 2. A new row is expected to get 3, so
                // the id is not the row count plus one, which would be 2 here.
                Ui.Sql(db, "insert into onepapergrade values (2, 5, 'D2'); insert into pepGrades values (2, 9, 5, 'D1', 'Three')");
                ptGrades pg = Ui.Click<ptGrades>(Ui.Click<gradefrm>(Ui.LogIn(), "btnGrades"), "btnSetGrades");
                Ui.Find<ComboBox>(pg, "papChoose").SelectedItem = "One";
                Ui.Find<TextBox>(pg, "grade").Text = "D1";
                // The grade is typed but uplimit is still empty, so Save must refuse before
                // writing anything.
                Assert.Equal(new[] { "You must enter a number for Result" }, Ui.Answer(() => Ui.Find<Button>(pg, "btnSave").PerformClick()));
                Ui.Find<TextBox>(pg, "uplimit").Text = "1";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 2L, 3L }, Ui.Sql(db, "select cnum from onepapergrade order by cnum").Rows.Cast<DataRow>().Select(r => r[0]));

                // The grade box still holds D1 from the one-paper save, so only the two limits are
                // retyped for the two-paper row.
                Ui.Find<ComboBox>(pg, "papChoose").SelectedItem = "Two";
                Ui.Find<TextBox>(pg, "uplimit").Text = "8";
                Ui.Find<TextBox>(pg, "lolimit").Text = "2";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 2L, 3L }, Ui.Sql(db, "select cnum from pepGrades order by cnum").Rows.Cast<DataRow>().Select(r => r[0]));
            });
        }
    }
}
