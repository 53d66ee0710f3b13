/*
 * A Windows Forms screen that keeps school terms, houses, streams and subject combinations in an
 * OLE DB database, and creates mark rows for every student when a term is added. On load, the
 * connection string is copied from login.theCon. Fillthem then reads every table the screen needs
 * into one shared DataSet, subj, through adapters kept in fields. Handlers change subj and save
 * through an OleDbCommandBuilder made on the matching adapter just before Update, or they run
 * parameterized commands directly and refill. houseGrid shows either the houses view or the
 * combing table, and its click handler branches on which one is bound. Promotion runs a chain of
 * deletes and stored procedures inside one transaction.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
namespace ReportKing
{
  public class termentry : System.Windows.Forms.Form
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btnMain;
    private System.Windows.Forms.ComboBox tnum;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.DataGridView termgrid;
    private System.Windows.Forms.TextBox tyear;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Button addTerm;
    private System.Windows.Forms.Button DelTerm;
    /// <summary>
    /// Hidden box that holds the name last clicked in the house, stream or comb grid; the
    /// delete-house and delete-stream handlers read it.
    /// </summary>
    private System.Windows.Forms.TextBox delcode;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Button btnHelp;
    private System.Windows.Forms.Button btnStreamAdd;
    private System.Windows.Forms.Button AddHouse;
    private System.Windows.Forms.TextBox stream;
    private System.Windows.Forms.TextBox house;
    private System.Windows.Forms.Button btnViewHouses;
    private System.Windows.Forms.Button btnViewStreams;
    private System.Windows.Forms.Button btnComb;
    private System.Windows.Forms.Button btnDeleteHouse;
    private System.Windows.Forms.Button btnDeleteStream;
    private System.Windows.Forms.Button btnDeleteComb;
    private System.Windows.Forms.Button btnViewCombs;
    private System.Windows.Forms.DataGridView combGrid;
    private System.Windows.Forms.Label seeing;
    private System.Windows.Forms.DataGridView stremGrid;
    private System.Windows.Forms.DataGridView houseGrid;
    /// <summary>
    /// Shows the year error that tyear_Validating sets on the year box.
    /// </summary>
    private System.Windows.Forms.ErrorProvider termerror;
    private System.Windows.Forms.Button btnPromote;
    /// <summary>
    /// Lists the subjects of the combination clicked in houseGrid, filtered from combDetails.
    /// </summary>
    private System.Windows.Forms.DataGridView cmbGrid;
    /// <summary>
    /// Serves both as the name of a new combination and as a prefix filter over combing while the
    /// user types.
    /// </summary>
    private System.Windows.Forms.TextBox cmbAdd;
    private System.Windows.Forms.ComboBox cmbCombo;
    private System.Windows.Forms.Button btnDeleteCombSub;
    private System.Windows.Forms.Button btnAddCmbsub;
    /// <summary>
    /// Holds the offered subjects that the selected combination does not yet contain, filled by
    /// houseGrid_CellClick.
    /// </summary>
    private System.Windows.Forms.ComboBox subcombo;

    /// <summary>
    /// One connection shared by every handler; each batch of work opens and closes it, and Open
    /// throws if it is already open.
    /// </summary>
    private System.Data.OleDb.OleDbConnection myConn;
    private System.Data.OleDb.OleDbDataAdapter termsApt;
    /// <summary>
    /// Adapters kept so that a command builder can later generate their write commands; each fills
    /// a table of the same name in subj, except oLevelMarksApt, which fills the table "subjects".
    /// </summary>
    private System.Data.OleDb.OleDbDataAdapter studentsApt, oLevelMarksApt, housesApt, combsApt, aLevelMarksApt, mycombs, mycmbDets;
    /// <summary>
    /// The filtered view currently bound to a combs grid; each view handler replaces it.
    /// </summary>
    private System.Data.DataView combsView;
    string pat;
    /// <summary>
    /// Shared DataSet with the tables tterms, students, subjects, AlevelsubMarks, houses, combs,
    /// combing, combDetails and subsoffered.
    /// </summary>
    private System.Data.DataSet subj;
    /// <summary>
    /// The most recently made command builder; it is reassigned before each Update so that the
    /// adapter about to save has insert, update and delete commands.
    /// </summary>
    System.Data.OleDb.OleDbCommandBuilder cbAll;


    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.btnMain = new System.Windows.Forms.Button();
      this.tnum = new System.Windows.Forms.ComboBox();
      this.label2 = new System.Windows.Forms.Label();
      this.termgrid = new System.Windows.Forms.DataGridView();
      this.tyear = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.addTerm = new System.Windows.Forms.Button();
      this.DelTerm = new System.Windows.Forms.Button();
      this.delcode = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label6 = new System.Windows.Forms.Label();
      this.btnHelp = new System.Windows.Forms.Button();
      this.btnStreamAdd = new System.Windows.Forms.Button();
      this.AddHouse = new System.Windows.Forms.Button();
      this.stream = new System.Windows.Forms.TextBox();
      this.house = new System.Windows.Forms.TextBox();
      this.btnViewHouses = new System.Windows.Forms.Button();
      this.btnViewStreams = new System.Windows.Forms.Button();
      this.btnComb = new System.Windows.Forms.Button();
      this.btnDeleteHouse = new System.Windows.Forms.Button();
      this.btnDeleteStream = new System.Windows.Forms.Button();
      this.btnDeleteComb = new System.Windows.Forms.Button();
      this.btnViewCombs = new System.Windows.Forms.Button();
      this.combGrid = new System.Windows.Forms.DataGridView();
      this.seeing = new System.Windows.Forms.Label();
      this.stremGrid = new System.Windows.Forms.DataGridView();
      this.houseGrid = new System.Windows.Forms.DataGridView();
      this.termerror = new System.Windows.Forms.ErrorProvider(this.components);
      this.btnPromote = new System.Windows.Forms.Button();
      this.cmbGrid = new System.Windows.Forms.DataGridView();
      this.cmbCombo = new System.Windows.Forms.ComboBox();
      this.cmbAdd = new System.Windows.Forms.TextBox();
      this.btnAddCmbsub = new System.Windows.Forms.Button();
      this.btnDeleteCombSub = new System.Windows.Forms.Button();
      this.subcombo = new System.Windows.Forms.ComboBox();
      ((System.ComponentModel.ISupportInitialize)(this.termgrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.combGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.stremGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.houseGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.termerror)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // btnMain
      // 
      this.btnMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnMain.Location = new System.Drawing.Point(625, 556);
      this.btnMain.Name = "btnMain";
      this.btnMain.Size = new System.Drawing.Size(108, 25);
      this.btnMain.TabIndex = 1;
      this.btnMain.Text = "Main Menu";
      this.btnMain.UseVisualStyleBackColor = true;
      this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
      // 
      // tnum
      // 
      this.tnum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.tnum.FormattingEnabled = true;
      this.tnum.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
      this.tnum.Location = new System.Drawing.Point(118, 62);
      this.tnum.Name = "tnum";
      this.tnum.Size = new System.Drawing.Size(62, 21);
      this.tnum.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(36, 65);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(75, 13);
      this.label2.TabIndex = 4;
      this.label2.Text = "Select Term";
      // 
      // termgrid
      // 
      this.termgrid.AllowUserToAddRows = false;
      this.termgrid.AllowUserToDeleteRows = false;
      this.termgrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.termgrid.Location = new System.Drawing.Point(29, 127);
      this.termgrid.Name = "termgrid";
      this.termgrid.ReadOnly = true;
      this.termgrid.Size = new System.Drawing.Size(276, 172);
      this.termgrid.TabIndex = 5;
      // 
      // tyear
      // 
      this.tyear.Location = new System.Drawing.Point(272, 62);
      this.tyear.MaxLength = 4;
      this.tyear.Name = "tyear";
      this.tyear.Size = new System.Drawing.Size(63, 20);
      this.tyear.TabIndex = 6;
      this.tyear.Validating += new System.ComponentModel.CancelEventHandler(this.tyear_Validating);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(199, 70);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(67, 13);
      this.label3.TabIndex = 7;
      this.label3.Text = "Enter Year";
      // 
      // addTerm
      // 
      this.addTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.addTerm.ForeColor = System.Drawing.Color.Blue;
      this.addTerm.Location = new System.Drawing.Point(29, 92);
      this.addTerm.Name = "addTerm";
      this.addTerm.Size = new System.Drawing.Size(108, 25);
      this.addTerm.TabIndex = 8;
      this.addTerm.Text = "Add Term";
      this.addTerm.UseVisualStyleBackColor = true;
      this.addTerm.Click += new System.EventHandler(this.addTerm_Click);
      // 
      // DelTerm
      // 
      this.DelTerm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.DelTerm.ForeColor = System.Drawing.Color.Red;
      this.DelTerm.Location = new System.Drawing.Point(29, 556);
      this.DelTerm.Name = "DelTerm";
      this.DelTerm.Size = new System.Drawing.Size(108, 25);
      this.DelTerm.TabIndex = 9;
      this.DelTerm.Text = "Delete Term";
      this.DelTerm.UseVisualStyleBackColor = true;
      this.DelTerm.Click += new System.EventHandler(this.DelTerm_Click);
      // 
      // delcode
      // 
      this.delcode.Location = new System.Drawing.Point(29, 16);
      this.delcode.Name = "delcode";
      this.delcode.Size = new System.Drawing.Size(63, 20);
      this.delcode.TabIndex = 10;
      this.delcode.Visible = false;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
      this.label1.Location = new System.Drawing.Point(217, 92);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(136, 13);
      this.label1.TabIndex = 11;
      this.label1.Text = "(4-digit year e.g. 2011)";
      // 
      // label6
      // 
      this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label6.Location = new System.Drawing.Point(26, 316);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(341, 28);
      this.label6.TabIndex = 49;
      this.label6.Text = "Select a Term you wish to delete from the Term List  above and then click \"Delete" +
          "Term\". ";
      // 
      // btnHelp
      // 
      this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnHelp.Location = new System.Drawing.Point(520, 557);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(98, 24);
      this.btnHelp.TabIndex = 50;
      this.btnHelp.Text = "&Help";
      this.btnHelp.UseVisualStyleBackColor = true;
      // 
      // btnStreamAdd
      // 
      this.btnStreamAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnStreamAdd.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnStreamAdd.Location = new System.Drawing.Point(497, 42);
      this.btnStreamAdd.Name = "btnStreamAdd";
      this.btnStreamAdd.Size = new System.Drawing.Size(121, 24);
      this.btnStreamAdd.TabIndex = 51;
      this.btnStreamAdd.Text = "Add Stream";
      this.btnStreamAdd.UseVisualStyleBackColor = true;
      this.btnStreamAdd.Click += new System.EventHandler(this.btnStreamAdd_Click);
      // 
      // AddHouse
      // 
      this.AddHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.AddHouse.ForeColor = System.Drawing.SystemColors.ControlText;
      this.AddHouse.Location = new System.Drawing.Point(497, 12);
      this.AddHouse.Name = "AddHouse";
      this.AddHouse.Size = new System.Drawing.Size(121, 24);
      this.AddHouse.TabIndex = 52;
      this.AddHouse.Text = "Add House";
      this.AddHouse.UseVisualStyleBackColor = true;
      this.AddHouse.Click += new System.EventHandler(this.AddHouse_Click);
      // 
      // stream
      // 
      this.stream.ForeColor = System.Drawing.Color.Red;
      this.stream.Location = new System.Drawing.Point(630, 12);
      this.stream.Name = "stream";
      this.stream.Size = new System.Drawing.Size(98, 20);
      this.stream.TabIndex = 53;
      // 
      // house
      // 
      this.house.Location = new System.Drawing.Point(386, 101);
      this.house.Name = "house";
      this.house.Size = new System.Drawing.Size(98, 20);
      this.house.TabIndex = 54;
      // 
      // btnViewHouses
      // 
      this.btnViewHouses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnViewHouses.ForeColor = System.Drawing.Color.MediumBlue;
      this.btnViewHouses.Location = new System.Drawing.Point(386, 12);
      this.btnViewHouses.Name = "btnViewHouses";
      this.btnViewHouses.Size = new System.Drawing.Size(98, 24);
      this.btnViewHouses.TabIndex = 55;
      this.btnViewHouses.Text = "View Houses";
      this.btnViewHouses.UseVisualStyleBackColor = true;
      this.btnViewHouses.Click += new System.EventHandler(this.btnViewHouses_Click);
      // 
      // btnViewStreams
      // 
      this.btnViewStreams.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnViewStreams.ForeColor = System.Drawing.Color.MediumBlue;
      this.btnViewStreams.Location = new System.Drawing.Point(386, 42);
      this.btnViewStreams.Name = "btnViewStreams";
      this.btnViewStreams.Size = new System.Drawing.Size(98, 24);
      this.btnViewStreams.TabIndex = 56;
      this.btnViewStreams.Text = "View Streams";
      this.btnViewStreams.UseVisualStyleBackColor = true;
      this.btnViewStreams.Click += new System.EventHandler(this.btnViewStreams_Click);
      // 
      // btnComb
      // 
      this.btnComb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnComb.ForeColor = System.Drawing.SystemColors.ControlText;
      this.btnComb.Location = new System.Drawing.Point(497, 101);
      this.btnComb.Name = "btnComb";
      this.btnComb.Size = new System.Drawing.Size(121, 24);
      this.btnComb.TabIndex = 58;
      this.btnComb.Text = "Add Combination";
      this.btnComb.UseVisualStyleBackColor = true;
      this.btnComb.Click += new System.EventHandler(this.btnComb_Click);
      // 
      // btnDeleteHouse
      // 
      this.btnDeleteHouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDeleteHouse.ForeColor = System.Drawing.Color.Red;
      this.btnDeleteHouse.Location = new System.Drawing.Point(631, 12);
      this.btnDeleteHouse.Name = "btnDeleteHouse";
      this.btnDeleteHouse.Size = new System.Drawing.Size(102, 24);
      this.btnDeleteHouse.TabIndex = 59;
      this.btnDeleteHouse.Text = "Delete House";
      this.btnDeleteHouse.UseVisualStyleBackColor = true;
      this.btnDeleteHouse.Click += new System.EventHandler(this.btnDeleteHouse_Click);
      // 
      // btnDeleteStream
      // 
      this.btnDeleteStream.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDeleteStream.ForeColor = System.Drawing.Color.Red;
      this.btnDeleteStream.Location = new System.Drawing.Point(631, 42);
      this.btnDeleteStream.Name = "btnDeleteStream";
      this.btnDeleteStream.Size = new System.Drawing.Size(105, 24);
      this.btnDeleteStream.TabIndex = 60;
      this.btnDeleteStream.Text = "Delete Stream";
      this.btnDeleteStream.UseVisualStyleBackColor = true;
      this.btnDeleteStream.Click += new System.EventHandler(this.btnDeleteStream_Click);
      // 
      // btnDeleteComb
      // 
      this.btnDeleteComb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnDeleteComb.ForeColor = System.Drawing.Color.Red;
      this.btnDeleteComb.Location = new System.Drawing.Point(622, 76);
      this.btnDeleteComb.Name = "btnDeleteComb";
      this.btnDeleteComb.Size = new System.Drawing.Size(105, 24);
      this.btnDeleteComb.TabIndex = 61;
      this.btnDeleteComb.Text = "Delete Comb";
      this.btnDeleteComb.UseVisualStyleBackColor = true;
      this.btnDeleteComb.Click += new System.EventHandler(this.btnDeleteComb_Click);
      // 
      // btnViewCombs
      // 
      this.btnViewCombs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnViewCombs.ForeColor = System.Drawing.Color.MediumBlue;
      this.btnViewCombs.Location = new System.Drawing.Point(82, 32);
      this.btnViewCombs.Name = "btnViewCombs";
      this.btnViewCombs.Size = new System.Drawing.Size(98, 24);
      this.btnViewCombs.TabIndex = 62;
      this.btnViewCombs.Text = "View Comb\'s";
      this.btnViewCombs.UseVisualStyleBackColor = true;
      this.btnViewCombs.Visible = false;
      // 
      // combGrid
      // 
      this.combGrid.AllowUserToAddRows = false;
      this.combGrid.AllowUserToDeleteRows = false;
      this.combGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.combGrid.Location = new System.Drawing.Point(386, 127);
      this.combGrid.Name = "combGrid";
      this.combGrid.ReadOnly = true;
      this.combGrid.Size = new System.Drawing.Size(343, 172);
      this.combGrid.TabIndex = 63;
      this.combGrid.Visible = false;
      this.combGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.combGrid_CellClick);
      // 
      // seeing
      // 
      this.seeing.AutoSize = true;
      this.seeing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.seeing.Location = new System.Drawing.Point(327, 18);
      this.seeing.Name = "seeing";
      this.seeing.Size = new System.Drawing.Size(53, 13);
      this.seeing.TabIndex = 64;
      this.seeing.Text = "wrwrqwr";
      // 
      // stremGrid
      // 
      this.stremGrid.AllowUserToAddRows = false;
      this.stremGrid.AllowUserToDeleteRows = false;
      this.stremGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.stremGrid.Location = new System.Drawing.Point(386, 127);
      this.stremGrid.Name = "stremGrid";
      this.stremGrid.ReadOnly = true;
      this.stremGrid.Size = new System.Drawing.Size(343, 172);
      this.stremGrid.TabIndex = 65;
      this.stremGrid.Visible = false;
      this.stremGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.stremGrid_CellClick);
      // 
      // houseGrid
      // 
      this.houseGrid.AllowUserToAddRows = false;
      this.houseGrid.AllowUserToDeleteRows = false;
      this.houseGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.houseGrid.Location = new System.Drawing.Point(386, 127);
      this.houseGrid.Name = "houseGrid";
      this.houseGrid.ReadOnly = true;
      this.houseGrid.Size = new System.Drawing.Size(343, 172);
      this.houseGrid.TabIndex = 66;
      this.houseGrid.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.houseGrid_CellClick);
      // 
      // termerror
      // 
      this.termerror.ContainerControl = this;
      // 
      // btnPromote
      // 
      this.btnPromote.BackColor = System.Drawing.Color.Brown;
      this.btnPromote.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btnPromote.ForeColor = System.Drawing.Color.Orange;
      this.btnPromote.Location = new System.Drawing.Point(29, 357);
      this.btnPromote.Name = "btnPromote";
      this.btnPromote.Size = new System.Drawing.Size(181, 24);
      this.btnPromote.TabIndex = 67;
      this.btnPromote.Text = "Promote Students";
      this.btnPromote.UseVisualStyleBackColor = false;
      this.btnPromote.Click += new System.EventHandler(this.btnPromote_Click);
      // 
      // cmbGrid
      // 
      this.cmbGrid.AllowUserToAddRows = false;
      this.cmbGrid.AllowUserToDeleteRows = false;
      this.cmbGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.cmbGrid.Location = new System.Drawing.Point(384, 316);
      this.cmbGrid.Name = "cmbGrid";
      this.cmbGrid.ReadOnly = true;
      this.cmbGrid.Size = new System.Drawing.Size(343, 172);
      this.cmbGrid.TabIndex = 68;
      // 
      // cmbCombo
      // 
      this.cmbCombo.FormattingEnabled = true;
      this.cmbCombo.Location = new System.Drawing.Point(145, 18);
      this.cmbCombo.Name = "cmbCombo";
      this.cmbCombo.Size = new System.Drawing.Size(121, 21);
      this.cmbCombo.TabIndex = 69;
      this.cmbCombo.Visible = false;
      // 
      // cmbAdd
      // 
      this.cmbAdd.Location = new System.Drawing.Point(386, 76);
      this.cmbAdd.Name = "cmbAdd";
      this.cmbAdd.Size = new System.Drawing.Size(219, 20);
      this.cmbAdd.TabIndex = 70;
      this.cmbAdd.Text = "Click here to view /Add combinations";
      this.cmbAdd.TextChanged += new System.EventHandler(this.cmbAdd_TextChanged);
      this.cmbAdd.Click += new System.EventHandler(this.cmbAdd_Click);
      this.cmbAdd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cmbAdd_MouseClick);
      // 
      // btnAddCmbsub
      // 
      this.btnAddCmbsub.ForeColor = System.Drawing.Color.Blue;
      this.btnAddCmbsub.Location = new System.Drawing.Point(386, 520);
      this.btnAddCmbsub.Name = "btnAddCmbsub";
      this.btnAddCmbsub.Size = new System.Drawing.Size(201, 26);
      this.btnAddCmbsub.TabIndex = 72;
      this.btnAddCmbsub.Text = "Add new subject to combination";
      this.btnAddCmbsub.UseVisualStyleBackColor = true;
      this.btnAddCmbsub.Click += new System.EventHandler(this.btnAddCmbsub_Click);
      // 
      // btnDeleteCombSub
      // 
      this.btnDeleteCombSub.ForeColor = System.Drawing.Color.Red;
      this.btnDeleteCombSub.Location = new System.Drawing.Point(593, 520);
      this.btnDeleteCombSub.Name = "btnDeleteCombSub";
      this.btnDeleteCombSub.Size = new System.Drawing.Size(98, 26);
      this.btnDeleteCombSub.TabIndex = 73;
      this.btnDeleteCombSub.Text = "Delete subject";
      this.btnDeleteCombSub.UseVisualStyleBackColor = true;
      this.btnDeleteCombSub.Click += new System.EventHandler(this.btnDeleteCombSub_Click);
      // 
      // subcombo
      // 
      this.subcombo.FormattingEnabled = true;
      this.subcombo.Location = new System.Drawing.Point(384, 494);
      this.subcombo.Name = "subcombo";
      this.subcombo.Size = new System.Drawing.Size(219, 21);
      this.subcombo.Sorted = true;
      this.subcombo.TabIndex = 74;
      // 
      // termentry
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LemonChiffon;
      this.ClientSize = new System.Drawing.Size(739, 582);
      this.ControlBox = false;
      this.Controls.Add(this.subcombo);
      this.Controls.Add(this.btnDeleteCombSub);
      this.Controls.Add(this.btnAddCmbsub);
      this.Controls.Add(this.cmbAdd);
      this.Controls.Add(this.cmbCombo);
      this.Controls.Add(this.cmbGrid);
      this.Controls.Add(this.btnPromote);
      this.Controls.Add(this.houseGrid);
      this.Controls.Add(this.stremGrid);
      this.Controls.Add(this.seeing);
      this.Controls.Add(this.combGrid);
      this.Controls.Add(this.btnViewCombs);
      this.Controls.Add(this.btnDeleteComb);
      this.Controls.Add(this.btnDeleteStream);
      this.Controls.Add(this.btnDeleteHouse);
      this.Controls.Add(this.btnComb);
      this.Controls.Add(this.btnViewStreams);
      this.Controls.Add(this.btnViewHouses);
      this.Controls.Add(this.house);
      this.Controls.Add(this.stream);
      this.Controls.Add(this.AddHouse);
      this.Controls.Add(this.btnStreamAdd);
      this.Controls.Add(this.btnHelp);
      this.Controls.Add(this.label6);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.delcode);
      this.Controls.Add(this.DelTerm);
      this.Controls.Add(this.addTerm);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.tyear);
      this.Controls.Add(this.termgrid);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.tnum);
      this.Controls.Add(this.btnMain);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.MaximumSize = new System.Drawing.Size(755, 620);
      this.Name = "termentry";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Report King Standard - Set Terms/Streams/Combinations";
      this.Load += new System.EventHandler(this.termentry_Load);
      ((System.ComponentModel.ISupportInitialize)(this.termgrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.combGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.stremGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.houseGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.termerror)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.cmbGrid)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    /// <summary>
    /// Builds only the controls; the database is first read in the Load handler.
    /// </summary>
    public termentry()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
    }


    /// <summary>
    /// Returns to the main menu by opening a new mainmenu form and closing this one.
    /// </summary>
    private void btnMain_Click(object sender, System.EventArgs e)
    {
      mainmenu mm = new mainmenu();
      this.Close();
      mm.Show();
    }

    /// <summary>
    /// Hides columns 1, 2, 4, 5 and 6 of the codegot rows and relabels 0 and 3, so codegot must
    /// have at least seven columns. It must run again after every rebind, because a new DataSource
    /// regenerates the columns.
    /// </summary>
    private void fmatGrid()
    {
      this.termgrid.Columns[1].Visible = false;
      this.termgrid.Columns[2].Visible = false;
      this.termgrid.Columns[4].Visible = false;
      this.termgrid.Columns[5].Visible = false;
      this.termgrid.Columns[6].Visible = false;

      this.termgrid.Columns[0].HeaderText = "Term";
      this.termgrid.Columns[3].HeaderText = "Term Generated";
    }

    private void termentry_Load(object sender, System.EventArgs e)
    {
      // The connection string has to be set before Fillthem opens the connection.
      myConn = new System.Data.OleDb.OleDbConnection();

      subj = new System.Data.DataSet();
      myConn.ConnectionString = login.theCon.Text;
      Fillthem();

    }

    /// <summary>
    /// Each Fill adds rows into the named table of subj, so callers that reload pass a fresh
    /// DataSet first, as addTerm does. The connection must be closed on entry.
    /// </summary>
    public void Fillthem()
    {
      myConn.Open();

      string mysel = "select * from codegot";
      this.termsApt = new System.Data.OleDb.OleDbDataAdapter(mysel, myConn);
      this.termsApt.Fill(this.subj, "tterms");
      this.termgrid.DataSource = this.subj.Tables["tterms"];
      this.fmatGrid();

      string studentsQuery = "select * from students";
      this.studentsApt = new System.Data.OleDb.OleDbDataAdapter(studentsQuery, myConn);
      this.studentsApt.Fill(this.subj, "students");

      string query = "select * from subjectGrades";
      this.oLevelMarksApt = new System.Data.OleDb.OleDbDataAdapter(query, myConn);
      this.oLevelMarksApt.Fill(this.subj, "subjects");

      string aLevelQuery = "select * from AlevelsubMarks";
      this.aLevelMarksApt = new System.Data.OleDb.OleDbDataAdapter(aLevelQuery, myConn);
      this.aLevelMarksApt.Fill(this.subj, "AlevelsubMarks");

      query = "select * from houses";
      this.housesApt = new System.Data.OleDb.OleDbDataAdapter(query, myConn);
      this.housesApt.Fill(this.subj, "houses");

      query = "select * from combs";
      this.combsApt = new System.Data.OleDb.OleDbDataAdapter(query, myConn);
      this.combsApt.Fill(this.subj, "combs");

      query = "select * from combing order by numbs";
      this.mycombs = new System.Data.OleDb.OleDbDataAdapter(query, myConn);
      this.mycombs.Fill(this.subj, "combing");

      query = "select * from combDetails order by numbs";
      this.mycmbDets = new System.Data.OleDb.OleDbDataAdapter(query, myConn);
      this.mycmbDets.Fill(this.subj, "combDetails");

      // Only subjects whose vcore is 'A' are loaded, through a local adapter, so subsoffered is
      // read here and never saved.
      string subjectsQuery = "select subname,filname from subsoffered where vcore ='A'";
      System.Data.OleDb.OleDbDataAdapter subjectsApt = new System.Data.OleDb.OleDbDataAdapter(subjectsQuery, myConn);
      subjectsApt.Fill(this.subj, "subsoffered");


      // The screen starts on the houses list; the stream buttons stay disabled until View Streams
      // is clicked.
      this.combsView = new System.Data.DataView();
      this.combsView.Table = this.subj.Tables["combs"];
      this.combsView.RowFilter = "descrition = 'House'";
      this.houseGrid.DataSource = this.combsView;
      this.btnStreamAdd.Enabled = false;
      this.btnDeleteStream.Enabled = false;
      // Columns 0 and 1 are hidden and column 2 shows the name, which the house and stream click
      // handlers also read.
      this.houseGrid.Columns[0].Visible = false;
      this.houseGrid.Columns[1].Visible = false;

      this.houseGrid.Columns[2].HeaderText = "House";

      myConn.Close();
    }

    /// <summary>
    /// Checks the year length, that the year is numeric and that a term is picked, then saves a
    /// codegot row named like "Term-2-2013". It then gives every student a mark row for that term
    /// and reloads all tables.
    /// </summary>
    private void addTerm_Click(object sender, System.EventArgs e)
    {
      // tyear has MaxLength 4, so passing this check means exactly four characters; the Validating
      // handler lets an empty box through, which this check catches.
      if (tyear.Text.Length < 4)
      {
        MessageBox.Show("Enter four digit year");
        return;
      }
      int j = 0;
      if (!int.TryParse(tyear.Text, out j))
      {
        MessageBox.Show("enter Valid four digit year");
        return;
      }
      if (tnum.SelectedIndex == -1)
      {
        MessageBox.Show("Select Term and Year.", "Report King Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      DataTable terms = this.subj.Tables["tterms"];
      DataRow[] fd = terms.Select("termName = 'Term-" + this.tnum.SelectedItem.ToString() + "-" + this.tyear.Text + "'");
       
      // Execution continues after the message, so an existing term still goes through the insert
      // attempt and the mark-row refresh below.
      if (fd.Length > 0)
      {
        MessageBox.Show("Term Already Exists");
   
      }

      // The command builder derives the INSERT for termsApt from its select statement. It must exist
      // before Update, or the adapter has no insert command.
      cbAll = new System.Data.OleDb.OleDbCommandBuilder(termsApt);      
      DataRow termRow = subj.Tables["tterms"].NewRow();
      termRow["termName"] = "Term-" + tnum.SelectedItem.ToString() + "-" + tyear.Text;
      termRow["setFees"] = "Yes";
      subj.Tables["tterms"].Rows.Add(termRow);

      try
      {
        this.termsApt.Update(this.subj, "tterms");
      }
      catch (System.Exception ert)
      {
        // An existing term's row is stored already and its mark rows are refreshed below; a new
        // term that could not be stored gets no mark rows.
        if (fd.Length == 0)
        {
          subj.Tables["tterms"].Rows.Remove(termRow);
          MessageBox.Show(ert.Message);
          return;
        }
      }

      // Same name as the stored term row; every mark row's termcode embeds it.
      String termid = "Term-" + tnum.SelectedItem.ToString() + "-" + tyear.Text;

      cbAll = new System.Data.OleDb.OleDbCommandBuilder(oLevelMarksApt);
      myConn.Open();
      try
      {
        foreach (System.Data.DataRow row in subj.Tables["students"].Rows)
        {
          // For example, student "S12" in class 3 for "Term-1-2013" gets termcode
          // "S12Term-1-20133".
          string termcode = row["studentid"].ToString() + termid + row["curClass"].ToString();

          DataRow[] oLevelRows = subj.Tables["subjects"].Select("termcode = '" + termcode + "'");

          // Classes below 5 use subjectGrades and the rest use AlevelsubMarks; a curClass that is
          // not numeric throws here and ends the loop, and the finally block still closes the
          // connection.
          int classNo = Convert.ToInt16(row["curClass"].ToString());
          if (classNo < 5)
          {
            // Exactly one existing mark row is only refreshed with the student's current stream;
            // with zero or several matches the code falls through to an insert.
            if (oLevelRows.Length == 1)
            {
              string updt = "update subjectgrades set stream = ? where termcode = ?";
              OleDbCommand updateCmd = new OleDbCommand(updt, this.myConn);
              updateCmd.CommandType = CommandType.Text;
              updateCmd.Parameters.AddWithValue("@stream", row["stream"].ToString());
              updateCmd.Parameters.AddWithValue("@termcode", termcode);
              updateCmd.ExecuteNonQuery();
              continue;
            }
          }
          else
          {
            DataRow[] aLevelRows = subj.Tables["AlevelsubMarks"].Select("termcode = '" + termcode + "'");
            // The A-level branch refreshes both stream and comb before skipping the insert.
            if (aLevelRows.Length == 1)
            {
              string updt = "update AlevelsubMarks set stream = ?,comb=? where termcode = ?";
              OleDbCommand updateCmd = new OleDbCommand(updt, this.myConn);
              updateCmd.CommandType = CommandType.Text;
              updateCmd.Parameters.AddWithValue("@stream", row["stream"].ToString());
              updateCmd.Parameters.AddWithValue("@comb", row["comb"].ToString());
              updateCmd.Parameters.AddWithValue("@termcode", termcode);
              updateCmd.ExecuteNonQuery();
              continue;
            }
          }
          string mystr;
          if (classNo    < 5)
          {
            mystr = "insert into subjectGrades (studentid,yostudkey,termcode,stream,house) values(?,?,?,?,?)";
          }
          else
          {
            mystr = "insert into AlevelsubMarks (studentid,yostudkey,termcode,stream,house,comb) values(?,?,?,?,?,?)";
          }
          OleDbCommand cmd = new OleDbCommand();
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = mystr;
          cmd.Connection = myConn;
          cmd.Parameters.AddWithValue("@studentid", row["studentID"].ToString());
          cmd.Parameters.AddWithValue("@yostudkey", row["yostudkey"].ToString());
          cmd.Parameters.AddWithValue("@termcode", termcode);
          cmd.Parameters.AddWithValue("@stream", row["stream"].ToString());
          cmd.Parameters.AddWithValue("@house", row["House"].ToString());
          // Only A-level rows get the extra comb parameter, matching the sixth placeholder in that
          // insert.
          if (classNo >= 5)
          {
            cmd.Parameters.AddWithValue("@comb", row["comb"].ToString());
          }
          cmd.ExecuteNonQuery();
        }
      }
      finally
      {
        myConn.Close();
      }
      // Replacing the DataSet lets Fillthem reload every table empty and rebind the grids, so the
      // new mark rows appear in subj.
      subj = new System.Data.DataSet();

      Fillthem();

    }
    /// <summary>
    /// Adds the selected term with setFees "No" and inserts subjectGrades rows, whatever the class,
    /// for students lacking exactly one matching row.
    /// </summary>
    private void haveFun()
    {
      cbAll = new System.Data.OleDb.OleDbCommandBuilder(termsApt);
      DataRow rwy = subj.Tables["tterms"].NewRow();
      rwy["termName"] = "Term-" + tnum.SelectedItem.ToString() + "-" + tyear.Text;
      rwy["setFees"] = "No";
      subj.Tables["tterms"].Rows.Add(rwy);
      this.termsApt.Update(this.subj, "tterms");

      String termid = "Term-" + tnum.SelectedItem.ToString() + "-" + tyear.Text;

      cbAll = new System.Data.OleDb.OleDbCommandBuilder(oLevelMarksApt);
      myConn.Open();
      foreach (System.Data.DataRow row in subj.Tables["students"].Rows)
      {
        string termcode = row["studentid"].ToString() + termid + row["curClass"].ToString();

        DataRow[] foundr = subj.Tables["subjects"].Select("termcode = '" + termcode + "'");
        if (foundr.Length != 1)
        {
          string mystr = "insert into subjectGrades (studentid,yostudkey,termcode,stream,house) values(?,?,?,?,?)";
          OleDbCommand cmd = new OleDbCommand();
          cmd.CommandType = CommandType.Text;
          cmd.CommandText = mystr;
          cmd.Connection = myConn;
          cmd.Parameters.AddWithValue("@studentid", row["studentID"].ToString());
          cmd.Parameters.AddWithValue("@yostudkey", row["yostudkey"].ToString());
          cmd.Parameters.AddWithValue("@termcode", termcode);
          cmd.Parameters.AddWithValue("@stream", row["stream"].ToString());
          cmd.Parameters.AddWithValue("@house", row["House"].ToString());
          cmd.ExecuteNonQuery();
        }
      }
      myConn.Close();
    }

    private uint GetUint()
    {
      return 14;
    }

    public double GetUniform()
    {
      return 17.2;
    }

    /// <summary>
    /// After a Yes, deletes every mark row whose termcode contains the name of the term selected in
    /// termgrid, then the term itself, then reloads those tables.
    /// </summary>
    private void DelTerm_Click(object sender, System.EventArgs e)
    {
      if (MessageBox.Show("This will delete all unlincensed terms.\nDo you want to continue?","Report King Info",MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No)
      {
        return;
      }
      try
      {
        // Any exception from Open is ignored, so a connection left open is reused; if Open failed
        // for another reason, the first ExecuteNonQuery throws.
        myConn.Open();
      }
      catch (System.Exception)
      {
      }
      try
      {
        // The term to delete is read from column 0 of the selected grid row.
        if (termgrid.CurrentRow == null)
        {
          MessageBox.Show("Select Term to delete");
          return;
        }
        string termname = termgrid.CurrentRow.Cells[0].Value.ToString();

        // The LIKE pattern matches any termcode containing the term name; "Term-1-2013" matches
        // "S12Term-1-20133".
        string chka = "delete from subjectgrades where termcode like ?";
        OleDbCommand cmdDel = new OleDbCommand(chka, myConn);
        cmdDel.CommandType = CommandType.Text;
        cmdDel.Parameters.AddWithValue("@termcode", "%" + termname + "%");
        cmdDel.ExecuteNonQuery();

        chka = "delete from AlevelsubMarks where termcode like ?";
        OleDbCommand cmdDell = new OleDbCommand(chka, myConn);
        cmdDell.CommandType = CommandType.Text;
        cmdDell.Parameters.AddWithValue("@termcode", "%" + termname + "%");
        cmdDell.ExecuteNonQuery();

        // The tables are dropped so that the refills below start empty instead of adding rows to
        // the old data.
        subj.Tables.Remove("tterms");
        subj.Tables.Remove("subjects");
        subj.Tables.Remove("AlevelsubMarks");
      

        string dte = "delete from codegot where termName = ?";
        System.Data.OleDb.OleDbCommand cmdDelete = new System.Data.OleDb.OleDbCommand(dte, myConn);
        cmdDelete.CommandType = CommandType.Text;
        cmdDelete.Parameters.AddWithValue("@termName", termname);
        cmdDelete.ExecuteNonQuery();

        string mst = "select * from codegot";
        this.termsApt = new System.Data.OleDb.OleDbDataAdapter(mst, myConn);
        this.termsApt.Fill(this.subj, "tterms");
        this.termgrid.DataSource = this.subj.Tables["tterms"];

        string mysel = "select * from subjectGrades";
        this.oLevelMarksApt = new System.Data.OleDb.OleDbDataAdapter(mysel, myConn);
        this.oLevelMarksApt.Fill(this.subj, "subjects");
        // aLevelMarksApt is reused with its original select, while termsApt and oLevelMarksApt are
        // rebuilt on the same queries.
        this.aLevelMarksApt.Fill(this.subj, "AlevelsubMarks");
      }
      finally
      {
        myConn.Close();
      }
      // Runs after the finally block because the rebind at the line above regenerated termgrid's
      // columns.
      fmatGrid();
    }

    private void btnViewStreams_Click(object sender, System.EventArgs e)
    {
      this.combsView = new System.Data.DataView();
      this.combsView.Table = this.subj.Tables["combs"];
      // DataTable string comparison is case-insensitive by default, so 'stream' also matches the
      // 'Stream' rows btnStreamAdd writes.
      this.combsView.RowFilter = "descrition = 'stream'";
      this.stremGrid.DataSource = this.combsView;
      this.houseGrid.Visible = false;
      this.combGrid.Visible = false;
      this.stremGrid.Visible = true;
      // Only the stream add and delete buttons stay enabled while streams are shown.
      this.AddHouse.Enabled = false;
      this.btnDeleteHouse.Enabled = false;
      this.btnComb.Enabled = false;
      this.btnDeleteComb.Enabled = false;
      this.btnStreamAdd.Enabled = true;
      this.btnDeleteStream.Enabled = true;

      this.stremGrid.Columns[0].Visible = false;
      this.stremGrid.Columns[1].Visible = false;
      this.stremGrid.Columns[2].HeaderText = "Streams";
    }

    private void btnViewHouses_Click(object sender, System.EventArgs e)
    {
      try
      {
        this.combsView = new System.Data.DataView();
        this.combsView.Table = this.subj.Tables["combs"];
        // Matches the 'House' rows for the same case-insensitive reason as the stream filter.
        this.combsView.RowFilter = "descrition = 'house'";
        this.houseGrid.DataSource = this.combsView;
        this.houseGrid.Visible = true;
        this.combGrid.Visible = false;
        this.stremGrid.Visible = false;
        this.AddHouse.Enabled = true;
        this.btnDeleteHouse.Enabled = true;
        this.btnComb.Enabled = false;
        this.btnDeleteComb.Enabled = false;
        this.btnStreamAdd.Enabled = false;
        this.btnDeleteStream.Enabled = false;

        this.houseGrid.Columns[0].Visible = false;
        this.houseGrid.Columns[1].Visible = false;

        this.houseGrid.Columns[2].HeaderText = "House";
      }
      catch (System.ArgumentOutOfRangeException)
      {
      }

    }

    private void houseGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // DataTable.ToString returns its TableName, so this branch runs while the grid lists the
      // combing table, as cmbAdd_Click and btnComb_Click bind it, or the view of it that
      // cmbAdd_TextChanged binds. With the houses view bound, a click instead stores a house name
      // for deletion.
      System.Data.DataView view = this.houseGrid.DataSource as System.Data.DataView;
      if ((view == null ? this.houseGrid.DataSource : view.Table).ToString() == "combing")
      {
        subcombo.Items.Clear();
        subcombo.Text = "";
        System.Data.DataView details = new System.Data.DataView();
        details.Table = this.subj.Tables["combDetails"];
        // Column 1 of the clicked combing row is the combination name, matched against
        // combDetails.combs.
        details.RowFilter = "combs ='" + this.houseGrid.CurrentRow.Cells[1].Value.ToString() + "'";
        this.cmbGrid.DataSource = null;
        this.cmbGrid.DataSource = details;
        // Only column 2 stays visible; column 3 holds the filname compared below.
        this.cmbGrid.Columns[0].Visible = false;
        this.cmbGrid.Columns[1].Visible = false;
        this.cmbGrid.Columns[3].Visible = false;
        this.cmbGrid.Columns[2].Width = 170;

        // Adds to subcombo each offered subject whose filname appears in no column-3 cell of
        // cmbGrid. The flag is reset after each skipped subject so that the next one starts clean.
        // cmbGrid has no placeholder new row, so every cell read is a data cell.
        Boolean inCombination = false;
        foreach (DataRow row in this.subj.Tables["subsoffered"].Rows)
        {

            foreach (DataGridViewRow detailRow in this.cmbGrid.Rows)
            {
              if (detailRow.Cells[3].Value.ToString() == row["filname"].ToString())
              {
                inCombination = true;
                break;
              }
            }
            if (inCombination)
            {
              inCombination = false;
              continue;
            }
            subcombo.Items.Add(row["subname"].ToString());
          
        }

      }
      else
      {
        // Column 2 of the houses view is the name that btnDeleteHouse matches against dname.
        this.delcode.Text = this.houseGrid.CurrentRow.Cells[2].Value.ToString();
       
      }
    }

    private void stremGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // Stores the clicked stream name for btnDeleteStream.
      this.delcode.Text = this.stremGrid.CurrentRow.Cells[2].Value.ToString();
    }

    private void combGrid_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {
      // Stores column 2 of the clicked comb row in delcode.
      this.delcode.Text = this.combGrid.CurrentRow.Cells[2].Value.ToString();
    }

    private void AddHouse_Click(object sender, System.EventArgs e)
    {
      // The builder must exist before Update so that the adapter can insert the new row; only rows
      // in the Added state are written.
      this.cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.combsApt);
      DataRow newRow = subj.Tables["combs"].NewRow();
      newRow["descrition"] = "House";
      newRow["dname"] = this.house.Text;
      subj.Tables["combs"].Rows.Add(newRow);
      this.combsApt.Update(this.subj, "combs");
      this.house.Clear();

    }

    private void btnStreamAdd_Click(object sender, System.EventArgs e)
    {
      this.cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.combsApt);
      DataRow newRow = subj.Tables["combs"].NewRow();
      newRow["descrition"] = "Stream";
      // Reads the new stream name from the house box, as AddHouse does, and tags the row 'Stream'.
      newRow["dname"] = this.house.Text;
      subj.Tables["combs"].Rows.Add(newRow);
      this.combsApt.Update(this.subj, "combs");
      this.house.Clear();
    }

    /// <summary>
    /// Rejects a name already in combing. It then renumbers the existing rows 1 to n in their
    /// current order and saves, and appends the new name as n+1. For example, numbers 1, 3, 4
    /// become 1, 2, 3 and the new row gets 4.
    /// </summary>
    private void btnComb_Click(object sender, System.EventArgs e)
    {
      this.houseGrid.DataSource = null;
      System.Data.DataRow[] fd = subj.Tables["combing"].Select("combs='" + this.cmbAdd.Text + "'");
      if (fd.Length > 0)
      {
        MessageBox.Show("Combination already exiats");
        return;
      }

      this.cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.mycombs);
      // Constraint checking is off while rows are renumbered and added; setting it true at the end
      // makes the DataSet recheck its constraints.
      subj.EnforceConstraints = false;
      int h = 1;
      
      foreach (DataRow row in this.subj.Tables["combing"].Rows)
      {
        row["numbs"] = h;
        h++;
        
      }

      this.mycombs.Update(this.subj, "combing");

      
      DataRow newRow = subj.Tables["combing"].NewRow();
      newRow["numbs"] = h;
      newRow[1] = this.cmbAdd.Text;
      subj.Tables["combing"].Rows.Add(newRow);
      this.mycombs.Update(this.subj, "combing");
      // Binding the combing table itself makes houseGrid_CellClick take its combination branch.
      this.houseGrid.DataSource = subj.Tables["combing"];
   
      this.subj.EnforceConstraints = true;

      
    }

    private void btnDeleteHouse_Click(object sender, System.EventArgs e)
    {
      // delcode was filled by the last house-grid click; only a row with descrition 'House' and
      // exactly that name is deleted.
      myConn.Open();
      string chek = "delete from combs where descrition ='House' and dname =?";
      OleDbCommand cmd = new OleDbCommand(chek, myConn);
      cmd.CommandType = CommandType.Text;
      cmd.Parameters.AddWithValue("@dname", this.delcode.Text);
      cmd.ExecuteNonQuery();

      // combs is dropped and refilled, so the new combsApt adapter replaces the one with the
      // command builder. PerformClick then rebinds the view to the fresh table.
      this.subj.Tables.Remove("combs");

      string tut = "select * from combs";
      this.combsApt = new System.Data.OleDb.OleDbDataAdapter(tut, myConn);
      this.combsApt.Fill(this.subj, "combs");

      myConn.Close();
      this.btnViewHouses.PerformClick();
      
    }

    private void btnDeleteStream_Click(object sender, System.EventArgs e)
    {
      myConn.Open();
      // Deletes the stream named in delcode; the later PerformClick rebinds the streams view to
      // the refilled combs table.
      string chek = "delete from combs where descrition ='Stream' and dname =?";
      OleDbCommand cmd = new OleDbCommand(chek, myConn);
      cmd.CommandType = CommandType.Text;
      cmd.Parameters.AddWithValue("@dname", this.delcode.Text);
      cmd.ExecuteNonQuery();

      this.subj.Tables.Remove("combs");

      string tut = "select * from combs";
      this.combsApt = new System.Data.OleDb.OleDbDataAdapter(tut, myConn);
      this.combsApt.Fill(this.subj, "combs");

      myConn.Close();
      this.btnViewStreams.PerformClick();
    }

    /// <summary>
    /// Deletes the combing row named in column 1 of houseGrid's current row, then renumbers the
    /// remaining rows from 1.
    /// </summary>
    private void btnDeleteComb_Click(object sender, System.EventArgs e)
    {
      if (this.houseGrid.CurrentRow == null)
      {
        return;
      }
      this.cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.mycombs);

      System.Data.DataRow[] fdi = subj.Tables["combing"].Select("combs = '" + this.houseGrid.CurrentRow.Cells[1].Value.ToString() + "'");
      // The selected row is not a combination while the grid shows houses.
      if (fdi.Length == 0)
      {
        return;
      }
      DataRow comb = fdi[0];
      comb.Delete();
      // This first Update accepts the delete, which takes the row out of Rows, so the loop below
      // renumbers only surviving rows. For example, after deleting 2 of 1, 2, 3, the rows 1 and 3
      // become 1 and 2.
      this.mycombs.Update(this.subj, "combing");
      
      int j = 1;
      foreach (DataRow row in this.subj.Tables["combing"].Rows)
      {
        row[0] = j;
        j++;
      }
      this.mycombs.Update(this.subj, "combing");
        
      // Clears the subject list, since its combination may be gone.
      this.cmbGrid.DataSource = null;
    }

    private void tyear_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (this.tyear.Text == "")
      {
        return;
      }
      // An empty box passes so focus can leave it. Otherwise the year must be a number from 2011
      // to 2016 inclusive.
      int year;
      // The non-short-circuit | still gives the right result, because a failed TryParse leaves
      // year at 0, which is below the range; 2017 is rejected as well.
      if (!int.TryParse(this.tyear.Text, out year) | (year < 2011) | (year > 2016))
      {
        this.termerror.SetIconAlignment((Control)sender, ErrorIconAlignment.MiddleRight);
        this.termerror.SetError((Control)sender, "Yesr Must be between 2011 and 2016");
        // Cancelling keeps focus in the box until the year is valid; a later valid entry clears
        // the error icon.
        e.Cancel = true;
        return;
      }
      else
      {
        this.termerror.SetError((Control)sender, "");
      }
    }

    /// <summary>
    /// After a Yes, runs the promotion steps in order. It deletes students in classes 4 and 6 and
    /// runs promos. It removes the mark rows of each studentId returned by subjectNoStuds and
    /// alevartsgradeNoStudents, and empties promcompare. It runs the two termcode procedures, then
    /// deletes the subcomtab rows returned by the last query.
    /// </summary>
    private void btnPromote_Click(object sender, System.EventArgs e)
    {
      if (MessageBox.Show("BEFORE YOU CONTINUE, please contact support on 0700000000. This operation is irreversible.\nIf you have already contacted support Click Yes, otherwise click No.", "SamrtFeez Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
      {
        return;
      }

      myConn.Open();
      // Every step runs in one transaction, so a step that fails undoes the steps before it.
      OleDbTransaction tx = myConn.BeginTransaction();
      try
      {
        string dte = "delete from students where curClass = 6 or curClass = 4";
        OleDbCommand cmdDelete = new OleDbCommand(dte, myConn);
        cmdDelete.CommandType = CommandType.Text;
        // OleDb requires every command on a connection with a pending transaction to carry that
        // transaction, so each command below sets it.
        cmdDelete.Transaction = tx;
        cmdDelete.ExecuteNonQuery();

        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("promos", myConn);
        cmd.CommandType = System.Data.CommandType.StoredProcedure;
        cmd.Transaction = tx;
        cmd.ExecuteNonQuery();

        OleDbCommand queryCmd = new OleDbCommand();
        queryCmd.Connection = myConn;
        queryCmd.CommandType = CommandType.StoredProcedure;
        queryCmd.CommandText = "subjectNoStuds";
        queryCmd.Transaction = tx;
        // The adapter runs the stored procedure through queryCmd, which already carries the
        // transaction.
        OleDbDataAdapter queryApt = new OleDbDataAdapter(queryCmd);
        DataTable results = new DataTable();

        queryApt.Fill(results);

        foreach (DataRow result in results.Rows)
        {
          string chk = "delete from subjectgrades where studentid =?";
          OleDbCommand cmdErt = new OleDbCommand(chk, myConn);
          cmdErt.CommandType = CommandType.Text;
          cmdErt.Parameters.AddWithValue("@studentid", result["studentId"].ToString());
          cmdErt.Transaction = tx;
          cmdErt.ExecuteNonQuery();
        }

        queryCmd = new OleDbCommand();
        queryCmd.Connection = myConn;
        queryCmd.CommandType = CommandType.StoredProcedure;
        queryCmd.CommandText = "alevartsgradeNoStudents";
        queryCmd.Transaction = tx;
        queryApt = new OleDbDataAdapter(queryCmd);
        results = new DataTable();

        queryApt.Fill(results);

        foreach (DataRow result in results.Rows)
        {
          string chk = "delete from AlevelsubMarks where studentid =?";
          OleDbCommand cmdErt = new OleDbCommand(chk, myConn);
          cmdErt.CommandType = CommandType.Text;
          cmdErt.Parameters.AddWithValue("@studentid", result["studentId"].ToString());
          cmdErt.Transaction = tx;
          cmdErt.ExecuteNonQuery();
        }

        // promcompare is emptied before the two termcode procedures and the final query run.
        string dee = "delete from promcompare";
        queryCmd = new OleDbCommand(dee, myConn);
        queryCmd.CommandType = CommandType.Text;
        queryCmd.Transaction = tx;
        queryCmd.ExecuteNonQuery();

        queryCmd = new OleDbCommand();
        queryCmd.Connection = myConn;
        queryCmd.CommandType = CommandType.StoredProcedure;
        queryCmd.CommandText = "AddOlevelTermcode";
        queryCmd.Transaction = tx;
        queryCmd.ExecuteNonQuery();

        queryCmd = new OleDbCommand();
        queryCmd.Connection = myConn;
        queryCmd.CommandType = CommandType.StoredProcedure;
        queryCmd.CommandText = "addAlevelTermcode";
        queryCmd.Transaction = tx;
        queryCmd.ExecuteNonQuery();

        queryCmd = new OleDbCommand();
        queryCmd.Connection = myConn;
        queryCmd.CommandType = CommandType.StoredProcedure;
        queryCmd.CommandText = "subcomTabWithoutMatchingpromcompare";
        queryCmd.Transaction = tx;
        queryApt = new OleDbDataAdapter(queryCmd);
        results = new DataTable();
        queryApt.Fill(results);


        foreach (DataRow result in results.Rows)
        {
          string chk = "delete from subcomtab where termcode =?";

          OleDbCommand cmdErt = new OleDbCommand(chk, myConn);
          cmdErt.CommandType = CommandType.Text;
          cmdErt.Parameters.AddWithValue("@termcode", result["termcode"].ToString());
          cmdErt.Transaction = tx;
          cmdErt.ExecuteNonQuery();
        }
        tx.Commit();
      }
      catch (System.Exception)
      {
        // Rolls back, then rethrows so that the caller sees the error; finally still closes the
        // connection.
        tx.Rollback();
        throw;
      }
      finally
      {
        myConn.Close();
      }
    }

    /// <summary>
    /// Binds the whole combing table to houseGrid, which switches its click handler to the
    /// combination branch. Setting null first forces the columns to regenerate so that the headers
    /// and widths below apply.
    /// </summary>
    private void cmbAdd_Click(object sender, System.EventArgs e)
    {
      this.houseGrid.DataSource = null;
      this.houseGrid.DataSource = subj.Tables["combing"];
      this.houseGrid.Columns[0].HeaderText = "Item";
      this.houseGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.houseGrid.Columns[0].Width = 40;
      this.houseGrid.Columns[1].HeaderText = "Combination";
      this.houseGrid.Columns[1].Width = 200;
    }

    private void cmbAdd_TextChanged(object sender, System.EventArgs e)
    {
      System.Data.DataView prefixView = new System.Data.DataView();
      prefixView.Table = this.subj.Tables["combing"];
      // Shows the combinations whose names start with the typed text; typing "PC" lists every name
      // beginning with PC. The view's Table is still combing, so clicks keep the combination
      // branch.
      prefixView.RowFilter = "combs like '" + this.cmbAdd.Text + "%'";
      this.houseGrid.DataSource = prefixView;
    }

    /// <summary>
    /// Renumbers the combDetails rows 1 to n and saves. It then adds row n+1 linking the
    /// combination clicked in houseGrid to the selected subject and its filname from subsoffered,
    /// and removes that subject from the dropdown.
    /// </summary>
    private void btnAddCmbsub_Click(object sender, System.EventArgs e)
    {
      // A subject from the dropdown and a combination clicked in the house grid are both needed.
      if (this.subcombo.SelectedIndex == -1 || this.houseGrid.CurrentRow == null)
      {
        return;
      }
      subj.EnforceConstraints = false;
      this.cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.mycmbDets);
      int j = 1;
      foreach (DataRow row in this.subj.Tables["combDetails"].Rows)
      {
        row["numbs"] = j;
        j++;

      }
      // fd[0] needs the subject to exist in subsoffered.
      DataRow[] fd = subj.Tables["subsoffered"].Select("subname ='" + this.subcombo.SelectedItem.ToString() + "'");
      DataRow subjectRow = fd[0];
      string filname = subjectRow["filname"].ToString();


      this.mycmbDets.Update(this.subj, "combDetails");
      DataRow newRow = subj.Tables["combDetails"].NewRow();
      newRow["numbs"] = j;
      newRow[1] = this.houseGrid.CurrentRow.Cells[1].Value.ToString();
      newRow[2] = this.subcombo.SelectedItem.ToString();
      newRow[3] = filname;
      // The lowercase name still finds combDetails, because a DataSet resolves table names
      // case-insensitively when only one table matches.
      subj.Tables["combdetails"].Rows.Add(newRow);
      this.mycmbDets.Update(this.subj, "combDetails");

      // Removing the subject keeps it from being added twice; the next houseGrid click rebuilds
      // the list.
      subcombo.Items.RemoveAt(subcombo.SelectedIndex);
      subcombo.Text = "";
      subcombo.SelectedIndex = -1;
    }

    /// <summary>
    /// Deletes the combDetails row matching both the combination in houseGrid and the subject in
    /// cmbGrid, then saves.
    /// </summary>
    private void btnDeleteCombSub_Click(object sender, System.EventArgs e)
    {
      try
      {
        cbAll = new System.Data.OleDb.OleDbCommandBuilder(this.mycmbDets);

        DataRow[] found = subj.Tables["combDetails"].Select("combs = '" + this.houseGrid.CurrentRow.Cells[1].Value.ToString() + "' and subjects = '" + this.cmbGrid.CurrentRow.Cells[2].Value.ToString() + "'");
        DataRow row = found[0];
        row.Delete();
        this.mycmbDets.Update(this.subj, "combDetails");
      }
      catch (System.NullReferenceException)
      {
        MessageBox.Show("select ombination in grid above and a subject in grid below");
        return;
      }
    }

    /// <summary>
    /// Clears the prompt text the first time the box is clicked. TextChanged is detached meanwhile,
    /// so emptying it does not bind a prefix view; only text the user types filters.
    /// </summary>
    private void cmbAdd_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if (this.cmbAdd.Text == "Click here to view /Add combinations")
      {
        this.cmbAdd.TextChanged -= new EventHandler(cmbAdd_TextChanged);
        this.cmbAdd.Text = "";
        this.cmbAdd.TextChanged += new EventHandler(cmbAdd_TextChanged);      
      }
    }



  }
}
