/*
 * Provides a Windows Forms screen that keeps the teachers table, and the full name on matching
 * users rows, in step with an OleDb database. On load both tables are filled into one DataSet, and
 * the teachers table is bound to the grid. Clicking a row copies its values into the edit fields
 * and its key into the hidden tcode box. Add, update and delete change rows in the DataSet and
 * write them back through the adapters with command builders, while the search box swaps in a
 * filtered view. Closing the form clears substake rows with mclass 0 and opens the main menu.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Management;
using System.Linq;
using System.Windows.Forms;

namespace ReportKing
{
	public class teachers : Form
	{
		/// <summary>
		/// Holds the ctusers and teachers tables filled in prepTables; the handlers read and edit
		/// rows here before writing them back.
		/// </summary>
		private DataSet mains;
		private OleDbDataAdapter usersApt;
		private OleDbDataAdapter teachersApt;
		private OleDbDataAdapter subst;
		private OleDbConnection myConn;
		private OleDbDataAdapter subofs;
		private DataView subview;
		private DataView searchView;
		private bool alls;
		private OleDbCommandBuilder cbAll;
		private string pat;
		private IContainer components;
		private Button btnClose;
		private DataGridView teachview;
		private TextBox othernames;
		private Label label1;
		private TextBox tcode;
		private TextBox surname;
		private Label label2;
		private ComboBox cmbtitle;
		private Label label4;
		private ComboBox cmbGender;
		private Label label5;
		private Label label3;
		private TextBox qualifications;
		private Button btnAddTeacher;
		private Button btnClear;
		private Button btnUpTecs;
		private TextBox tSearch;
		private GroupBox TeachButtons;
		private GroupBox respGroup;
		private Button btnAddRes;
		private Button btnDeleteRes;
		private TextBox resptex;
		private Label label8;
		private Label label6;
		private Label showclass;
		private Label label7;
		private TextBox tname;
		private Button btnDelTeacher;
		private TextBox initials;
		private Label label9;
		private Button btnHelp;

		public teachers()
		{
			InitializeComponent();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void teachers_Load(object sender, EventArgs e)
		{
			// The connection is not opened here, because Fill opens a closed connection for each
			// query and closes it again.
			myConn = new OleDbConnection();
			mains = new DataSet();
			myConn.ConnectionString = login.theCon.Text;
			alls = false;
			prepTables();
		}

		private void prepTables()
		{
			string usersQuery = "select * from users";
			usersApt = new OleDbDataAdapter(usersQuery, myConn);
			usersApt.Fill(mains, "ctusers");
			string teachersQuery = "select * from teachers";
			teachersApt = new OleDbDataAdapter(teachersQuery, myConn);
			teachersApt.Fill(mains, "teachers");
			// Column positions follow the select * order, which formatme and the grid click
			// handler read by index: tcode, title, surname, othernames, qualifications, initials,
			// gender.
			teachview.DataSource = mains.Tables["teachers"];
			formatme();
		}

		private void teachview_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (teachview.CurrentRow == null)
			{
				return;
			}
			surname.Text = teachview.CurrentRow.Cells[2].Value.ToString();
			othernames.Text = teachview.CurrentRow.Cells[3].Value.ToString();
			int num = 0;
			// The stored title is matched to its position in the list. If no entry matches, none
			// is selected.
			cmbtitle.SelectedIndex = -1;
			foreach (string title in cmbtitle.Items)
			{
				if (teachview.CurrentRow.Cells[1].Value.ToString() == title)
				{
					cmbtitle.SelectedIndex = num;
					break;
				}
				num++;
			}
			qualifications.Text = teachview.CurrentRow.Cells[4].Value.ToString();
			initials.Text = teachview.CurrentRow.Cells[5].Value.ToString();
			num = 0;
			cmbGender.SelectedIndex = -1;
			foreach (string gender in cmbGender.Items)
			{
				if (teachview.CurrentRow.Cells[6].Value.ToString() == gender)
				{
					cmbGender.SelectedIndex = num;
					break;
				}
				num++;
			}
			// The key is copied last. A non-empty tcode marks a selected teacher, which Update and
			// Delete need and which makes Add return at once.
			tcode.Text = teachview.CurrentRow.Cells[0].Value.ToString();
			formatme();
		}

		private void formatme()
		{
			// The key and qualifications columns are hidden, and the rest get readable headers.
			teachview.Columns[0].Visible = false;
			teachview.Columns[1].Visible = true;
			teachview.Columns[1].HeaderText = "Title";
			teachview.Columns[2].Visible = true;
			teachview.Columns[2].HeaderText = "Surname";
			teachview.Columns[3].Visible = true;
			teachview.Columns[3].HeaderText = "Other Names";
			teachview.Columns[4].Visible = false;
			teachview.Columns[5].Visible = true;
			teachview.Columns[5].HeaderText = "Initials";
			teachview.Columns[6].Visible = true;
			teachview.Columns[6].HeaderText = "Gender";
		}

		private void tSearch_TextChanged(object sender, EventArgs e)
		{
			searchView = new DataView();
			searchView.Table = mains.Tables["teachers"];
			// Surname and other names are joined with no space, and single quotes are doubled so a
			// name like O'Hara stays inside the literal. Typing thann gives like '%thann%', which
			// matches Smith with Ann only through the join, SmithAnn.
			searchView.RowFilter = "surname+othernames like " + "'%" + tSearch.Text.Replace("'", "''") + "%'";
			// A new view is built on each keystroke. An empty box gives like '%%', which matches
			// any joined name.
			teachview.DataSource = searchView;
		}

		private void btnAddTeacher_Click(object sender, EventArgs e)
		{
			// Add works only with no teacher selected, so after a grid click Clear Fields must be
			// pressed first.
			if (tcode.Text != "")
			{
				return;
			}
			// With tcode empty here, this finds only rows whose code is the empty string.
			DataRow[] array = mains.Tables["teachers"].Select("tCode = '" + tcode.Text + "'");
			if (array.Length > 0)
			{
				return;
			}
			if (surname.Text == "" || othernames.Text == "")
			{
				MessageBox.Show("Fill all fields");
				return;
			}
			// A new code is the row count plus one, a dash and the first letters of surname and
			// other names, stepped up until unused. With 12 rows, Smith and Ann give 13-SA, or
			// 14-SA if 13-SA exists. The empty-name check above keeps Substring from failing.
			int num = mains.Tables["teachers"].Rows.Count + 1;
			string code = "-" + surname.Text.Substring(0, 1) + othernames.Text.Substring(0, 1);
			bool searching = true;
			while (searching)
			{
				string candidate = num.ToString() + code;
				DataRow[] taken = mains.Tables["teachers"].Select("tcode='" + candidate + "'");
				if (taken.Length > 0)
				{
					num++;
					continue;
				}
				code = candidate;
				searching = false;
			}
			// The builder derives insert, update and delete commands for teachersApt from its
			// select query.
			cbAll = new OleDbCommandBuilder(teachersApt);
			DataRow dataRow = mains.Tables["teachers"].NewRow();
			try
			{
				dataRow["tcode"] = code;
				dataRow["title"] = cmbtitle.Text;
				// With no gender picked, SelectedItem is null and this throws before the row is
				// added.
				dataRow["gender"] = cmbGender.SelectedItem.ToString();
				dataRow["surname"] = surname.Text;
				dataRow["othernames"] = othernames.Text;
				dataRow["qualifications"] = qualifications.Text;
				dataRow["initials"] = initials.Text;
				mains.Tables["teachers"].Rows.Add(dataRow);
				teachersApt.Update(mains, "teachers");
			}
			catch (Exception ex)
			{
				// A row that was never added lacks a field; one that was added failed in the
				// database, and is dropped so that no later update retries it.
				MessageBox.Show(dataRow.RowState == DataRowState.Detached ? "Fill all fields" : ex.Message);
				// RejectChanges reverts every pending change in the teachers table, not just this
				// row.
				mains.Tables["teachers"].RejectChanges();
				return;
			}
			btnClear.PerformClick();
		}

		private void btnDelTeacher_Click(object sender, EventArgs e)
		{
			if (tcode.Text == "")
			{
				MessageBox.Show("select Teacher to delete");
				return;
			}
			if (MessageBox.Show("The Teacher will be deleted PERMANENTLY from all classes and responsibilities.\nAre you sure you want to continue? This operation is irreversible.", "Report King Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.No)
			{
				return;
			}
			try
			{
				myConn.Open();
			}
			catch (Exception)
			{
			}
			// Only the first row with this tcode is deleted, and the change is written through
			// teachersApt.
			DataRow[] array = mains.Tables["teachers"].Select("tcode='" + tcode.Text + "'");
			DataRow dataRow = array[0];
			// Creating the builder attaches it to teachersApt, which is enough for Update to get a
			// delete command.
			new OleDbCommandBuilder(teachersApt);
			dataRow.Delete();
			try
			{
				teachersApt.Update(mains, "teachers");
			}
			finally
			{
				// Update leaves a connection it found open still open, so it is closed here
				// whether or not the update succeeds.
				myConn.Close();
			}
			btnClear.PerformClick();
		}

		private void btnUpTecs_Click(object sender, EventArgs e)
		{
			if (tcode.Text == "")
			{
				MessageBox.Show("Select Teacher from List to update", "Report King Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			cbAll = new OleDbCommandBuilder(teachersApt);
			DataRow[] array = mains.Tables["teachers"].Select("tCode = '" + tcode.Text + "'");
			DataRow dataRow = array[0];
			// SelectedItem is used here, while Add reads cmbtitle.Text. A stored title or gender
			// that is not in the list stays as it is until one is picked.
			dataRow["title"] = cmbtitle.SelectedItem == null ? dataRow["title"] : cmbtitle.SelectedItem.ToString();
			dataRow["gender"] = cmbGender.SelectedItem == null ? dataRow["gender"] : cmbGender.SelectedItem.ToString();
			dataRow["surname"] = surname.Text;
			dataRow["othernames"] = othernames.Text;
			dataRow["qualifications"] = qualifications.Text;
			dataRow["initials"] = initials.Text;
			// The teachers row is written first. The linked users row gets the new full name only
			// afterwards, for example Smith Ann.
			teachersApt.Update(mains, "teachers");
			try
			{
				myConn.Open();
			}
			catch (Exception)
			{
			}
			DataRow[] users = mains.Tables["ctusers"].Select("tcode ='" + tcode.Text + "'");
			if (users.Length > 0)
			{
				new OleDbCommandBuilder(usersApt);
				// Only the first users row with this code is changed.
				DataRow user = users[0];
				user["fulname"] = surname.Text + " " + othernames.Text;
				usersApt.Update(mains, "ctusers");
			}
			myConn.Close();
			btnClear.PerformClick();
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			cmbtitle.SelectedIndex = -1;
			cmbtitle.Text = "";
			cmbGender.Text = "";
			cmbGender.SelectedIndex = -1;
			surname.Clear();
			othernames.Clear();
			qualifications.Clear();
			initials.Clear();
			// Emptying tcode returns the form to adding a new teacher.
			tcode.Clear();
		}

		private void teachers_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				myConn.Open();
			}
			catch (Exception)
			{
			}
			// This runs on every close, including through Main Menu, since Close raises
			// FormClosing; afterwards a new main menu is shown.
			string cmdText = "delete from substake where mclass = 0";
			OleDbCommand oleDbCommand = new OleDbCommand(cmdText, myConn);
			oleDbCommand.CommandType = CommandType.Text;
			oleDbCommand.ExecuteNonQuery();
			myConn.Close();
			mainmenu mainmenu = new mainmenu();
			mainmenu.Show();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The title and gender lists use DropDownList, so their Text is one of the listed items or
		/// empty. tcode, tname and the responsibilities group start hidden. Grid clicks, search
		/// typing, the main buttons, Load and FormClosing are wired to the handlers above.
		/// </summary>
		private void InitializeComponent()
		{
			btnClose = new Button();
			teachview = new DataGridView();
			othernames = new TextBox();
			label1 = new Label();
			tcode = new TextBox();
			surname = new TextBox();
			label2 = new Label();
			cmbtitle = new ComboBox();
			label4 = new Label();
			cmbGender = new ComboBox();
			label5 = new Label();
			label3 = new Label();
			qualifications = new TextBox();
			btnAddTeacher = new Button();
			btnClear = new Button();
			btnUpTecs = new Button();
			tSearch = new TextBox();
			TeachButtons = new GroupBox();
			label9 = new Label();
			initials = new TextBox();
			label6 = new Label();
			btnDelTeacher = new Button();
			respGroup = new GroupBox();
			btnAddRes = new Button();
			btnDeleteRes = new Button();
			resptex = new TextBox();
			label8 = new Label();
			showclass = new Label();
			label7 = new Label();
			tname = new TextBox();
			btnHelp = new Button();
			((System.ComponentModel.ISupportInitialize)teachview).BeginInit();
			TeachButtons.SuspendLayout();
			respGroup.SuspendLayout();
			SuspendLayout();
			btnClose.BackColor = Color.LemonChiffon;
			btnClose.Location = new Point(620, 560);
			btnClose.Name = "btnClose";
			btnClose.Size = new Size(106, 25);
			btnClose.TabIndex = 0;
			btnClose.Text = "Main Menu";
			btnClose.UseVisualStyleBackColor = false;
			btnClose.Click += new EventHandler(btnClose_Click);
			teachview.AllowUserToAddRows = false;
			teachview.AllowUserToDeleteRows = false;
			teachview.BackgroundColor = SystemColors.ActiveBorder;
			teachview.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			teachview.Location = new Point(10, 265);
			teachview.MultiSelect = false;
			teachview.Name = "teachview";
			teachview.ReadOnly = true;
			teachview.Size = new Size(716, 289);
			teachview.TabIndex = 1;
			teachview.CellClick += new DataGridViewCellEventHandler(teachview_CellClick);
			othernames.Location = new Point(108, 103);
			othernames.Name = "othernames";
			othernames.Size = new Size(132, 20);
			othernames.TabIndex = 2;
			label1.AutoSize = true;
			label1.Location = new Point(47, 71);
			label1.Name = "label1";
			label1.Size = new Size(56, 13);
			label1.TabIndex = 3;
			label1.Text = "Surname";
			tcode.Location = new Point(473, 8);
			tcode.Name = "tcode";
			tcode.Size = new Size(59, 20);
			tcode.TabIndex = 4;
			tcode.Visible = false;
			surname.Location = new Point(108, 71);
			surname.Name = "surname";
			surname.Size = new Size(132, 20);
			surname.TabIndex = 5;
			label2.AutoSize = true;
			label2.Location = new Point(23, 106);
			label2.Name = "label2";
			label2.Size = new Size(80, 13);
			label2.TabIndex = 6;
			label2.Text = "Other Names";
			cmbtitle.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbtitle.FormattingEnabled = true;
			cmbtitle.Items.AddRange(new object[]
			{
				"Mr.",
				"Mrs.",
				"Ms.",
				"Miss.",
				"Rev.",
				"Sr.",
				"Fr.",
				"Br.",
				"Dr."
			});
			cmbtitle.Location = new Point(108, 40);
			cmbtitle.Name = "cmbtitle";
			cmbtitle.Size = new Size(56, 21);
			cmbtitle.TabIndex = 9;
			label4.AutoSize = true;
			label4.Location = new Point(70, 43);
			label4.Name = "label4";
			label4.Size = new Size(32, 13);
			label4.TabIndex = 10;
			label4.Text = "Title";
			cmbGender.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbGender.FormattingEnabled = true;
			cmbGender.Items.AddRange(new object[]
			{
				"F",
				"M"
			});
			cmbGender.Location = new Point(422, 72);
			cmbGender.Name = "cmbGender";
			cmbGender.Size = new Size(52, 21);
			cmbGender.TabIndex = 11;
			label5.AutoSize = true;
			label5.Location = new Point(368, 75);
			label5.Name = "label5";
			label5.Size = new Size(48, 13);
			label5.TabIndex = 12;
			label5.Text = "Gender";
			label3.AutoSize = true;
			label3.Location = new Point(338, 44);
			label3.Name = "label3";
			label3.Size = new Size(78, 13);
			label3.TabIndex = 13;
			label3.Text = "Qualification";
			label3.TextAlign = ContentAlignment.MiddleRight;
			qualifications.Location = new Point(422, 41);
			qualifications.Name = "qualifications";
			qualifications.Size = new Size(118, 20);
			qualifications.TabIndex = 14;
			btnAddTeacher.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAddTeacher.ForeColor = Color.Blue;
			btnAddTeacher.Location = new Point(422, 135);
			btnAddTeacher.Name = "btnAddTeacher";
			btnAddTeacher.Size = new Size(113, 25);
			btnAddTeacher.TabIndex = 16;
			btnAddTeacher.Text = "Add Teacher";
			btnAddTeacher.UseVisualStyleBackColor = true;
			btnAddTeacher.Click += new EventHandler(btnAddTeacher_Click);
			btnClear.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Italic, GraphicsUnit.Point, 0);
			btnClear.ForeColor = Color.Red;
			btnClear.Location = new Point(422, 167);
			btnClear.Name = "btnClear";
			btnClear.Size = new Size(113, 25);
			btnClear.TabIndex = 17;
			btnClear.Text = "Clear Fields";
			btnClear.UseVisualStyleBackColor = true;
			btnClear.Click += new EventHandler(btnClear_Click);
			btnUpTecs.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnUpTecs.ForeColor = Color.FromArgb(192, 64, 0);
			btnUpTecs.Location = new Point(16, 135);
			btnUpTecs.Name = "btnUpTecs";
			btnUpTecs.Size = new Size(178, 25);
			btnUpTecs.TabIndex = 19;
			btnUpTecs.Text = "Update Teacher Details";
			btnUpTecs.UseVisualStyleBackColor = true;
			btnUpTecs.Click += new EventHandler(btnUpTecs_Click);
			tSearch.Location = new Point(484, 233);
			tSearch.Name = "tSearch";
			tSearch.Size = new Size(131, 20);
			tSearch.TabIndex = 20;
			tSearch.TextChanged += new EventHandler(tSearch_TextChanged);
			TeachButtons.Controls.Add(label9);
			TeachButtons.Controls.Add(initials);
			TeachButtons.Controls.Add(btnUpTecs);
			TeachButtons.Controls.Add(btnAddTeacher);
			TeachButtons.Controls.Add(btnClear);
			TeachButtons.Controls.Add(label6);
			TeachButtons.Controls.Add(label4);
			TeachButtons.Controls.Add(othernames);
			TeachButtons.Controls.Add(surname);
			TeachButtons.Controls.Add(qualifications);
			TeachButtons.Controls.Add(label1);
			TeachButtons.Controls.Add(label3);
			TeachButtons.Controls.Add(label5);
			TeachButtons.Controls.Add(label2);
			TeachButtons.Controls.Add(cmbGender);
			TeachButtons.Controls.Add(cmbtitle);
			TeachButtons.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			TeachButtons.Location = new Point(10, 8);
			TeachButtons.Name = "TeachButtons";
			TeachButtons.Size = new Size(716, 197);
			TeachButtons.TabIndex = 22;
			TeachButtons.TabStop = false;
			TeachButtons.Text = "Enter/Modify Teacher Details";
			label9.AutoSize = true;
			label9.Location = new Point(372, 107);
			label9.Name = "label9";
			label9.Size = new Size(44, 13);
			label9.TabIndex = 43;
			label9.Text = "Initials";
			initials.Location = new Point(422, 107);
			initials.Name = "initials";
			initials.Size = new Size(52, 20);
			initials.TabIndex = 43;
			label6.AutoSize = true;
			label6.Location = new Point(7, 215);
			label6.Name = "label6";
			label6.Size = new Size(47, 13);
			label6.TabIndex = 21;
			label6.Text = "Search";
			btnDelTeacher.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnDelTeacher.ForeColor = Color.Red;
			btnDelTeacher.Location = new Point(10, 560);
			btnDelTeacher.Name = "btnDelTeacher";
			btnDelTeacher.Size = new Size(149, 25);
			btnDelTeacher.TabIndex = 22;
			btnDelTeacher.Text = "Delete Teacher";
			btnDelTeacher.UseVisualStyleBackColor = true;
			btnDelTeacher.Click += new EventHandler(btnDelTeacher_Click);
			respGroup.Controls.Add(btnAddRes);
			respGroup.Controls.Add(btnDeleteRes);
			respGroup.Controls.Add(resptex);
			respGroup.Controls.Add(label8);
			respGroup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			respGroup.Location = new Point(10, 5);
			respGroup.Name = "respGroup";
			respGroup.Size = new Size(446, 200);
			respGroup.TabIndex = 23;
			respGroup.TabStop = false;
			respGroup.Text = "Assign Teacher Responsiblities";
			respGroup.Visible = false;
			btnAddRes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnAddRes.ForeColor = Color.Blue;
			btnAddRes.Location = new Point(168, 169);
			btnAddRes.Name = "btnAddRes";
			btnAddRes.Size = new Size(198, 25);
			btnAddRes.TabIndex = 16;
			btnAddRes.Text = "Assign Responsibility";
			btnAddRes.UseVisualStyleBackColor = true;
			btnDeleteRes.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			btnDeleteRes.ForeColor = Color.Red;
			btnDeleteRes.Location = new Point(279, 12);
			btnDeleteRes.Name = "btnDeleteRes";
			btnDeleteRes.Size = new Size(154, 25);
			btnDeleteRes.TabIndex = 17;
			btnDeleteRes.Text = "Remove Responsibility";
			btnDeleteRes.UseVisualStyleBackColor = true;
			resptex.Location = new Point(70, 140);
			resptex.Name = "resptex";
			resptex.Size = new Size(296, 20);
			resptex.TabIndex = 14;
			label8.AutoSize = true;
			label8.Location = new Point(66, 122);
			label8.Name = "label8";
			label8.Size = new Size(187, 13);
			label8.TabIndex = 13;
			label8.Text = "Enter Responsibility Description";
			showclass.Location = new Point(57, 233);
			showclass.Name = "showclass";
			showclass.Size = new Size(264, 18);
			showclass.TabIndex = 38;
			label7.AutoSize = true;
			label7.Location = new Point(401, 240);
			label7.Name = "label7";
			label7.Size = new Size(47, 13);
			label7.TabIndex = 39;
			label7.Text = "Search";
			tname.Enabled = false;
			tname.Location = new Point(60, 331);
			tname.Name = "tname";
			tname.Size = new Size(88, 20);
			tname.TabIndex = 40;
			tname.Visible = false;
			btnHelp.BackColor = Color.LemonChiffon;
			btnHelp.Location = new Point(484, 560);
			btnHelp.Name = "btnHelp";
			btnHelp.Size = new Size(103, 25);
			btnHelp.TabIndex = 52;
			btnHelp.Text = "Help";
			btnHelp.UseVisualStyleBackColor = false;
			AutoScaleDimensions = new SizeF(7f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.LemonChiffon;
			ClientSize = new Size(751, 594);
			Controls.Add(btnHelp);
			Controls.Add(tname);
			Controls.Add(btnDelTeacher);
			Controls.Add(label7);
			Controls.Add(tSearch);
			Controls.Add(showclass);
			Controls.Add(tcode);
			Controls.Add(btnClose);
			Controls.Add(teachview);
			Controls.Add(TeachButtons);
			Controls.Add(respGroup);
			Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			MaximumSize = new Size(757, 622);
			Name = "teachers";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Report King Standard - Manage Teachers";
			Load += new EventHandler(teachers_Load);
			FormClosing += new FormClosingEventHandler(teachers_FormClosing);
			((System.ComponentModel.ISupportInitialize)teachview).EndInit();
			TeachButtons.ResumeLayout(false);
			TeachButtons.PerformLayout();
			respGroup.ResumeLayout(false);
			respGroup.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
