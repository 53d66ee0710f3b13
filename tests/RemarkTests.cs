/*
 * Tests frmcomet, the window behind "Adjust Grading and Remarks". Each test seeds terms into
 * codegot and subject rows into substake, chooses year, term, class, stream and subject in that
 * order, and types into cometGrid one cell at a time. Results are read back from gradetab by term
 * code and stream. The term code there is the chosen term followed by the chosen class, 3, so
 * 'Term-2-2013' is looked up as 'Term-2-20133'.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ReportKing.Tests
{
    public class RemarkTests
    {
        /// <summary>
        /// Nine grade bands, with row i getting upper limit Uppers[i] and lower limit Lowers[i].
        /// Each lower limit is one above the next band's upper limit: row 0 is 80 to 100, row 1 is
        /// 70 to 79, and so on down to 0 to 29. The save checks rely on this.
        /// </summary>
        static readonly int[] Uppers = { 100, 79, 69, 59, 54, 49, 39, 34, 29 };
        static readonly int[] Lowers = { 80, 70, 60, 55, 50, 40, 35, 30, 0 };

        static frmcomet OpenRemarks(string db)
        {
            // The terms are inserted out of date order. Opening the window is expected to number
            // them by year and then term, so Term-1-2013 gets 1, Term-2-2013 gets 2 and
            // Term-1-2014 gets 3.
            Ui.Sql(db, "insert into codegot (termName) values ('Term-2-2013'), ('Term-1-2014'), ('Term-1-2013')");
            // 1-AL teaches Maths in class 3 East and West, Biology in 3 West and Physics in 5
            // East. The Art row belongs to 2-BJ and so is expected not to appear in any list.
            Ui.Sql(db, "insert into substake (tCode, subname, filname, mclass, stream) values ('1-AL', 'Maths', 'MTC', 3, 'East'), ('1-AL', 'Maths', 'MTC', 3, 'West'), ('1-AL', 'Biology', 'BIO', 3, 'West'), ('1-AL', 'Physics', 'PHY', 5, 'East'), ('2-BJ', 'Art', 'ART', 4, 'East')");
            return Ui.Click<frmcomet>(Ui.Click<gradefrm>(Ui.LogIn(), "btnGrades"), "btnRemarks");
        }

        static void Pick(ComboBox box, object item)
        {
            // The box is clicked before its item is set, as a user opens a list before choosing
            // from it.
            Ui.MouseClick(box);
            box.SelectedItem = item;
        }

        // Year, term, class, stream and subject, chosen as a user chooses them.
        static DataGridView Choose(frmcomet fc, string term, string stream)
        {
            // Choosing the whole chain is expected to raise no message at any step.
            Assert.Empty(Ui.Answer(() =>
            {
                // Substring(7) leaves the year: for "Term-2-2013" this gives "2013".
                Ui.Find<TextBox>(fc, "tyear").Text = term.Substring(7);
                Pick(Ui.Find<ComboBox>(fc, "tCombo"), term);
                ComboBox classes = Ui.Find<ComboBox>(fc, "clCombo");
                // On a repeat choice class 3 is already selected, so 5 is picked first. Re-picking
                // 3 then changes the selection and reloads the lists. On a first choice the index
                // is -1, and 3 is picked directly.
                if (classes.SelectedIndex != -1) Pick(classes, 5L);
                Pick(classes, 3L);
                Pick(Ui.Find<ComboBox>(fc, "strCombo"), stream);
                Pick(Ui.Find<ComboBox>(fc, "subcombo"), "Maths");
            }));
            return Ui.Find<DataGridView>(fc, "cometGrid");
        }

        // A user's typing into a cell, committed as the grid commits it when the cell is left.
        static void Type(DataGridView grid, int row, int column, string text)
        {
            // Setting CurrentCell, editing and then calling EndEdit commits the text to the row
            // just as leaving the cell would.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static void TypeAll(DataGridView grid, string remark)
        {
            // Columns 4, 5 and 7 take the upper limit, the lower limit and the remark. The row
            // index is appended to the remark, so row 4 of "Old" becomes "Old4".
            for (int i = 0; i < 9; i++)
            {
                Type(grid, i, 4, Uppers[i].ToString());
                Type(grid, i, 5, Lowers[i].ToString());
                Type(grid, i, 7, remark + i);
            }
        }

        static System.Collections.Generic.List<string> Press(frmcomet fc, string button)
        {
            return Ui.Answer(() => Ui.Find<Button>(fc, button).PerformClick());
        }

        static DataTable Rows(string db, string termcode, string stream)
        {
            // Ordering by id keeps the rows in grade order, D1 first.
            return Ui.Sql(db, "select score, uplilimit, lowlimit, remarks from gradetab where termcode = @0 and stream = @1 order by id", termcode, stream);
        }

        [Fact]
        public void OpeningNumbersTheTermsAndChoosingLoadsTheNineGradeRows()
        {
            Ui.Run(db =>
            {
                frmcomet fc = OpenRemarks(db);
                // The expected termids, 2, 3 and 1, follow the insertion order of 'Term-2-2013',
                // 'Term-1-2014' and 'Term-1-2013'.
                Assert.Equal(new object[] { 2L, 3L, 1L }, Ui.Sql(db, "select termid from codegot").Rows.Cast<DataRow>().Select(r => r[0]));
                // Only 1-AL's classes appear, each once, even though class 3 has three rows. Art's
                // class 4 is absent.
                Assert.Equal(new object[] { 3L, 5L }, Ui.Find<ComboBox>(fc, "clCombo").Items.Cast<object>());
                DataGridView grid = Choose(fc, "Term-2-2013", "East");
                // Only terms before the chosen Term-2-2013 can be copied from, so Term-1-2014 is
                // left out.
                Assert.Equal(new object[] { "Term-1-2013" }, Ui.Find<ComboBox>(fc, "copiedTerm").Items.Cast<object>());
                Assert.Equal(new object[] { "East", "West" }, Ui.Find<ComboBox>(fc, "strCombo").Items.Cast<object>());
                // Choosing a subject with no saved rows is expected to create the nine default
                // grades in gradetab and show them.
                Assert.Equal(new[] { "D1", "D2", "C3", "C4", "C5", "C6", "P7", "P8", "F9" },
                    Rows(db, "Term-2-20133", "East").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(9, grid.Rows.Count);
                // Choosing the same term, class, stream and subject again must not add a second
                // set of nine rows.
                Choose(fc, "Term-2-2013", "East");
                Assert.Equal(9, Ui.Sql(db, "select * from gradetab").Rows.Count);

                // Once the stream changes to West, the subject list holds both of West's subjects.
                Pick(Ui.Find<ComboBox>(fc, "strCombo"), "West");
                Assert.Equal(new object[] { "Maths", "Biology" }, Ui.Find<ComboBox>(fc, "subcombo").Items.Cast<object>());
                int loads = 0;
                grid.DataSourceChanged += (s, e) => loads++;
                // Clicking the subject box and picking Maths is expected to rebind the grid
                // exactly once for the two steps together.
                Ui.MouseClick(Ui.Find<ComboBox>(fc, "subcombo"));
                Pick(Ui.Find<ComboBox>(fc, "subcombo"), "Maths");
                Assert.Equal(1, loads);
            });
        }

        [Fact]
        public void SaveRemarksStoresEveryTypedRowCapitalised()
        {
            Ui.Run(db =>
            {
                DataGridView grid = Choose(OpenRemarks(db), "Term-2-2013", "East");
                TypeAll(grid, "VERY good ");
                // "VERY good " with the row number is expected to be stored with only its first
                // letter capital, giving "Very good 8" for row 8.
                Assert.Equal(new[] { "Remarks were successfully saved" }, Press((frmcomet)grid.FindForm(), "btnSaveRemark"));
                DataTable saved = Rows(db, "Term-2-20133", "East");
                Assert.Equal(Uppers.Select(u => (object)(long)u), saved.Rows.Cast<DataRow>().Select(r => r[1]));
                Assert.Equal(Lowers.Select(l => (object)(long)l), saved.Rows.Cast<DataRow>().Select(r => r[2]));
                Assert.Equal("Very good 8", saved.Rows[8][3]);
            });
        }

        [Fact]
        public void SaveRemarksRefusesBlankOverlappingOrBrokenLimits()
        {
            Ui.Run(db =>
            {
                frmcomet fc = OpenRemarks(db);
                // With nothing chosen, Save is expected to refuse before any other check.
                Assert.Equal(new[] { "Select all from the dropdown lists" }, Press(fc, "btnSaveRemark"));
                DataGridView grid = Choose(fc, "Term-2-2013", "East");
                // The default rows have no limits or remarks yet, so Save refuses.
                Assert.Equal(new[] { "Fill in all the remarks and limits" }, Press(fc, "btnSaveRemark"));
                TypeAll(grid, "Good");
                // Row 3, C4, gets lower limit 60, above its upper limit 59, and its band meets row
                // 2's, so the intervals check fails.
                Type(grid, 3, 5, "60");
                Assert.Equal(new[] { "Please check your intervals again" }, Press(fc, "btnSaveRemark"));
                // Lower limit 56 no longer overlaps, but it leaves 55 unused between C4 and C5,
                // whose upper limit is 54. That break is named by its grade.
                Type(grid, 3, 5, "56");
                Assert.Equal(new[] { "Type a correct lower limit on C4 grade" }, Press(fc, "btnSaveRemark"));
                // None of the refused saves may have written a remark.
                Assert.Empty(Ui.Sql(db, "select * from gradetab where remarks is not null").Rows);
            });
        }

        [Fact]
        public void RemarksAreCopiedFromAnEarlierTermOrAnotherStream()
        {
            Ui.Run(db =>
            {
                frmcomet fc = OpenRemarks(db);
                // Copying from another stream also needs every list chosen first.
                Assert.Equal(new[] { "Select all from the dropdown lists" }, Press(fc, "btnOtherSteamGrade"));
                DataGridView grid = Choose(fc, "Term-1-2013", "East");
                TypeAll(grid, "Old");
                Press(fc, "btnSaveRemark");

                // The Term-1-2013 East rows were saved just above. Copying them into Term-2-2013
                // East and saving must give identical score, limits and remarks, row for row.
                Choose(fc, "Term-2-2013", "East");
                Pick(Ui.Find<ComboBox>(fc, "copiedTerm"), "Term-1-2013");
                Press(fc, "btnCopiedTerm");
                Press(fc, "btnSaveRemark");
                Assert.Equal(Rows(db, "Term-1-20133", "East").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)),
                    Rows(db, "Term-2-20133", "East").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray)));

                Choose(fc, "Term-2-2013", "West");
                Pick(Ui.Find<ComboBox>(fc, "copiedTerm"), "Term-1-2013");
                // Term-1-2013 was never saved for West, so there is nothing to copy.
                Assert.Equal(new[] { "There are no records for that term" }, Press(fc, "btnCopiedTerm"));

                // btnOtherSteamGrade then fills West from the East rows of the same term, so
                // West's row 4 gets East's remark "Old4".
                Press(fc, "btnOtherSteamGrade");
                Press(fc, "btnSaveRemark");
                Assert.Equal("Old4", Rows(db, "Term-2-20133", "West").Rows[4][3]);
            });
        }

        [Fact]
        public void DeleteRemarksRemovesTheRowsOfTheChosenSubjectStreamAndTerm()
        {
            Ui.Run(db =>
            {
                frmcomet fc = OpenRemarks(db);
                Assert.Equal(new[] { "Select all from the dropdown lists" }, Press(fc, "btnDelete"));
                // Choosing West first creates its nine rows. Deleting after choosing East must
                // remove East's rows and leave West's.
                Choose(fc, "Term-2-2013", "West");
                Choose(fc, "Term-2-2013", "East");
                Press(fc, "btnDelete");
                Assert.Empty(Rows(db, "Term-2-20133", "East").Rows);
                Assert.Equal(9, Rows(db, "Term-2-20133", "West").Rows.Count);
            });
        }
    }
}
