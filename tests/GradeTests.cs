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
                Assert.Equal(new[] { "You must select number of papers" }, Ui.Answer(() => Ui.Find<Button>(pg, "btnSave").PerformClick()));
                ComboBox papers = Ui.Find<ComboBox>(pg, "papChoose");
                papers.SelectedItem = "Two";
                Assert.True(Ui.Find<DataGridView>(pg, "manysubs").Visible);
                Ui.Find<TextBox>(pg, "uplimit").Text = "8";
                Ui.Find<TextBox>(pg, "lolimit").Text = "2";
                Ui.Find<TextBox>(pg, "grade").Text = "D1";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 1L, 8L, 2L, "D1", "Two" }, Ui.Sql(db, "select * from pepGrades").Rows[0].ItemArray);

                papers.SelectedItem = "One";
                DataGridView one = Ui.Find<DataGridView>(pg, "mangrid");
                Assert.True(one.Visible);
                Assert.False(Ui.Find<DataGridView>(pg, "manysubs").Visible);
                Ui.Find<TextBox>(pg, "uplimit").Text = "1";
                Ui.Find<TextBox>(pg, "grade").Text = "D1";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Ui.ClickCell(one, 0, 1);
                Ui.Find<TextBox>(pg, "grade").Text = "D2";
                Ui.Find<Button>(pg, "btnSave").PerformClick();
                Assert.Equal(new object[] { 1L, 1L, "D2" }, Ui.Sql(db, "select * from onepapergrade").Rows.Cast<DataRow>().Single().ItemArray);
            });
        }
    }
}
