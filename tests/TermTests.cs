/*
 * Drives the term entry form, opened from the main menu after two students are stored: S1 in class
 * 3, and S2 in class 5 with combination PCM. The tests check that adding or deleting a term keeps
 * the codegot table and the per-student mark rows in subjectGrades and AlevelsubMarks in step, and
 * also cover houses, streams, subject combinations and promotion. Mark rows are keyed by a
 * termcode of student ID, term name and class: S1 plus Term-1-2013 plus 3 gives S1Term-1-20133.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class TermTests
    {
        static termentry OpenTerms(string db)
        {
            // Class 3 puts S1's marks in subjectGrades and class 5 puts S2's in AlevelsubMarks, as
            // the asserts below read them.
            Ui.Sql(db, "insert into students values ('S1', 'K1', 3, 'East', 'Nile', ''), ('S2', 'K2', 5, 'West', 'Nile', 'PCM')");
            return Ui.Click<termentry>(Ui.LogIn(), "btnTerms");
        }

        /// <summary>
        /// Returns the texts of any message boxes the add showed; an empty list means it was
        /// accepted.
        /// </summary>
        static System.Collections.Generic.List<string> AddTerm(termentry te, string year, string term)
        {
            Ui.Find<TextBox>(te, "tyear").Text = year;
            Ui.Find<ComboBox>(te, "tnum").SelectedItem = term;
            return Ui.Answer(() => Ui.Find<Button>(te, "addTerm").PerformClick());
        }

        /// <summary>
        /// Gives the first column of every row, so asserts can compare whole result lists.
        /// </summary>
        static object[] Column(string db, string sql)
        {
            return Ui.Sql(db, sql).Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }

        [Fact]
        public void AddTermAddsTheTermAndAMarkRowPerStudentThenRefreshesThem()
        {
            Ui.Run(db =>
            {
                termentry te = OpenTerms(db);
                Assert.Empty(AddTerm(te, "2013", "1"));
                Assert.Equal(new object[] { "Term-1-2013" }, Column(db, "select termName from codegot"));
                // S1's row copies its stream, East.
                Assert.Equal(new object[] { "East" }, Column(db, "select stream from subjectGrades where termcode = 'S1Term-1-20133'"));
                // S2's row copies its stream West and combination PCM.
                Assert.Equal(new object[] { "PCM" }, Column(db, "select comb from AlevelsubMarks where termcode = 'S2Term-1-20135' and stream = 'West'"));
                Assert.Equal(1, Ui.Find<DataGridView>(te, "termgrid").Rows.Count);

                // Changing every student's stream and combination, then reopening through the main
                // menu, checks that a refused duplicate term still refreshes those values in
                // existing mark rows.
                Ui.Sql(db, "update students set stream = 'North', comb = 'PCB'");
                te = Ui.Click<termentry>(Ui.Click<mainmenu>(te, "btnMain"), "btnTerms");
                Assert.Equal(new[] { "Term Already Exists" }, AddTerm(te, "2013", "1"));
                Assert.Equal(new object[] { "North" }, Column(db, "select stream from subjectGrades"));
                Assert.Equal(new object[] { "PCB" }, Column(db, "select comb from AlevelsubMarks"));
                Assert.Single(Column(db, "select termName from codegot"));
            });
        }

        [Fact]
        public void AddTermWantsAFourDigitYearAndATerm()
        {
            Ui.Run(db =>
            {
                termentry te = OpenTerms(db);
                Assert.Equal(new[] { "Enter four digit year" }, AddTerm(te, "201", "1"));
                TextBox year = Ui.Find<TextBox>(te, "tyear");
                year.Text = "20ab";
                System.ComponentModel.CancelEventArgs leave = new System.ComponentModel.CancelEventArgs();
                // Raises Validating directly; a year with letters must cancel it.
                Ui.Raise(year, "OnValidating", leave);
                Assert.True(leave.Cancel);
                // With no term chosen the add refuses, even with a valid year.
                Ui.Find<ComboBox>(te, "tnum").SelectedIndex = -1;
                Ui.Find<TextBox>(te, "tyear").Text = "2013";
                Assert.Equal(new[] { "Select Term and Year." }, Ui.Answer(() => Ui.Find<Button>(te, "addTerm").PerformClick()));
                Assert.Empty(Column(db, "select termName from codegot"));
            });
        }

        [Fact]
        public void DeleteTermRemovesTheTermAndItsMarkRows()
        {
            Ui.Run(db =>
            {
                termentry te = OpenTerms(db);
                // The first box is answered Yes and its text skipped; the one after it must ask
                // for a term.
                Assert.Equal(new[] { "Select Term to delete" }, Ui.Answer(() => Ui.Find<Button>(te, "DelTerm").PerformClick(), "Yes").Skip(1));
                AddTerm(te, "2013", "1");
                AddTerm(te, "2013", "2");
                DataGridView grid = Ui.Find<DataGridView>(te, "termgrid");
                // Row 0 is Term-1-2013; deleting it must take its mark rows in both tables and
                // leave Term-2's.
                Ui.ClickCell(grid, 0, 0);
                Ui.Answer(() => Ui.Find<Button>(te, "DelTerm").PerformClick(), "Yes");
                Assert.Equal(new object[] { "Term-2-2013" }, Column(db, "select termName from codegot"));
                Assert.Equal(new object[] { "S1Term-2-20133" }, Column(db, "select termcode from subjectGrades"));
                Assert.Equal(new object[] { "S2Term-2-20135" }, Column(db, "select termcode from AlevelsubMarks"));
                Assert.Equal(1, grid.Rows.Count);
                // Adding Term 1 again rebuilds S2's A-level row beside the Term 2 one.
                AddTerm(te, "2013", "1");
                Assert.Equal(new object[] { "S2Term-1-20135", "S2Term-2-20135" }, Column(db, "select termcode from AlevelsubMarks order by termcode"));
            });
        }

        [Fact]
        public void HousesAndStreamsAreAddedViewedAndDeleted()
        {
            Ui.Run(db =>
            {
                termentry te = OpenTerms(db);
                DataGridView houses = Ui.Find<DataGridView>(te, "houseGrid");
                Ui.Find<TextBox>(te, "house").Text = "Nile";
                Ui.Find<Button>(te, "AddHouse").PerformClick();
                Ui.Find<TextBox>(te, "house").Text = "Congo";
                Ui.Find<Button>(te, "AddHouse").PerformClick();
                Ui.ClickCell(houses, 0, 2);
                // Pressed outside Ui.Answer, so it must show no message box, and it must leave
                // both houses in place.
                Ui.Find<Button>(te, "btnDeleteComb").PerformClick();
                Ui.Find<Button>(te, "btnViewHouses").PerformClick();
                Assert.Equal(2, houses.Rows.Count);
                Assert.Equal(new[] { "House" }, houses.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText));
                Ui.ClickCell(houses, 1, 2);
                // Row 1 is Congo, so only Nile remains among rows described as House.
                Ui.Find<Button>(te, "btnDeleteHouse").PerformClick();
                Assert.Equal(new object[] { "Nile" }, Column(db, "select dname from combs where descrition = 'House'"));
                Assert.Equal(1, houses.Rows.Count);

                Ui.Find<Button>(te, "btnViewStreams").PerformClick();
                Ui.Find<TextBox>(te, "house").Text = "East";
                // The same house text box feeds the stream add.
                Ui.Find<Button>(te, "btnStreamAdd").PerformClick();
                DataGridView streams = Ui.Find<DataGridView>(te, "stremGrid");
                Assert.Equal(1, streams.Rows.Count);
                Ui.ClickCell(streams, 0, 2);
                Ui.Find<Button>(te, "btnDeleteStream").PerformClick();
                Assert.Empty(Column(db, "select dname from combs where descrition = 'Stream'"));
                Assert.Equal(0, streams.Rows.Count);
            });
        }

        // A user's click into the box, then typing.
        static void Type(TextBox box, string text)
        {
            Ui.MouseClick(box);
            // Null leaves the text as it is, so only the click takes effect.
            if (text != null) box.Text = text;
        }

        [Fact]
        public void CombinationsAreFilteredAddedRenumberedAndGetSubjects()
        {
            Ui.Run(db =>
            {
                Ui.Sql(db, "insert into subsoffered values ('Physics', 'PHY', 'A'), ('Chemistry', 'CHE', 'A'), ('English', 'ENG', 'O')");
                Ui.Sql(db, "insert into combing values (5, 'HEG'), (9, 'MEG')");
                termentry te = OpenTerms(db);
                TextBox box = Ui.Find<TextBox>(te, "cmbAdd");
                DataGridView grid = Ui.Find<DataGridView>(te, "houseGrid");
                // Pressed with nothing selected and outside Ui.Answer, so neither click may show a
                // message box.
                Ui.Find<Button>(te, "btnDeleteComb").PerformClick();
                Ui.Find<Button>(te, "btnAddCmbsub").PerformClick();
                Type(box, "PCM");
                Assert.Empty(Ui.Answer(() => Ui.Find<Button>(te, "btnComb").PerformClick()));
                // The old numbers 5 and 9 become 1 and 2, and the new PCM takes 3.
                Assert.Equal(new object[] { 1L, 2L, 3L }, Column(db, "select numbs from combing order by numbs"));
                Assert.Equal(new object[] { "PCM" }, Column(db, "select combs from combing where numbs = 3"));
                Assert.Equal(new[] { "Combination already exiats" }, Ui.Answer(() => Ui.Find<Button>(te, "btnComb").PerformClick()));
                Type(box, "M");
                // Typing M keeps MEG but drops PCM, though both contain M, so the filter matches
                // from the start of the combination.
                Assert.Equal(new[] { "MEG" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()));

                // A click with no typing must show every combination again, since row 2, PCM with
                // number 3, is clicked next.
                Type(box, null);
                Ui.ClickCell(grid, 2, 1);
                ComboBox subjects = Ui.Find<ComboBox>(te, "subcombo");
                // Only Chemistry and Physics are offered, in name order; English, the one level O
                // subject, is left out.
                Assert.Equal(new object[] { "Chemistry", "Physics" }, subjects.Items.Cast<object>());
                subjects.SelectedItem = "Physics";
                Ui.Find<Button>(te, "btnAddCmbsub").PerformClick();
                // The detail row stores the combination, the subject and that subject's short name
                // from subsoffered.
                Assert.Equal(new object[] { "PCM", "Physics", "PHY" }, Ui.Sql(db, "select combs, subjects, filname from combDetails").Rows[0].ItemArray);
                Type(box, "PC");
                Ui.ClickCell(grid, 0, 1);
                // Physics, now in PCM, is no longer offered for it.
                Assert.Equal(new object[] { "Chemistry" }, subjects.Items.Cast<object>());
                DataGridView details = Ui.Find<DataGridView>(te, "cmbGrid");
                Ui.ClickCell(details, 0, 2);
                Ui.Find<Button>(te, "btnDeleteCombSub").PerformClick();
                Assert.Empty(Column(db, "select * from combDetails"));

                Type(box, null);
                Ui.ClickCell(grid, 0, 1);
                subjects.SelectedItem = "Physics";
                Ui.Find<Button>(te, "btnAddCmbsub").PerformClick();
                Ui.ClickCell(details, 0, 2);
                // Row 0 of the full list is HEG, number 1; deleting it renumbers MEG and PCM to 1
                // and 2.
                Ui.Find<Button>(te, "btnDeleteComb").PerformClick();
                Assert.Equal(new object[] { "MEG", "PCM" }, Column(db, "select combs from combing order by numbs"));
                Assert.Equal(new object[] { 1L, 2L }, Column(db, "select numbs from combing order by numbs"));
                Assert.Equal(new[] { "select ombination in grid above and a subject in grid below" }, Ui.Answer(() => Ui.Find<Button>(te, "btnDeleteCombSub").PerformClick()));
            });
        }

        [Fact]
        public void PromoteMovesStudentsUpAndRemovesWhatTheLeaversLeft()
        {
            Ui.Run(db =>
            {
                Ui.Sql(db, "insert into students values ('S4', 'K4', 4, 'East', 'Nile', ''), ('S6', 'K6', 6, 'West', 'Nile', 'PCM')");
                termentry te = OpenTerms(db);
                AddTerm(te, "2013", "1");
                // One subcomtab row each for S1, S4 and S6, under their term codes.
                Ui.Sql(db, "insert into subcomtab values ('S1Term-1-20133'), ('S4Term-1-20134'), ('S6Term-1-20136')");
                Ui.Answer(() => Ui.Find<Button>(te, "btnPromote").PerformClick(), "Yes");
                Assert.Equal(new object[] { "S1", "S2" }, Column(db, "select studentID from students order by studentID"));
                // S1 goes from 3 to 4 and S2 from 5 to 6; S4 and S6, in classes 4 and 6, are
                // removed along with their mark and subcomtab rows.
                Assert.Equal(new object[] { 4L, 6L }, Column(db, "select curClass from students order by studentID"));
                Assert.Equal(new object[] { "S1" }, Column(db, "select studentid from subjectGrades"));
                Assert.Equal(new object[] { "S2" }, Column(db, "select studentid from AlevelsubMarks"));
                // promcompare gets the kept students' term codes from before promotion, still
                // ending in the old classes 3 and 5.
                Assert.Equal(new object[] { "S1Term-1-20133", "S2Term-1-20135" }, Column(db, "select termcode from promcompare order by termcode"));
                Assert.Equal(new object[] { "S1Term-1-20133" }, Column(db, "select termcode from subcomtab"));
            });
        }
    }
}
