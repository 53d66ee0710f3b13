/*
 * Edits grade bands stored in two database tables, one for single-paper results and one for
 * multi-paper ranges. On load, both tables are filled into one DataSet over the connection string
 * taken from login.theCon. Choosing One, Two or Three stores that choice in Tag and shows the
 * matching grid. For Two and Three, that grid is a view filtered on numpapers. Clicking a row
 * copies its cells into the text boxes, including the hidden cnum key. Save reads Tag and cnum: an
 * empty cnum adds a row with a new key, and any other value edits the row with that key. In both
 * cases the adapter then writes the table back.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ReportKing {
    /// <summary>
    /// Summary description for ptGrades.
    /// </summary>
    public class ptGrades : System.Windows.Forms.Form {
        /// <summary>
        /// Starts with no connection string; Load sets it before any Fill. The adapters open and
        /// close the connection themselves during Fill and Update.
        /// </summary>
        OleDbConnection myConn = new OleDbConnection();
        /// <summary>
        /// Holds the tables "manyMrks" and "onemark". The grids and views bind to these tables, so
        /// rows changed in Save show in the grids even before Update runs.
        /// </summary>
        private DataSet mains;
        /// <summary>
        /// Kept as fields because Save calls Update on the same adapters that filled the tables.
        /// </summary>
        private OleDbDataAdapter manyPapersApt, onePaperApt;
        /// <summary>
        /// Creating the builder over an adapter lets that adapter derive its insert and update
        /// commands from its select statement when Update runs.
        /// </summary>
        private OleDbCommandBuilder cbAll;
        private string pat;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridView mangrid;
        private System.Windows.Forms.ComboBox papChoose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox uplimit;
        private System.Windows.Forms.TextBox lolimit;
        private System.Windows.Forms.TextBox grade;
        private System.Windows.Forms.TextBox numpapers;
        /// <summary>
        /// Hidden box holding the key of the row picked in a grid. When it is empty, Save inserts a
        /// new row instead of editing one.
        /// </summary>
        private System.Windows.Forms.TextBox cnum;
        private System.Windows.Forms.Label upl;
        private System.Windows.Forms.Label lol;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DataGridView manysubs;

        public ptGrades() {
            InitializeComponent();
        }
        private void ptGrades_Load(object sender, System.EventArgs e) {
            mains = new DataSet();

            // The connection string must be set before prepTables, because the first Fill uses it.
            myConn.ConnectionString = login.theCon.Text;
            prepTables();
        }
        /// <summary>
        /// Fills both tables and binds the grids. Both grids stay hidden until the user chooses a
        /// paper count.
        /// </summary>
        private void prepTables() {
            string sq1 = "select * from pepGrades";
            manyPapersApt = new OleDbDataAdapter(sq1, myConn);
            manyPapersApt.Fill(mains, "manyMrks");

            string sq2 = "select * from onepapergrade";
            onePaperApt = new OleDbDataAdapter(sq2, myConn);
            onePaperApt.Fill(mains, "onemark");


            mangrid.DataSource = mains.Tables["onemark"];
            // manysubs is bound here to the whole table, but the paper-count handler rebinds it to
            // a filtered view.
            manysubs.DataSource = mains.Tables["manyMrks"];
            
            manysubs.Visible = false;
            mangrid.Visible = false;
        }

        private void btnClose_Click(object sender, System.EventArgs e) {
            // The grade form is created before this form closes and is shown after it.
            gradefrm gf = new gradefrm();
            this.Close();
            gf.Show();
        }

        private void btnSave_Click(object sender, System.EventArgs e) {
            // This check also guarantees that the selection handler has already set Tag, which the
            // branches below read.
            if (papChoose.SelectedIndex == -1) 
            {
                MessageBox.Show("You must select number of papers");
                return;
            }
            short limit;
            // Only uplimit is checked as a number; lolimit and grade are stored as typed.
            if (!short.TryParse(uplimit.Text, out limit))
            {
                MessageBox.Show("You must enter a number for " + upl.Text);
                return;
            }
            if (this.Tag.ToString() == "One") 
            {
                cbAll = new OleDbCommandBuilder(onePaperApt);
                if (cnum.Text == "") {
                    // The new id is row count plus one, e.g. 4 rows gives cnum 5, raised until no
                    // row has it, since deleted rows leave gaps.
                    int newCnum = mains.Tables["onemark"].Rows.Count + 1;
                    while (mains.Tables["onemark"].Select("cnum = " + newCnum).Length > 0) newCnum++;
                    DataRow newRow = mains.Tables["onemark"].NewRow();
                    newRow["cnum"] = newCnum;
                    // uplimit was checked above to hold a number from -32768 to 32767.
                    newRow["result"] = Convert.ToInt16(uplimit.Text);
                    newRow["grade"] = grade.Text;
                    mains.Tables["onemark"].Rows.Add(newRow);
                }
                else {
                    // Finds the row by its key; for example, cnum "7" selects rows with cnum = 7.
                    // The first match is the one edited.
                    DataRow[] fav = mains.Tables["onemark"].Select("cnum = " + Convert.ToInt16(cnum.Text));
                    DataRow odRow = fav[0];
                    odRow["result"] = Convert.ToInt16(uplimit.Text);
                    odRow["grade"] = grade.Text;
                }

                // Sends the added or changed onemark rows to the database through the commands the
                // builder derives.
                onePaperApt.Update(mains, "onemark");
               
            }
            if (this.Tag.ToString() == "Two") 
            {
                cbAll = new OleDbCommandBuilder(manyPapersApt);

                if (cnum.Text == "") {
                    // The new key is counted over the whole manyMrks table, not the filtered view,
                    // so Two and Three rows share one key sequence. For example, three Two rows
                    // and two Three rows give 6.
                    int newCnum = mains.Tables["manyMrks"].Rows.Count + 1;
                    while (mains.Tables["manyMrks"].Select("cnum = " + newCnum).Length > 0) newCnum++;
                    DataRow newRow = mains.Tables["manyMrks"].NewRow();
                    newRow["cnum"] = newCnum;
                    newRow["uplimit"] = Convert.ToInt16(uplimit.Text);
                    newRow["lolimit"] = lolimit.Text;
                    newRow["grade"] = grade.Text;
                    // Setting numpapers to "Two" makes the new row pass the Two view filter, so it
                    // shows in the grid at once.
                    newRow["numpapers"] = "Two";
                    mains.Tables["manyMrks"].Rows.Add(newRow);
                }
                else {
                    DataRow[] fav = mains.Tables["manyMrks"].Select("cnum=" + Convert.ToInt16(cnum.Text));
                    DataRow odRow = fav[0];
                    odRow["uplimit"] = Convert.ToInt16(uplimit.Text);
                    odRow["lolimit"] = lolimit.Text;
                    odRow["grade"] = grade.Text;
                    odRow["numpapers"] = "Two";
                }
                manyPapersApt.Update(mains, "manyMrks");
            }
            // Mirrors the Two branch; it only differs in the numpapers value written.
            if (this.Tag.ToString() == "Three") 
            {
                cbAll = new OleDbCommandBuilder(manyPapersApt);

                if (cnum.Text == "") 
                {
                    int newCnum = mains.Tables["manyMrks"].Rows.Count + 1;
                    while (mains.Tables["manyMrks"].Select("cnum = " + newCnum).Length > 0) newCnum++;
                    DataRow newRow = mains.Tables["manyMrks"].NewRow();
                    newRow["cnum"] = newCnum;
                    newRow["uplimit"] = Convert.ToInt16(uplimit.Text);
                    newRow["lolimit"] = lolimit.Text;
                    newRow["grade"] = grade.Text;
                    newRow["numpapers"] = "Three";
                    mains.Tables["manyMrks"].Rows.Add(newRow);
                }
                else 
                {
                    DataRow[] fav = mains.Tables["manyMrks"].Select("cnum=" + Convert.ToInt16(cnum.Text));
                    DataRow odRow = fav[0];
                    odRow["uplimit"] = Convert.ToInt16(uplimit.Text);
                    odRow["lolimit"] = lolimit.Text;
                    odRow["grade"] = grade.Text;
                    odRow["numpapers"] = "Three";
                }

                manyPapersApt.Update(mains, "manyMrks");
            }

        }

        private void papChoose_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Clearing first empties cnum, so a row picked under the previous choice is not edited
            // in the new table by the next Save.
            btnClear.PerformClick();
            this.Tag = papChoose.SelectedItem.ToString();
            // The single-paper table has only a result, so the lower limit box and label are
            // hidden and the upper label reads Result.
            if (papChoose.SelectedItem.ToString() == "One") {
                manysubs.Visible = false;
                mangrid.Visible = true;
                lol.Visible = false;
                lolimit.Visible = false;
                upl.Text = "Result";
                numpapers.Text = "One";
            }
            else if (papChoose.SelectedItem.ToString() == "Two") {
                // A new view is built on each selection. Its RowFilter limits manysubs to the rows
                // whose numpapers matches the choice.
                DataView myView = new DataView();
                myView.Table = mains.Tables["manyMrks"];
                myView.RowFilter = "numpapers = 'Two'";

                manysubs.DataSource = myView;

                lol.Visible = true;
                lolimit.Visible = true;
                upl.Text = "Upper Limit";
                numpapers.Text = "Two";
                manysubs.Visible = true;
                mangrid.Visible = false;

                // Runs after the DataSource is set, because rebinding can rebuild the grid's
                // columns.
                pepGrid();
            }
            else if (papChoose.SelectedItem.ToString() == "Three") {
                DataView myView = new DataView();
                myView.Table = mains.Tables["manyMrks"];
                myView.RowFilter = "numpapers = 'Three'";

                manysubs.DataSource = myView;

                lol.Visible = true;
                lolimit.Visible = true;
                upl.Text = "Upper Limit";
                numpapers.Text = "Three";
                manysubs.Visible = true;
                mangrid.Visible = false;

                pepGrid();
            }
        }

        private void mangrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (mangrid.CurrentRow == null) return;
            // Reads cells by position: 0 is cnum, 1 is result and 2 is grade, following the column
            // order of the onepapergrade select.
            uplimit.Text = mangrid.CurrentRow.Cells[1].Value.ToString();
            grade.Text = mangrid.CurrentRow.Cells[2].Value.ToString();
            cnum.Text = mangrid.CurrentRow.Cells[0].Value.ToString();
        }

        private void btnClear_Click(object sender, System.EventArgs e) {
            // An empty cnum is what makes the next Save insert instead of update.
            cnum.Clear();
            uplimit.Clear();
            lolimit.Clear();
            grade.Clear();
            numpapers.Clear();
        }

        private void manysubs_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e) {
            if (manysubs.CurrentRow == null) return;
            // Positions follow the manyMrks columns: 0 cnum, 1 uplimit, 2 lolimit, 3 grade.
            uplimit.Text = manysubs.CurrentRow.Cells[1].Value.ToString();
            grade.Text = manysubs.CurrentRow.Cells[3].Value.ToString();
            cnum.Text = manysubs.CurrentRow.Cells[0].Value.ToString();
            lolimit.Text = manysubs.CurrentRow.Cells[2].Value.ToString();
        }
        private void pepGrid() {
            // Hides numpapers, which the view already filters on, and the cnum key. Both columns
            // stay bound, so the click handler can still read cnum.
            manysubs.Columns[4].Visible = false;
            manysubs.Columns[0].Visible = false;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.btnClose = new System.Windows.Forms.Button();
            this.mangrid = new System.Windows.Forms.DataGridView();
            this.papChoose = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.uplimit = new System.Windows.Forms.TextBox();
            this.lolimit = new System.Windows.Forms.TextBox();
            this.grade = new System.Windows.Forms.TextBox();
            this.numpapers = new System.Windows.Forms.TextBox();
            this.cnum = new System.Windows.Forms.TextBox();
            this.upl = new System.Windows.Forms.Label();
            this.lol = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.manysubs = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.mangrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.manysubs)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(445, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 24);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // mangrid
            // 
            this.mangrid.AllowUserToAddRows = false;
            this.mangrid.AllowUserToDeleteRows = false;
            this.mangrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mangrid.Location = new System.Drawing.Point(12, 105);
            this.mangrid.Name = "mangrid";
            this.mangrid.ReadOnly = true;
            this.mangrid.Size = new System.Drawing.Size(480, 268);
            this.mangrid.TabIndex = 1;
            this.mangrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mangrid_CellClick);
            // 
            // papChoose
            // 
            this.papChoose.FormattingEnabled = true;
            this.papChoose.Items.AddRange(new object[] {
            "One",
            "Two",
            "Three"});
            this.papChoose.Location = new System.Drawing.Point(75, 74);
            this.papChoose.Name = "papChoose";
            this.papChoose.Size = new System.Drawing.Size(97, 21);
            this.papChoose.TabIndex = 2;
            this.papChoose.SelectedIndexChanged += new System.EventHandler(this.papChoose_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(40, 13);
            this.label1.TabIndex = 3;
            this.label1.Text = "Papers";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(363, 74);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(76, 25);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // uplimit
            // 
            this.uplimit.Location = new System.Drawing.Point(75, 9);
            this.uplimit.Name = "uplimit";
            this.uplimit.Size = new System.Drawing.Size(97, 20);
            this.uplimit.TabIndex = 5;
            // 
            // lolimit
            // 
            this.lolimit.Location = new System.Drawing.Point(75, 38);
            this.lolimit.Name = "lolimit";
            this.lolimit.Size = new System.Drawing.Size(97, 20);
            this.lolimit.TabIndex = 6;
            // 
            // grade
            // 
            this.grade.Location = new System.Drawing.Point(259, 6);
            this.grade.Name = "grade";
            this.grade.Size = new System.Drawing.Size(97, 20);
            this.grade.TabIndex = 7;
            // 
            // numpapers
            // 
            this.numpapers.Location = new System.Drawing.Point(259, 32);
            this.numpapers.Name = "numpapers";
            this.numpapers.Size = new System.Drawing.Size(97, 20);
            this.numpapers.TabIndex = 8;
            // 
            // cnum
            // 
            this.cnum.Location = new System.Drawing.Point(395, 6);
            this.cnum.Name = "cnum";
            this.cnum.Size = new System.Drawing.Size(32, 20);
            this.cnum.TabIndex = 9;
            this.cnum.Visible = false;
            // 
            // upl
            // 
            this.upl.AutoSize = true;
            this.upl.Location = new System.Drawing.Point(9, 9);
            this.upl.Name = "upl";
            this.upl.Size = new System.Drawing.Size(60, 13);
            this.upl.TabIndex = 10;
            this.upl.Text = "Upper Limit";
            // 
            // lol
            // 
            this.lol.AutoSize = true;
            this.lol.Location = new System.Drawing.Point(9, 45);
            this.lol.Name = "lol";
            this.lol.Size = new System.Drawing.Size(60, 13);
            this.lol.TabIndex = 11;
            this.lol.Text = "Lower Limit";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(205, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Grade";
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(445, 74);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 24);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(193, 74);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(76, 25);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // manysubs
            // 
            this.manysubs.AllowUserToAddRows = false;
            this.manysubs.AllowUserToDeleteRows = false;
            this.manysubs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.manysubs.Location = new System.Drawing.Point(12, 105);
            this.manysubs.Name = "manysubs";
            this.manysubs.ReadOnly = true;
            this.manysubs.Size = new System.Drawing.Size(505, 268);
            this.manysubs.TabIndex = 15;
            this.manysubs.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.manysubs_CellClick);
            // 
            // ptGrades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 451);
            this.ControlBox = false;
            this.Controls.Add(this.manysubs);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lol);
            this.Controls.Add(this.upl);
            this.Controls.Add(this.cnum);
            this.Controls.Add(this.numpapers);
            this.Controls.Add(this.grade);
            this.Controls.Add(this.lolimit);
            this.Controls.Add(this.uplimit);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.papChoose);
            this.Controls.Add(this.mangrid);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximumSize = new System.Drawing.Size(555, 480);
            this.Name = "ptGrades";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Grades";
            this.Load += new System.EventHandler(this.ptGrades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mangrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.manysubs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
