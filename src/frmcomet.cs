/*
 * Lets a class teacher set, for one class, stream, subject and term, the score band and remark for
 * each of nine grades, kept in the gradetab table and reached through OLE DB. On load the form
 * builds the grade list and opens the shared connection from the login form's connection text.
 * fillThem then loads the teacher's tables, numbers the codegot terms in time order and fills the
 * class list. The user types a year, picks a term, class and stream, then a subject; picking a
 * subject loads that subject's gradetab rows into the grid, or first creates and saves nine new
 * rows. Save checks that the bands run down without gaps and writes them back through gradeApt,
 * and two copy buttons fill the grid from an earlier term or another stream first. All handlers
 * share setComet, myConn, gradeApt and py, and the mouse-down handlers attach and detach the
 * selection handlers so lists refilled in code start no loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Collections;

namespace ReportKing
{
	public class frmcomet : System.Windows.Forms.Form
	{
        /// <summary>
        /// One connection for every handler. Each handler opens and closes it around its own
        /// commands, while adapter Fill calls open a closed connection themselves and close it
        /// again.
        /// </summary>
        OleDbConnection myConn;

        OleDbDataAdapter cometApt;

        /// <summary>
        /// Holds every table the form uses under fixed names: the teacher's tables from
        /// login.teacherTables (substake and teachers are read here), plus codegot, gradetab,
        /// subsoffered and comet. A handler removes a named table before refilling it, because Fill
        /// into an existing table would add to the rows already there.
        /// </summary>
        DataSet setComet;

        /// <summary>
        /// The adapter for gradetab. It is replaced on each subject pick and by delete, and Save
        /// Remarks writes through whichever adapter was set last.
        /// </summary>
        OleDbDataAdapter gradeApt;

        /// <summary>
        /// The nine grade labels, best first. Their order fixes the row order of newly created
        /// grading rows, and their count is the number of rows a copied term must have.
        /// </summary>
        ArrayList grades;

        /// <summary>
        /// The termid of the chosen term, set when a class is picked; earlier terms have smaller
        /// termids.
        /// </summary>
        int py;

        /// <summary>
        /// Adapter over codegot, used with a command builder to write the derived tyear, tterm and
        /// termid values back.
        /// </summary>
        OleDbDataAdapter termsApt;


		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label label1;

        private System.Windows.Forms.DataGridView cometGrid;

		private System.Windows.Forms.ComboBox clCombo;

		private System.Windows.Forms.ComboBox strCombo;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.ComboBox subcombo;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Button btnClose;

        private System.Windows.Forms.TextBox acodem;

        private System.Windows.Forms.TextBox subcode1;

        private System.Windows.Forms.Button button1;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.TextBox tyear;

        private System.Windows.Forms.ComboBox tCombo;

        private System.Windows.Forms.Label lyear;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Button btnDelete;

        private System.Windows.Forms.Button btnSaveRemark;

        private System.Windows.Forms.Button btnCopiedTerm;

        private System.Windows.Forms.ComboBox copiedTerm;

        private System.Windows.Forms.TextBox myfilname;

        private System.Windows.Forms.Button btnOtherSteamGrade;

		public frmcomet()
		{
			InitializeComponent();
		}

		private void frmcomet_Load(object sender, System.EventArgs e)
		{
			// The list order matters: new gradetab rows are created in this order, so grid row 0
			// is D1 and save compares each row with the one above it.
			grades = new ArrayList();

			grades.Add("D1");
			grades.Add("D2");
			grades.Add("C3");
			grades.Add("C4");
			grades.Add("C5");
			grades.Add("C6");
			grades.Add("P7");
			grades.Add("P8");
			grades.Add("F9");

			myConn = new OleDbConnection();

			myConn.ConnectionString = login.theCon.Text;

            setComet = new DataSet();

			fillThem();

		}

		/// <summary>
		/// Rebuilds setComet from the teacher's tables, then derives and saves term fields in
		/// codegot, and fills the class list. It needs myConn to be set but closed.
		/// </summary>
		private void fillThem()
		{
            setComet = new DataSet();

			myConn.Open();

			setComet = login.teacherTables(login.currentTcode.Text,myConn);

			string termsQuery = "select * from codegot";

            termsApt = new OleDbDataAdapter(termsQuery,myConn);

			termsApt.Fill(setComet,"codegot");

			// The builder creates the update command from the select, so the two Update calls
			// below can write changed rows.
			OleDbCommandBuilder termsCmd = new OleDbCommandBuilder(termsApt);

			foreach(DataRow row in setComet.Tables["codegot"].Rows)
			{
                // Term names take the form built in tyear_TextChanged, such as "Term-2-" followed
                // by four year digits: index 5 holds the term digit and indexes 7 to 10 hold the
                // year.
                row["tyear"] = row["termname"].ToString().Substring(7, 4);

                row["tterm"] = row["termname"].ToString().Substring(5, 1);
			}

			// This first Update stores tyear and tterm and accepts the changes, so the second
			// Update writes only the termid values.
			termsApt.Update(setComet,"codegot");

			// The sort runs by year, then term. Years are always four digits and terms one digit,
			// so they sort the same as text or as numbers.
			DataRow[] sortedTerms = setComet.Tables["codegot"].Select(null,"tyear,tterm");
			
			// The loop bound is the table row count, which equals sortedTerms.Length because Select
			// with a null filter returns every row.
			for(int i = 0; i < setComet.Tables["codegot"].Rows.Count; i++)
			{
				DataRow row = sortedTerms[i];

				// termid becomes a 1-based rank in time order. For example, three terms of one
				// year and one term of the next get 1, 2, 3 and 4.
				row["termid"] = i + 1;
			}

			termsApt.Update(setComet,"codegot");

			myConn.Close();

			string[] myCol = {"mclass"};
			
			// ToTable with true returns distinct mclass values, so each class appears once;
			// clCombo is Sorted.
			DataTable classes = setComet.Tables["substake"].DefaultView.ToTable(true,myCol);

			foreach(DataRow row in classes.Rows)
			{
				clCombo.Items.Add(row["mclass"]);
			}
		
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Inserts one comet row for the teacher code held in the hidden acodem box, runs the
		/// stored query QryinitFile, reloads that teacher's comet rows and shows only the inserted
		/// combination in the grid.
		/// </summary>
		private void putSub(int scode,int myclass,string stream,string thegrade,string thesub,string theterm)
		{
            string insertSql = "insert into comet (tcode,subcode,subname,stream,mclass,termcode,grade) values(?," + 
				scode + ",?,?," + myclass + ",?,?)";

			myConn.Open();

			OleDbCommand insertCmd = new OleDbCommand(insertSql,myConn);
			
			insertCmd.CommandType = CommandType.Text;

			// OLE DB parameters are positional. They must be added in the order the ? marks
			// appear: tcode, subname, stream, termcode, grade. scode and myclass are joined into
			// the text directly.
			insertCmd.Parameters.AddWithValue("?", this.acodem.Text);
			insertCmd.Parameters.AddWithValue("?", thesub);
			insertCmd.Parameters.AddWithValue("?", stream);
			insertCmd.Parameters.AddWithValue("?", theterm);
			insertCmd.Parameters.AddWithValue("?", thegrade);
			
			try
			{
				insertCmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				// If the insert fails, the connection is closed, the error is shown and nothing in
				// setComet changes.
				myConn.Close();

				MessageBox.Show(ex.Message);

				return;
			}

			this.setComet.Tables.Remove("comet");

			// QryinitFile runs on the still-open connection after the insert succeeds and before
			// the connection closes.
			OleDbCommand cmeC = new OleDbCommand("QryinitFile");

			cmeC.CommandType = CommandType.StoredProcedure;

			cmeC.Connection = myConn;

			cmeC.ExecuteNonQuery();

			myConn.Close();
			
			string cometStr = "select * from comet where tcode = ?";

            cometApt = new OleDbDataAdapter(cometStr, myConn);

            cometApt.SelectCommand.Parameters.AddWithValue("?", acodem.Text);

			cometApt.Fill(setComet,"comet");

            DataView cometIs = new DataView();

			cometIs.Table = setComet.Tables["comet"];

			// The values are joined into the filter text, so a quote inside a subject or stream
			// name is doubled to stay inside its string literal.
			cometIs.RowFilter = "grade = '" + thegrade + 
				"' and mclass = " + myclass + " and stream = '" + stream.Replace("'", "''") + 
				"' and termCode ='" + theterm + "' and subname ='" + thesub.Replace("'", "''") + "'";
		
            // The grid shows only the rows matching the values just inserted.
            cometGrid.DataSource = cometIs;

			this.formatme();
		}

		/// <summary>
		/// Hides columns and sets header titles by position. The bound table must have at least
		/// twelve columns, with 4 and 5 as the upper and lower limits, 6 as the grade and 7 as the
		/// remark. The save and copy handlers use the same positions when they read cells and write
		/// rows.
		/// </summary>
		private void formatme()
		{
 
			cometGrid.Columns[0].Visible = false;
			cometGrid.Columns[1].Visible = false;
			cometGrid.Columns[2].Visible = false;
			cometGrid.Columns[3].Visible = false;
			cometGrid.Columns[4].HeaderText = "Upper Limit";
			cometGrid.Columns[5].HeaderText = "Lower limit";
			cometGrid.Columns[6].HeaderText = "Grade";
            cometGrid.Columns[7].HeaderText = "Remarks";
            cometGrid.Columns[8].Visible = false;
            cometGrid.Columns[9].Visible = false;
            cometGrid.Columns[10].Visible = false;
            cometGrid.Columns[11].Visible = false;
			
		}

		/// <summary>
		/// Loads the comet rows for the teacher code, class, stream and subject, ordered by numbs,
		/// into setComet, then clears the grid columns and reformats them.
		/// </summary>
		private void btnSaveComments_Click(object sender, System.EventArgs e)
		{
			myConn.Open();

			string cometStr = "select * from comet where tcode = ? and mclass =" + 
				Convert.ToInt16(clCombo.SelectedItem.ToString()) + " and stream = ? and subname = ? order by numbs";

            cometApt = new OleDbDataAdapter(cometStr, myConn);

            cometApt.SelectCommand.Parameters.AddWithValue("?", acodem.Text);
            cometApt.SelectCommand.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());
            cometApt.SelectCommand.Parameters.AddWithValue("?", subcombo.SelectedItem.ToString());

			cometApt.Fill(setComet,"comet");

            myConn.Close();

            // The count is read once, so removing index 0 that many times removes every column.
            int cts = cometGrid.ColumnCount;

			for(int i = 0; i < cts ; i ++)
			{
				cometGrid.Columns.RemoveAt(0);
			}

			this.formatme();
			
		}

		/// <summary>
		/// The three calls only check the selections. With nothing selected, SelectedItem is null
		/// and ToString throws NullReferenceException, which shows the message. The comet rows
		/// loaded afterwards depend only on the teacher code.
		/// </summary>
		private void btnViewAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				Convert.ToInt16(clCombo.SelectedItem.ToString());

				strCombo.SelectedItem.ToString();

				subcombo.SelectedItem.ToString();

			}
			catch(NullReferenceException )
			{
				MessageBox.Show("Select all from the dropdown lists");

				return ; 
			}
			
			this.setComet.Tables.Remove("comet");

			string cometStr = "select * from comet where tcode = ? order by numbs";

            cometApt = new OleDbDataAdapter(cometStr, myConn);

            cometApt.SelectCommand.Parameters.AddWithValue("?", acodem.Text);

			cometApt.Fill(setComet,"comet");

			int cts = cometGrid.ColumnCount;

			for(int i = 0; i < cts ; i ++)
			{
				cometGrid.Columns.RemoveAt(0);
			}

			this.formatme();
			
		}

		private void frmcomet_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Every close, including the Main Menu button, opens a new main menu form.
			mainmenu teacher = new mainmenu();

			teacher.Show();
		}

        /// <summary>
        /// Lets only a class teacher of the chosen class and stream build the full subject list:
        /// that class and stream's substake subjects, plus any general subject not already in it.
        /// </summary>
        private void clTeachBtn_Click(object sender, EventArgs e)
        {
            // The single | evaluates both sides. Both are plain property reads, so the result is
            // the same as ||.
            if (clCombo.SelectedIndex == -1 | strCombo.SelectedIndex == -1)
            {
                MessageBox.Show("select both class and stream", "Report King Missing Data");
                return;
            }

            DataTable tSubsTeach = new DataTable();

            string clStrm = "select * from clteachers where tCode = ? and classm = ? and stream = ?";

            OleDbCommand tClPassCmd = new OleDbCommand(clStrm, myConn);
            tClPassCmd.CommandType = CommandType.Text;

            // Only class teachers of the chosen class and stream may go on; login.currentUser.Text is
            // the code matched against clteachers.tCode.
            tClPassCmd.Parameters.AddWithValue("?", login.currentUser.Text);
            tClPassCmd.Parameters.AddWithValue("?", int.Parse(clCombo.SelectedItem.ToString()));
            tClPassCmd.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());

            OleDbDataAdapter tClPass = new OleDbDataAdapter(tClPassCmd);

            tClPass.Fill(tSubsTeach);

            if (tSubsTeach.Rows.Count < 1)
            {
                MessageBox.Show("You are not a class Teacher");

                return;
            }

           
            subcombo.Items.Clear();

            subcombo.Text = "";


            try
            {
                // On the first run there is no subsoffered table yet; the exception from Remove is
                // ignored.
                setComet.Tables.Remove("subsoffered");

            }
            catch (Exception)
            {

            }
            string subsOffr = "";

            string subjs = "";

            // Classes below 5 use subjects whose vcore is not 'A', and class 5 and above use vcore
            // 'A'. The same split applies to the class's own rows and to the general list.
            if (int.Parse(clCombo.SelectedItem.ToString()) < 5)
            {
                subsOffr = "select * from substake where vcore  <> 'A' and mclass=" +
                int.Parse(clCombo.SelectedItem.ToString()) +
                    " and stream = ?";


                subjs = "select * from subsoffered where vcore <> 'A'";
            }
            else
            {
                subsOffr = "select * from substake where vcore ='A' and mclass=" +
                    int.Parse(clCombo.SelectedItem.ToString()) +
                    " and stream = ?";


                subjs = "select * from subsoffered where vcore = 'A'";

            }

            DataTable allSubs = new DataTable();

            OleDbCommand allSubCmd = new OleDbCommand(subjs,myConn);

            allSubCmd.CommandType = CommandType.Text;

            OleDbDataAdapter allSAd = new OleDbDataAdapter(allSubCmd);

            allSAd.Fill(allSubs);

            OleDbCommand leo = new OleDbCommand(subsOffr,myConn);

            leo.CommandType = CommandType.Text;

            leo.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());

            OleDbDataAdapter fetchSubs = new OleDbDataAdapter(leo);

            fetchSubs.Fill(setComet,"subsoffered");

            // New rows are numbered after the fetched ones. For example, 6 fetched rows give the
            // added rows 7, 8 and so on.
            int count = setComet.Tables["subsoffered"].Rows.Count + 1;

            foreach(DataRow dr in allSubs.Rows)
            {
                // A general subject is skipped when a row with the same name is already in the
                // list.
                DataRow[] chk = setComet.Tables["subsoffered"].Select("subname ='"+dr["subname"].ToString()+"'");

                if(chk.Length > 0) { continue; }

                DataRow newRow = setComet.Tables["subsoffered"].NewRow();

                // Values are set by position, so the substake select must return, in order, a
                // number, the user code, the subject name, the file name, the class and the
                // stream. No adapter here writes these rows back.
                newRow[0] = count;

                newRow[1] = login.currentUser.Text;

                newRow[2] = dr["subname"].ToString();

                newRow[3] = dr["filname"].ToString();

                newRow[4] = int.Parse(clCombo.SelectedItem.ToString());

                newRow[5] = strCombo.SelectedItem.ToString();

                setComet.Tables["subsoffered"].Rows.Add(newRow);

                count++;
            }

            foreach(DataRow stmr in setComet.Tables["subsoffered"].Rows )
            {
                subcombo.Items.Add(stmr["subname"].ToString());
            }

            // Class and stream are locked so the subject list stays matched to them.
            clCombo.Enabled = false;

            strCombo.Enabled = false;

            myConn.Close();
        }

        private void subcombo_MouseDown(object sender, MouseEventArgs e)
        {
            if (strCombo.SelectedIndex == -1 | clCombo.SelectedIndex == -1)
            {

                MessageBox.Show("select both class and stream");

                return;
            }

            // The selection handler is attached only after a click with class and stream chosen,
            // so filling or clearing the list in code does not load grades. It is detached first so
            // that repeated clicks leave it attached once.
            subcombo.SelectedIndexChanged -= new System.EventHandler(this.subcombo_SelectedIndexChanged);
            subcombo.SelectedIndexChanged += new System.EventHandler(this.subcombo_SelectedIndexChanged);
        }

        /// <summary>
        /// Detaching the subject handler lets the subject list be cleared without loading grades.
        /// The stream handler is detached and attached again so it is attached exactly once.
        /// </summary>
        private void strCombo_MouseDown(object sender, MouseEventArgs e)
        {
            subcombo.SelectedIndexChanged -= new System.EventHandler(this.subcombo_SelectedIndexChanged);

            strCombo.SelectedIndexChanged -= new System.EventHandler(this.strCombo_SelectedIndexChanged);
            strCombo.SelectedIndexChanged += new System.EventHandler(this.strCombo_SelectedIndexChanged);

            if (clCombo.SelectedIndex == -1)
            {
                MessageBox.Show("select class");

                return;

            }

            subcombo.Items.Clear();
        }

        /// <summary>
        /// Loads the gradetab rows for the chosen class, stream, subject and term into the grid.
        /// When there are none, it first renumbers and saves every gradetab row and then adds and
        /// saves nine new rows for this selection.
        /// </summary>
        private void subcombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.strCombo.SelectedIndex == -1)
            {
                MessageBox.Show("Select stream for which to view comments","Report King Info");

                this.subcombo.SelectedIndexChanged -= new System.EventHandler(this.subcombo_SelectedIndexChanged);
                this.subcombo.SelectedIndex = -1;
                this.subcombo.Text = "";

                return;
            }

            try
            {
                setComet.Tables.Remove("gradetab");
            }
            catch(System.ArgumentException ){ }

            OleDbCommandBuilder xr = new OleDbCommandBuilder(gradeApt);

            string gradeQuery = "mclass = ? and stream = ? and subject = ? and termcode = ?";
            
            gradeQuery = "select * from gradetab where " + gradeQuery;

            gradeApt = new OleDbDataAdapter(gradeQuery, myConn);

            gradeApt.SelectCommand.Parameters.AddWithValue("?", int.Parse(clCombo.SelectedItem.ToString()));
            gradeApt.SelectCommand.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());
            gradeApt.SelectCommand.Parameters.AddWithValue("?", subcombo.SelectedItem.ToString());
            // termcode is the term name followed by the class number. For class 3, that is
            // "Term-1-", the four year digits, then "3". Every query and filter here builds it
            // this way.
            gradeApt.SelectCommand.Parameters.AddWithValue("?", tCombo.SelectedItem.ToString() + clCombo.SelectedItem.ToString());

            gradeApt.Fill(setComet, "gradetab");

            DataRow[] fileList = setComet.Tables["substake"].Select("mclass=" + int.Parse(this.clCombo.SelectedItem.ToString()) + 
                " and stream ='" + strCombo.SelectedItem.ToString().Replace("'", "''") + "' and subname ='" + 
                 subcombo.SelectedItem.ToString().Replace("'", "''") + "'");

            // Takes the first substake row for the selection. Its filname goes into the hidden
            // myfilname box and into any new rows.
            DataRow subjectRow = fileList[0];

            string theFname = subjectRow["filname"].ToString();

            myfilname.Text = subjectRow["filname"].ToString();

            DataRow[] teachers = setComet.Tables["teachers"].Select(null);

            // The initials come from the first row of the teachers table.
            DataRow teacherRow = teachers[0];

            string initials = teacherRow["initials"].ToString(); 
            
            if (setComet.Tables["gradetab"].Rows.Count < 1)
            {
                // Every gradetab row is renumbered 1 to n in id order and saved, and the new rows
                // continue from n + 1. For example, 40 existing rows become ids 1 to 40, and the
                // nine new ones get 41 to 49.
                OleDbDataAdapter gA = new OleDbDataAdapter("select * from gradetab order by id", myConn);

                gA.Fill(setComet, "baru");

                OleDbCommandBuilder grab = new OleDbCommandBuilder(gA);

                int So = 1;

                // Constraints are off while ids change one by one, so any unique constraint on id
                // in setComet does not fire on a temporary duplicate.
                setComet.EnforceConstraints = false;

                foreach (DataRow dr in setComet.Tables["baru"].Rows)
                {
                    dr["id"] = So;

                    So++;
                }

                gA.Update(setComet, "baru");

                setComet.EnforceConstraints = true;

                // The builder lets the Update below insert the new rows through gradeApt.
                OleDbCommandBuilder g = new OleDbCommandBuilder(gradeApt);

                setComet.Tables.Remove("baru");

                IEnumerator myEnumerator = grades.GetEnumerator();

                while (myEnumerator.MoveNext())
                {
                    DataRow sr = setComet.Tables["gradetab"].NewRow();

                    sr["id"] = So;

                    sr["mclass"] = int.Parse(clCombo.SelectedItem.ToString());

                    sr["stream"] = strCombo.SelectedItem.ToString();

                    sr["subject"] = subcombo.SelectedItem.ToString();

                    sr["score"] = myEnumerator.Current.ToString();

                    // The second character of the grade label is its digit: "C4" gives 4 and "F9"
                    // gives 9.
                    sr["scodigit"] = int.Parse(
                        myEnumerator.Current.ToString().Substring(1, 1));

                    sr["termcode"] = tCombo.SelectedItem.ToString() + clCombo.SelectedItem.ToString();

                    sr["filname"] = theFname;

                    // The column name is written as "intitials" and must match the table's column
                    // exactly.
                    sr["intitials"] = initials;

                    setComet.Tables["gradetab"].Rows.Add(sr);

                    So++;
                }

                gradeApt.Update(setComet, "gradetab");
            }

            // Unbinding drops the columns generated for the old source before the new view is
            // bound.
            cometGrid.DataSource = null;

            for (int i = 0; i < cometGrid.ColumnCount; i++)
            {
                cometGrid.Columns.RemoveAt(0);
            }

            DataView cometIs = new DataView();

            cometIs.Table = setComet.Tables["gradetab"];

            cometIs.RowFilter = "mclass = " + int.Parse(clCombo.SelectedItem.ToString()) + " and stream = '" + strCombo.SelectedItem.ToString().Replace("'", "''") +
                "' and subject = '" + subcombo.SelectedItem.ToString().Replace("'", "''") +
                "' and termcode ='" + tCombo.SelectedItem.ToString() + clCombo.SelectedItem.ToString() + "'";

            cometGrid.DataSource = cometIs;
            
            for(int i = 0; i < cometGrid.ColumnCount ; i++)
            {
                // With programmatic sorting, clicking a header does not reorder rows, so grid row
                // i stays in the order the save and copy handlers rely on.
                cometGrid.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            formatme();
        }


        /// <summary>
        /// Needs a term to be chosen first. Fills the streams of the chosen class, sets py from the
        /// chosen term's codegot row, and lists every term with a smaller termid as a source to
        /// copy from. For example, a term with termid 5 lists terms 1 to 4.
        /// </summary>
        private void clCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tCombo.SelectedIndex == -1)
            {
                MessageBox.Show("Select term ", "Missing Current term");

                return;
            }

            this.strCombo.Items.Clear();

            this.strCombo.Text = "";

            this.subcombo.Items.Clear();

            this.subcombo.Text = "";
            

            DataView classView = new DataView();

            classView.Table = setComet.Tables["substake"];

            classView.RowFilter = "mclass=" + int.Parse(this.clCombo.SelectedItem.ToString());

            DataTable classRows = classView.ToTable();

            string[] myCol = { "stream" };

            // Distinct streams from this class's substake rows, one entry each.
            DataTable streams = classRows.DefaultView.ToTable(true, myCol);

            foreach (DataRow dr in streams.Rows)
            {
                strCombo.Items.Add(dr["stream"].ToString());
            }

            copiedTerm.Items.Clear();

            copiedTerm.Text = "";
            
            DataRow[] terSel = setComet.Tables["codegot"].Select("termname ='" + 
                this.tCombo.SelectedItem.ToString() + "'" );
            
            // A term typed here that is not in codegot yet has no termid, so the copy list stays
            // empty.
            if (terSel.Length < 1)
            {
                MessageBox.Show("The Selected term has not yet been Generated");

                return;
            }

            DataRow drTer = terSel[0];

            py = int.Parse(drTer["termid"].ToString());

            DataRow[] ak = setComet.Tables["codegot"].Select("termid < "+ py);

            foreach (DataRow dr in ak)
            {
                copiedTerm.Items.Add(dr["termname"].ToString());
            }

        }

        /// <summary>
        /// Detaches itself so it runs only once after each mouse-down on the stream list. It then
        /// lists the subjects the teacher takes for this class and stream and clears the grid.
        /// </summary>
        private void strCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (clCombo.SelectedIndex == -1)
            {
                MessageBox.Show("select class fro which to view/edit comments");

                return;
            }

            strCombo.SelectedIndexChanged -= new System.EventHandler(this.strCombo_SelectedIndexChanged);
            
            this.subcombo.Items.Clear();

            subcombo.SelectedIndex = -1;

            this.subcombo.Text = "";

            DataRow[] takec = setComet.Tables["substake"].Select("mclass =" + int.Parse(clCombo.SelectedItem.ToString())
                + " and stream = '" + strCombo.SelectedItem.ToString().Replace("'", "''") + "'");

             foreach (DataRow ret in takec)
            {
                subcombo.Items.Add(ret["subname"].ToString());
            }

             this.cometGrid.DataSource = null;
        }

        /// <summary>
        /// Detaching both handlers lets the stream and subject lists be cleared without running
        /// them.
        /// </summary>
        private void clCombo_MouseDown(object sender, MouseEventArgs e)
        {
            subcombo.SelectedIndexChanged -= new System.EventHandler(this.subcombo_SelectedIndexChanged);
            
            strCombo.SelectedIndexChanged -= new System.EventHandler(this.strCombo_SelectedIndexChanged);

            this.subcombo.Items.Clear();

            this.strCombo.Items.Clear();
        }

        /// <summary>
        /// Rebuilds the term list each time the year text changes. Only a four-character whole
        /// number produces the three names, in the "Term-n-" plus year form that fillThem later
        /// takes apart by position.
        /// </summary>
        private void tyear_TextChanged(object sender, EventArgs e)
        {
            tCombo.Items.Clear();

            tCombo.Text = "";

            if(tyear.Text.Length != 4)
            {
                return;
            }

            int checkTyear = 0;

            if(!int.TryParse(tyear.Text,out checkTyear))
            {
                MessageBox.Show("Enter Valid Year","Report King Info");

                return;
            }

            tCombo.Items.Add("Term-1-" + checkTyear.ToString());

            tCombo.Items.Add("Term-2-" + checkTyear.ToString());

            tCombo.Items.Add("Term-3-" + checkTyear.ToString());
        }

        /// <summary>
        /// Deletes the gradetab rows for the chosen subject, stream and termcode; the class is part
        /// of termcode. It then reloads every gradetab row in id order.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            string gradeDel = "delete * from gradetab where subject = ? and stream = ? and termcode = ?";

            try
            {
                // If the connection is already open, Open throws, and the error is ignored so the
                // delete still runs.
                this.myConn.Open();

            }
            catch (Exception)
            {

            }

            try
            {
                OleDbCommand myDeleteRemarks = new OleDbCommand(gradeDel,myConn);
            
                myDeleteRemarks.CommandType = CommandType.Text;

                myDeleteRemarks.Parameters.AddWithValue("?", subcombo.SelectedItem.ToString());
                myDeleteRemarks.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());
                myDeleteRemarks.Parameters.AddWithValue("?", tCombo.SelectedItem.ToString() + clCombo.SelectedItem.ToString());

                myDeleteRemarks.ExecuteNonQuery();

                this.setComet.Tables.Remove("gradetab");

                string gradorF = "select * from gradetab order by id";

                // gradeApt now selects the whole table, so a later save writes through this wider
                // adapter.
                gradeApt = new OleDbDataAdapter(gradorF, myConn);

                gradeApt.Fill(setComet, "gradetab");
            }
            catch(NullReferenceException)
            {
                MessageBox.Show("Select all from the dropdown lists");
            }
            finally
            {
                myConn.Close();
            }

            cometGrid.DataSource = null;
        }

        private void sayMissingInfo()
        {
            MessageBox.Show("Fill in all the remarks and limits", "Report King Missing info");
        }

        private void sayInconsistent()
        {
            MessageBox.Show("Your marks are inconsistent","report king info");
        }

        /// <summary>
        /// Checks the grid and writes the limits and remarks into the matching gradetab rows, then
        /// saves them through gradeApt.
        /// </summary>
        private void btnSaveRemark_Click(object sender, EventArgs e)
        {
            if (tCombo.SelectedIndex == -1 || subcombo.SelectedIndex == -1)
            {
                MessageBox.Show("Select all from the dropdown lists");

                return;
            }

            int myChk = 0;

            foreach (DataGridViewRow row in this.cometGrid.Rows)
            {
                // Every row needs whole-number limits in cells 4 and 5 and a remark in cell 7
                // before any band check runs.
                if (row.Cells[4].Value.ToString().Trim() == "" || !int.TryParse(row.Cells[4].Value.ToString().Trim() , out myChk))
                {
                    this.sayMissingInfo();

                    return;
                }

                if (row.Cells[5].Value.ToString().Trim() == "" || !int.TryParse(row.Cells[5].Value.ToString().Trim() , out myChk))
                {
                    this.sayMissingInfo();

                    return;
                }

                if (row.Cells[7].Value.ToString().Trim() == "")
                {
                    this.sayMissingInfo();
                    
                    return;
                }
            }

             int upper = 100;

            // rowIndex walks the rows beside the foreach. It compares each row with the one above.
            int rowIndex = 0;

            foreach(DataGridViewRow dr in cometGrid.Rows)
            {

                upper = int.Parse(cometGrid.Rows[rowIndex].Cells[4].Value.ToString());

                int lower = int.Parse(cometGrid.Rows[rowIndex].Cells[5].Value.ToString());

                int gap = upper - lower;

                // Each band must span at least one mark, so upper must be greater than lower.
                if ( gap < 1)
                {
                    MessageBox.Show("Please check your intervals again", "report king info");

                    return;
                }

                if (rowIndex == 0)
                {
                    rowIndex++;

                    continue;
                }

                // Bands must fall with no gap or overlap: a row's upper limit plus one must equal
                // the lower limit of the row above. With D1 at 100 to 80, D2's upper must be 79;
                // an upper of 80 names D1 in the message.
                if (upper + 1 != int.Parse(cometGrid.Rows[rowIndex-1].Cells[5].Value.ToString()))
                {
                    MessageBox.Show("Type a correct lower limit on "+cometGrid.Rows[rowIndex-1].Cells[6].Value.ToString()+" grade", "Report King info");

                    return;
                }

                rowIndex++;
            }

            DataTable gRem = setComet.Tables["gradetab"];

            // The rows are paired by index, so grid row i is written to gradeRows[i], using cells
            // 4, 5 and 7.
            DataRow[] gradeRows = gRem.Select("stream ='" + strCombo.SelectedItem.ToString().Replace("'", "''") + "' and subject = '" +
                       subcombo.SelectedItem.ToString().Replace("'", "''") + "' and termcode ='" + tCombo.SelectedItem.ToString() +
                        clCombo.SelectedItem.ToString() + "'");

            OleDbCommandBuilder micol = new OleDbCommandBuilder(gradeApt);

            for (int i = 0; i < gradeRows.Length; i++)
            {
                DataRow gradeRow = gradeRows[i];

                cometGrid.Rows[i].Selected = true;

                gradeRow[4] = int.Parse(cometGrid.Rows[i].Cells[4].Value.ToString());

                gradeRow[5] = int.Parse(cometGrid.Rows[i].Cells[5].Value.ToString());

                // The remark is lowercased and then given a capital first letter, so "GOOD WORK"
                // becomes "Good work".
                gradeRow[7] = UppercaseFirst(cometGrid.Rows[i].Cells[7].Value.ToString().ToLower());
            }

            gradeApt.Update(setComet, "gradetab");
            
            MessageBox.Show("Remarks were successfully saved");
 
        }

        /// <summary>
        /// Returns s with its first character in upper case and the rest unchanged. Null or empty
        /// input gives an empty string.
        /// </summary>
        public string UppercaseFirst(string s)
        {
            // Check for empty string.
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }
            // Return char and concat substring.
            return char.ToUpper(s[0]) + s.Substring(1);
        }

       

        private void btnCopiedTerm_Click(object sender, EventArgs e)
        {
            // An unfinished cell edit is dropped first, so it cannot overwrite the copied values.
            this.cometGrid.CancelEdit();

            if (copiedTerm.SelectedIndex == -1)
            {
                MessageBox.Show("Select term from which to copy remarks", "Report King Missing Term");

                return;
            }

            DataRow[] mstCop = setComet.Tables["codegot"].Select("termname = '" + copiedTerm.SelectedItem.ToString()+"'");

            DataRow dr = mstCop[0];

            int py = int.Parse(dr["termid"].ToString());

            // The source rows share this class, subject and stream, under the earlier term name
            // plus the class number, ordered by id.
            string remoCopy = "select * from gradetab where termcode = ? and subject = ? and stream = ? and mclass =" +
                int.Parse(clCombo.SelectedItem.ToString()) + 
                " order by id";

            DataTable CopyGradeRem = new DataTable();

            OleDbDataAdapter mycpyGr = new OleDbDataAdapter(remoCopy, myConn);

            mycpyGr.SelectCommand.Parameters.AddWithValue("?", copiedTerm.SelectedItem.ToString() + clCombo.SelectedItem.ToString());
            mycpyGr.SelectCommand.Parameters.AddWithValue("?", subcombo.SelectedItem.ToString());
            mycpyGr.SelectCommand.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());

            mycpyGr.Fill(CopyGradeRem);

            // A copy is made only when the earlier term has exactly one row per grade, that is,
            // nine rows.
            if (CopyGradeRem.Rows.Count != grades.Count)
            {
                MessageBox.Show("There are no records for that term");

                return;
            }

            DataRow[] CopyGradeRemRow = CopyGradeRem.Select(null);

            for(int i = 0; i < CopyGradeRemRow.Length ; i++)
            {
                DataRow pos = CopyGradeRemRow[i];

                cometGrid.Rows[i].Selected = true;

                cometGrid.Rows[i].Cells[4].Value = pos[4].ToString();

                cometGrid.Rows[i].Cells[5].Value = pos[5].ToString();

                cometGrid.Rows[i].Cells[7].Value = pos[7].ToString();
            }

            // EndCurrentEdit pushes the typed cell values into the bound rows. Nothing reaches the
            // database until Save Remarks.
            this.BindingContext[cometGrid.DataSource].EndCurrentEdit();
            cometGrid.Refresh();
            cometGrid.Parent.Refresh();
        }

        private void btnOtherSteamGrade_Click(object sender, EventArgs e)
        {
            // Copies cells 4, 5 and 7 from rows of the same class, subject and term in any other
            // stream, in id order, into the grid.
            if (tCombo.SelectedIndex == -1 || subcombo.SelectedIndex == -1)
            {
                MessageBox.Show("Select all from the dropdown lists");

                return;
            }

            // Rows from every other stream of this class and subject are fetched in id order.
            string remoCopy = "select * from gradetab where termcode = ? and subject = ? and stream <> ? and mclass =" +
                int.Parse(clCombo.SelectedItem.ToString()) +
                " order by id";

            DataTable CopyGradeRem = new DataTable();

            OleDbDataAdapter mycpyGr = new OleDbDataAdapter(remoCopy, myConn);

            mycpyGr.SelectCommand.Parameters.AddWithValue("?", tCombo.SelectedItem.ToString() + clCombo.SelectedItem.ToString());
            mycpyGr.SelectCommand.Parameters.AddWithValue("?", subcombo.SelectedItem.ToString());
            mycpyGr.SelectCommand.Parameters.AddWithValue("?", strCombo.SelectedItem.ToString());

            mycpyGr.Fill(CopyGradeRem);

            if (CopyGradeRem.Rows.Count == 0)
            {
                MessageBox.Show("There are no records for that term");
                
                return;
            }

            DataRow[] CopyGradeRemRow = CopyGradeRem.Select(null);

            for (int i = 0; i < CopyGradeRemRow.Length; i++)
            {
                // At most grades.Count rows, nine, are copied; fewer source rows fill only the top
                // rows.
                if (i == grades.Count) { break; }

                DataRow pos = CopyGradeRemRow[i];

                cometGrid.Rows[i].Selected = true;

                cometGrid.Rows[i].Cells[4].Value = pos[4].ToString();

                cometGrid.Rows[i].Cells[5].Value = pos[5].ToString();

                cometGrid.Rows[i].Cells[7].Value = pos[7].ToString();
            }

            this.BindingContext[cometGrid.DataSource].EndCurrentEdit();
            cometGrid.Refresh();
            cometGrid.Parent.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires events. The three list boxes get MouseDown and
        /// SelectedIndexChanged handlers, the year box gets TextChanged, and the buttons get Click;
        /// tCombo has no handler. The grid does not let users add or delete rows, so its rows
        /// always match the bound rows that save and copy index.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.cometGrid = new System.Windows.Forms.DataGridView();
            this.clCombo = new System.Windows.Forms.ComboBox();
            this.strCombo = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.subcombo = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.acodem = new System.Windows.Forms.TextBox();
            this.subcode1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.tyear = new System.Windows.Forms.TextBox();
            this.tCombo = new System.Windows.Forms.ComboBox();
            this.lyear = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSaveRemark = new System.Windows.Forms.Button();
            this.btnCopiedTerm = new System.Windows.Forms.Button();
            this.copiedTerm = new System.Windows.Forms.ComboBox();
            this.myfilname = new System.Windows.Forms.TextBox();
            this.btnOtherSteamGrade = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.cometGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(102, 117);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select Class";
            // 
            // cometGrid
            // 
            this.cometGrid.AllowUserToAddRows = false;
            this.cometGrid.AllowUserToDeleteRows = false;
            this.cometGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.cometGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cometGrid.Location = new System.Drawing.Point(105, 160);
            this.cometGrid.Name = "cometGrid";
            this.cometGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.cometGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cometGrid.Size = new System.Drawing.Size(533, 278);
            this.cometGrid.TabIndex = 3;
            // 
            // clCombo
            // 
            this.clCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clCombo.FormattingEnabled = true;
            this.clCombo.Location = new System.Drawing.Point(105, 133);
            this.clCombo.Name = "clCombo";
            this.clCombo.Size = new System.Drawing.Size(62, 21);
            this.clCombo.Sorted = true;
            this.clCombo.TabIndex = 4;
            this.clCombo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.clCombo_MouseDown);
            this.clCombo.SelectedIndexChanged += new System.EventHandler(this.clCombo_SelectedIndexChanged);
            // 
            // strCombo
            // 
            this.strCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.strCombo.FormattingEnabled = true;
            this.strCombo.Location = new System.Drawing.Point(199, 133);
            this.strCombo.Name = "strCombo";
            this.strCombo.Size = new System.Drawing.Size(108, 21);
            this.strCombo.TabIndex = 5;
            this.strCombo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.strCombo_MouseDown);
            this.strCombo.SelectedIndexChanged += new System.EventHandler(this.strCombo_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(196, 117);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Select Stream";
            // 
            // subcombo
            // 
            this.subcombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.subcombo.FormattingEnabled = true;
            this.subcombo.Location = new System.Drawing.Point(313, 133);
            this.subcombo.Name = "subcombo";
            this.subcombo.Size = new System.Drawing.Size(195, 21);
            this.subcombo.TabIndex = 7;
            this.subcombo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.subcombo_MouseDown);
            this.subcombo.SelectedIndexChanged += new System.EventHandler(this.subcombo_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(319, 117);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Select a Subject";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnClose.Location = new System.Drawing.Point(625, 555);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(115, 28);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "Main Menu";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // acodem
            // 
            this.acodem.Location = new System.Drawing.Point(12, 12);
            this.acodem.Name = "acodem";
            this.acodem.Size = new System.Drawing.Size(100, 20);
            this.acodem.TabIndex = 0;
            this.acodem.Visible = false;
            // 
            // subcode1
            // 
            this.subcode1.Location = new System.Drawing.Point(139, 12);
            this.subcode1.Name = "subcode1";
            this.subcode1.Size = new System.Drawing.Size(62, 20);
            this.subcode1.TabIndex = 17;
            this.subcode1.Visible = false;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.button1.Location = new System.Drawing.Point(504, 554);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(115, 28);
            this.button1.TabIndex = 19;
            this.button1.Text = "&Help";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.label8.Location = new System.Drawing.Point(200, 32);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(313, 25);
            this.label8.TabIndex = 21;
            this.label8.Text = "Adjust Grading and Remarks";
            // 
            // tyear
            // 
            this.tyear.Location = new System.Drawing.Point(105, 81);
            this.tyear.MaxLength = 4;
            this.tyear.Name = "tyear";
            this.tyear.Size = new System.Drawing.Size(86, 20);
            this.tyear.TabIndex = 22;
            this.tyear.TextChanged += new System.EventHandler(this.tyear_TextChanged);
            // 
            // tCombo
            // 
            this.tCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tCombo.FormattingEnabled = true;
            this.tCombo.Location = new System.Drawing.Point(313, 80);
            this.tCombo.Name = "tCombo";
            this.tCombo.Size = new System.Drawing.Size(107, 21);
            this.tCombo.TabIndex = 23;
            // 
            // lyear
            // 
            this.lyear.AutoSize = true;
            this.lyear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lyear.Location = new System.Drawing.Point(102, 65);
            this.lyear.Name = "lyear";
            this.lyear.Size = new System.Drawing.Size(33, 13);
            this.lyear.TabIndex = 24;
            this.lyear.Text = "Year";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(310, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 13);
            this.label4.TabIndex = 25;
            this.label4.Text = "Term";
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnDelete.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.Location = new System.Drawing.Point(105, 554);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 28);
            this.btnDelete.TabIndex = 26;
            this.btnDelete.Text = "Delete Remarks";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSaveRemark
            // 
            this.btnSaveRemark.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSaveRemark.ForeColor = System.Drawing.Color.Blue;
            this.btnSaveRemark.Location = new System.Drawing.Point(528, 444);
            this.btnSaveRemark.Name = "btnSaveRemark";
            this.btnSaveRemark.Size = new System.Drawing.Size(110, 28);
            this.btnSaveRemark.TabIndex = 27;
            this.btnSaveRemark.Text = "Save Remarks";
            this.btnSaveRemark.UseVisualStyleBackColor = true;
            this.btnSaveRemark.Click += new System.EventHandler(this.btnSaveRemark_Click);
            // 
            // btnCopiedTerm
            // 
            this.btnCopiedTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCopiedTerm.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.btnCopiedTerm.Location = new System.Drawing.Point(644, 339);
            this.btnCopiedTerm.Name = "btnCopiedTerm";
            this.btnCopiedTerm.Size = new System.Drawing.Size(96, 67);
            this.btnCopiedTerm.TabIndex = 28;
            this.btnCopiedTerm.Text = "Use Comments for a previous Term";
            this.btnCopiedTerm.UseVisualStyleBackColor = true;
            this.btnCopiedTerm.Click += new System.EventHandler(this.btnCopiedTerm_Click);
            // 
            // copiedTerm
            // 
            this.copiedTerm.FormattingEnabled = true;
            this.copiedTerm.Location = new System.Drawing.Point(644, 312);
            this.copiedTerm.Name = "copiedTerm";
            this.copiedTerm.Size = new System.Drawing.Size(96, 21);
            this.copiedTerm.TabIndex = 29;
            // 
            // myfilname
            // 
            this.myfilname.Location = new System.Drawing.Point(596, 80);
            this.myfilname.Name = "myfilname";
            this.myfilname.Size = new System.Drawing.Size(62, 20);
            this.myfilname.TabIndex = 30;
            this.myfilname.Visible = false;
            // 
            // btnOtherSteamGrade
            // 
            this.btnOtherSteamGrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOtherSteamGrade.ForeColor = System.Drawing.Color.FromArgb(192, 64, 0);
            this.btnOtherSteamGrade.Location = new System.Drawing.Point(644, 444);
            this.btnOtherSteamGrade.Name = "btnOtherSteamGrade";
            this.btnOtherSteamGrade.Size = new System.Drawing.Size(96, 67);
            this.btnOtherSteamGrade.TabIndex = 31;
            this.btnOtherSteamGrade.Text = "Use Grading from another Stream";
            this.btnOtherSteamGrade.UseVisualStyleBackColor = true;
            this.btnOtherSteamGrade.Click += new System.EventHandler(this.btnOtherSteamGrade_Click);
            // 
            // frmcomet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LemonChiffon;
            this.ClientSize = new System.Drawing.Size(749, 594);
            this.Controls.Add(this.btnOtherSteamGrade);
            this.Controls.Add(this.myfilname);
            this.Controls.Add(this.copiedTerm);
            this.Controls.Add(this.btnCopiedTerm);
            this.Controls.Add(this.btnSaveRemark);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lyear);
            this.Controls.Add(this.tCombo);
            this.Controls.Add(this.tyear);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.subcode1);
            this.Controls.Add(this.acodem);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.subcombo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.strCombo);
            this.Controls.Add(this.clCombo);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cometGrid);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(757, 622);
            this.Name = "frmcomet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "   ";
            this.Load += new System.EventHandler(this.frmcomet_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmcomet_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.cometGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
