/*
 * Takes a user id and password, builds a Jet OLE DB connection string from two registry values
 * under the current user's Software key, and checks the pair against the users table. On success
 * it stores the user's id and teacher code in static text boxes and opens the main menu. If
 * opening or querying the database throws an OleDbException, the user is asked to locate the data
 * file, both registry values are rewritten and the application exits. Before each credential
 * check, an empty users table is seeded with a default teacher and user. Other helpers load a
 * teacher's related tables, check stored codes against a computed value, and generate grade-band
 * rows.
 */
namespace ReportKing
{
    using Microsoft.Win32;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Management;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    
    public class login : Form
    {
        /// <summary>
        /// Designer container released in Dispose; InitializeComponent never assigns it, so it
        /// stays null and the null check there is what keeps Dispose from failing.
        /// </summary>
        private IContainer components = null;
        private Button btnLogin;
        private Button btnCancel;
        /// <summary>
        /// Static so other forms can read who logged in; set from the matched users row in
        /// btnLogin_Click and used by teacherTables to find the user.
        /// </summary>
        public static TextBox currentUser = new TextBox();
        /// <summary>
        /// Teacher code of the logged-in user, copied from the matched users row's tcode column.
        /// </summary>
        public static TextBox currentTcode = new TextBox();
        private OpenFileDialog showfile;
        private TextBox feesPerm;
        private TextBox subperm;
        private TextBox permterm;
        /// <summary>
        /// Hidden text box; btnLogin_Click stores this control itself, not its text, in the form's
        /// Tag.
        /// </summary>
        private TextBox utype;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Label label1;
        private LinkLabel myLink;
        /// <summary>
        /// Receives the same connection string that myConn uses, so other forms can reuse it
        /// without reading the registry.
        /// </summary>
        public static TextBox theCon = new TextBox();
    public static TextBox theSides = new TextBox();
    private TextBox userId;
    private TextBox password;
    private System.Data.OleDb.OleDbDataAdapter loginAdpt;
    private System.Data.DataSet logs;
    /// <summary>
    /// Path of the Jet system database, read from the registry "secure" value and rebuilt beside
    /// the executable when the user browses for the data file.
    /// </summary>
    private string pat;
    /// <summary>
    /// One connection shared by every method here; opened in btnLogin_Click and makeComs, closed at
    /// their end or in login_FormClosing.
    /// </summary>
    private System.Data.OleDb.OleDbConnection myConn = new System.Data.OleDb.OleDbConnection();
    private System.Data.DataTable logTab = new System.Data.DataTable();
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout; AcceptButton set to btnLogin makes Enter submit the login, and the four
    /// permission and type text boxes are created hidden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(login));
        this.btnLogin = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.userId = new System.Windows.Forms.TextBox();
        this.password = new System.Windows.Forms.TextBox();
        this.showfile = new System.Windows.Forms.OpenFileDialog();
        this.feesPerm = new System.Windows.Forms.TextBox();
        this.subperm = new System.Windows.Forms.TextBox();
        this.permterm = new System.Windows.Forms.TextBox();
        this.utype = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.myLink = new System.Windows.Forms.LinkLabel();
        this.pictureBox1 = new System.Windows.Forms.PictureBox();
        this.pictureBox2 = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
        this.SuspendLayout();
        // 
        // btnLogin
        // 
        this.btnLogin.Location = new System.Drawing.Point(481, 409);
        this.btnLogin.Name = "btnLogin";
        this.btnLogin.Size = new System.Drawing.Size(76, 21);
        this.btnLogin.TabIndex = 2;
        this.btnLogin.Text = "Log In";
        this.btnLogin.UseVisualStyleBackColor = true;
        this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
        this.btnCancel.Location = new System.Drawing.Point(481, 449);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(76, 21);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "Quit";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // userId
        // 
        this.userId.Location = new System.Drawing.Point(344, 409);
        this.userId.Name = "userId";
        this.userId.Size = new System.Drawing.Size(122, 20);
        this.userId.TabIndex = 0;
        // 
        // password
        // 
        this.password.Location = new System.Drawing.Point(344, 449);
        this.password.Name = "password";
        this.password.Size = new System.Drawing.Size(122, 20);
        this.password.TabIndex = 1;
        this.password.PasswordChar = '$';
        // 
        // feesPerm
        // 
        this.feesPerm.Location = new System.Drawing.Point(353, 120);
        this.feesPerm.Name = "feesPerm";
        this.feesPerm.Size = new System.Drawing.Size(52, 20);
        this.feesPerm.TabIndex = 6;
        this.feesPerm.Visible = false;
        // 
        // subperm
        // 
        this.subperm.Location = new System.Drawing.Point(353, 94);
        this.subperm.Name = "subperm";
        this.subperm.Size = new System.Drawing.Size(52, 20);
        this.subperm.TabIndex = 7;
        this.subperm.Visible = false;
        // 
        // permterm
        // 
        this.permterm.Location = new System.Drawing.Point(353, 140);
        this.permterm.Name = "permterm";
        this.permterm.Size = new System.Drawing.Size(52, 20);
        this.permterm.TabIndex = 8;
        this.permterm.Visible = false;
        // 
        // utype
        // 
        this.utype.Location = new System.Drawing.Point(353, 177);
        this.utype.Name = "utype";
        this.utype.Size = new System.Drawing.Size(52, 20);
        this.utype.TabIndex = 9;
        this.utype.Visible = false;
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
        this.label1.Location = new System.Drawing.Point(261, 556);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(141, 13);
        this.label1.TabIndex = 12;
        this.label1.Text = "This is  a Demo Version";
        this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        // 
        // myLink
        // 
        this.myLink.AutoSize = true;
        this.myLink.Location = new System.Drawing.Point(350, 495);
        this.myLink.Name = "myLink";
        this.myLink.Size = new System.Drawing.Size(80, 13);
        this.myLink.TabIndex = 13;
        this.myLink.TabStop = true;
        this.myLink.Text = "http://vendor.example";
        this.myLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.myLink_LinkClicked);
        // 
        // pictureBox1
        // 
        this.pictureBox1.Image = global::ReportKing.Properties.Resources.newheader;
        this.pictureBox1.Location = new System.Drawing.Point(131, 12);
        this.pictureBox1.Name = "pictureBox1";
        this.pictureBox1.Size = new System.Drawing.Size(487, 283);
        this.pictureBox1.TabIndex = 10;
        this.pictureBox1.TabStop = false;
        // 
        // pictureBox2
        // 
        this.pictureBox2.Image = global::ReportKing.Properties.Resources.loginpic4;
        this.pictureBox2.Location = new System.Drawing.Point(144, 310);
        this.pictureBox2.Name = "pictureBox2";
        this.pictureBox2.Size = new System.Drawing.Size(461, 229);
        this.pictureBox2.TabIndex = 11;
        this.pictureBox2.TabStop = false;
        // 
        // login
        // 
        this.AcceptButton = this.btnLogin;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.LemonChiffon;
        this.ClientSize = new System.Drawing.Size(749, 594);
        this.Controls.Add(this.myLink);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.pictureBox1);
        this.Controls.Add(this.utype);
        this.Controls.Add(this.permterm);
        this.Controls.Add(this.subperm);
        this.Controls.Add(this.feesPerm);
        this.Controls.Add(this.password);
        this.Controls.Add(this.userId);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnLogin);
        this.Controls.Add(this.pictureBox2);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MaximumSize = new System.Drawing.Size(757, 622);
        this.Name = "login";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Report King Standard - Login";
        this.Load += new System.EventHandler(this.login_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.login_FormClosing);
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

        public login()
        {
            this.InitializeComponent();
        }


    /// <summary>
    /// Reads the database paths from the registry, opens the connection, seeds a default account if
    /// needed, then looks up the user id and password with a parameterised query.
    /// </summary>
    private void btnLogin_Click(object sender, System.EventArgs e)
    {
        // A blank or whitespace-only user id does nothing: no message and no database access.
        if (userId.Text.Trim() == "")
        {
            return;
        }
        else
        {

            this.Tag = this.utype;

            this.logs = new System.Data.DataSet();

            // Convert.ToString turns a null from GetValue into an empty string, so a missing key
            // or value yields an empty Data Source rather than a null reference.
            string dataPath = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\schdem\", "datpath", ""));
            pat = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\schdem\", "secure", ""));
            myConn.ConnectionString = @"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + dataPath + ";user id = <db-user>;password = <db-password>;Jet OLEDB:System database=" + pat + ";";

            // Same string published through the static theCon so other forms share these paths.
            theCon.Text = @"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + dataPath + ";user id = <db-user>;password = <db-password>;Jet OLEDB:System database=" + pat + ";";

            try
            {
                myConn.Open();
                // Runs before the credential query so an empty users table gets its default
                // account and the very first login can succeed.
                this.makeDefaultUser();
                System.Data.OleDb.OleDbCommand loginCmd = new System.Data.OleDb.OleDbCommand(
                    "select * from users where userid = ? and pkword = ?", this.myConn);
                loginCmd.Parameters.AddWithValue("@userid", userId.Text);
                loginCmd.Parameters.AddWithValue("@pkword", password.Text);
                this.loginAdpt = new System.Data.OleDb.OleDbDataAdapter(loginCmd);
                this.loginAdpt.Fill(this.logs, "users");

                // Exactly one row is required; no match and duplicate matches both show the same
                // message.
                if (this.logs.Tables["users"].Rows.Count != 1)
                {
                    MessageBox.Show("Invalid password or username");
                }
                else
                {
                    System.Data.DataRow[] foundRows;
                    // Select() with no filter returns every row, so foundRows[0] is the single
                    // matched row.
                    foundRows = logs.Tables["users"].Select();

                    System.Data.DataRow r;
                    r = foundRows[0];
                    currentTcode.Text = r["tcode"].ToString();
                    currentUser.Text = r["userid"].ToString();


                    // The login form is hidden, not closed, while the main menu is shown.
                    this.Hide();
                    mainmenu mm = new mainmenu();
                    mm.Show();
                }
                // Reached only when no exception occurs; if one is thrown after Open, the
                // connection stays open until login_FormClosing closes it.
                myConn.Close();
            }
            catch (System.Data.OleDb.OleDbException)
            {
                // The filter offers only the one expected data file name.
                showfile.Filter = "Acces files(mdb)|Demofile.mdb";
                showfile.Title = "Browse for file called Demofile.mdb";
                DialogResult browseResult = showfile.ShowDialog();
                if (browseResult != DialogResult.Cancel)
                {
                    // The workgroup file is expected beside the executable, e.g. an executable in
                    // C:\App gives C:\App\trackschool.mdw.
                    string p = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\schdem\", "datpath", showfile.FileName);
                    pat = p.Trim() + "\\trackschool.mdw";
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\schdem\", "secure", pat);
                    // The application exits instead of retrying; the rewritten registry values are
                    // read at the next login attempt after restart.
                    MessageBox.Show("You will now need to restart your Application");
                    Application.Exit();
                    return;

                }
                // Cancelling the browse dialog also exits the application.
                if (browseResult == DialogResult.Cancel)
                {
                    Application.Exit();
                    return;
                }
            }
        }
    }


    /// <summary>
    /// Seeds one teacher and a matching user when the users table has no rows; uses myConn, which
    /// the caller has already opened.
    /// </summary>
    private void makeDefaultUser()
    {
        System.Data.DataTable ttrs = new System.Data.DataTable();
        string str = "select * from users";
        System.Data.OleDb.OleDbDataAdapter dpt = new System.Data.OleDb.OleDbDataAdapter(str, this.myConn);
        dpt.Fill(ttrs);
        // Any existing user row skips seeding, so seeding happens only while the table is empty.
        if (ttrs.Rows.Count > 0)
        {
            return;
        }
        else
        {
            System.Data.DataTable tchs = new System.Data.DataTable();
            string tstr = "select * from teachers";
            System.Data.OleDb.OleDbDataAdapter tdpt = new System.Data.OleDb.OleDbDataAdapter(tstr, this.myConn);
            tdpt.Fill(tchs);
            // The command builder supplies the INSERT command that tdpt.Update needs to write the
            // new row.
            System.Data.OleDb.OleDbCommandBuilder tcmb = new System.Data.OleDb.OleDbCommandBuilder(tdpt);
            System.Data.DataRow tr = tchs.NewRow();
            // This teacher code must equal the user's tcode below, because login copies tcode into
            // currentTcode and teacherTables filters four tables by it.
            tr["tCode"] = "1-AL";
            tr["title"] = "Mr";
            tr["surname"] = "Demonstration";
            tr["othernames"] = "Demo";
            tr["qualifications"] = "MV";
            tr["initials"] = "AB";
            tr["gender"] = "M";
            tchs.Rows.Add(tr);
            tdpt.Update(tchs);

            System.Data.OleDb.OleDbCommandBuilder cmb = new System.Data.OleDb.OleDbCommandBuilder(dpt);
            System.Data.DataRow dr = ttrs.NewRow();
            dr["userId"] = "demo";
            dr["fulname"] = "Demo Demonstration";
            dr["pkword"] = "admin";
            dr["utype"] = "Admin";
            dr["tcode"] = "1-AL";
            ttrs.Rows.Add(dr);
            dpt.Update(ttrs);
            // The message tells the user the default credentials that were just stored.
            MessageBox.Show("A user with userid id 'demo' and password 'admin' has been created");
            return;
        }
    }

    /// <summary>
    /// First pass over codegot: a row with empty givencode gets setFees "No"; a row whose givencode
    /// differs from getCode(Generatedcode + termName) has givencode cleared; the edits are then
    /// written back. Second pass deletes codes that occur in more than one row with the same
    /// givencode.
    /// </summary>
    private void delLicense()
    {
        string miloo = "select * from codegot";
        DataSet dhs = new DataSet();
        System.Data.OleDb.OleDbDataAdapter redAlert = new System.Data.OleDb.OleDbDataAdapter(miloo, this.myConn);
        redAlert.Fill(dhs, "kites");
        // Second copy of the same rows; it is filled before the update, so the duplicate check
        // below sees the values as first read.
        System.Data.OleDb.OleDbDataAdapter keepADistance = new System.Data.OleDb.OleDbDataAdapter(miloo, myConn);
        keepADistance.Fill(dhs, "strange");
        // Lets redAlert.Update generate the UPDATE command for the edited rows.
        System.Data.OleDb.OleDbCommandBuilder alertCmd = new System.Data.OleDb.OleDbCommandBuilder(redAlert);
        foreach (System.Data.DataRow wala in dhs.Tables["kites"].Rows)
        {
            if (wala["givencode"].ToString() == "")
            {
                wala["setFees"] = "No";
            }
            else
            {
                string mala = wala["givencode"].ToString();
                // The expected code is computed from Generatedcode and termName joined, e.g. "X1"
                // and "T2" give getCode("X1T2").
                if (mala != this.getCode(wala["Generatedcode"].ToString() + wala["termName"].ToString()))
                {
                    wala["givencode"] = "";
                }
            }
        }

        redAlert.Update(dhs, "kites");
        foreach (System.Data.DataRow raha in dhs.Tables["strange"].Rows)
        {
            System.Data.DataRow[] foundRows;
            // The row itself always matches this filter, so only a count above one means another
            // row shares both values.
            foundRows = dhs.Tables["strange"].Select("Generatedcode ='" + raha["Generatedcode"] + "' and givencode='" + raha["givencode"] + "'");
            if (foundRows.Length > 1)
            {
                // The delete matches on Generatedcode alone, removing every row with that code;
                // later iterations for the same code run it again against rows already removed.
                System.Data.OleDb.OleDbCommand com = new System.Data.OleDb.OleDbCommand("delete from codegot where Generatedcode = ?", myConn);
                com.Parameters.AddWithValue("@Generatedcode", raha["Generatedcode"]);
                com.CommandType = System.Data.CommandType.Text;
                com.ExecuteNonQuery();
            }
        }
    }

    /// <summary>
    /// Splits the input into digit runs and other characters: the digit runs are joined into one
    /// number, the other characters' codes are summed and multiplied by 13, and the result is
    /// letter(65 + number mod 26) + product + letter(90 - number mod 26). Example "AB12": number
    /// 12, remaining "AB" sums 65+66=131, times 13 is 1703, 12 mod 26 = 12, giving "M1703N".
    /// </summary>
    private string getCode(string genrated)
    {

        String[] Numbers = Regex.Split(genrated.ToString(), @"\D+");
        string numScan = "";
        string weaks = genrated.ToString();
        foreach (string value in Numbers)
        {
            int i;
            // Empty pieces from the split fail TryParse and are skipped; leading zeros are
            // dropped, so "007" adds "7" to numScan and removes every "7" from weaks, while a run
            // too large for int stays in weaks and is summed as characters.
            if (int.TryParse(value, out i))
            {
                numScan = numScan + i.ToString();
                weaks = weaks.Replace(i.ToString(), "");
            }
        }
        int dumbled = 0;
        for (int s = 0; s < weaks.Length; s++)
        {
            string I = weaks.Substring(s, 1);
            // Convert.ToChar on a one-character string gives that character, whose UTF-16 code is
            // added.
            int retVal = System.Convert.ToChar(I);
            dumbled = dumbled + retVal;
        }
        // Throws FormatException when the input has no digits, since numScan is then empty, and
        // OverflowException when the joined digits exceed Int32.
        Int32 sweetz = System.Convert.ToInt32(numScan);
        Int32 rems = (Int32)dumbled;
        int calcMult = (int)rems * 13;
        // Always 0 to 25, so the first letter is A to Z and the last is its mirror, Z to A.
        int remainz = sweetz % 26;
        //first letter = 65
        //last letter 90

        string allow = char.ConvertFromUtf32(remainz + 65) + calcMult.ToString() + char.ConvertFromUtf32(90 - remainz);

        return allow;

    }

    /// <summary>
    /// Makes sure the registry key used by btnLogin_Click exists and copies userId's text, empty at
    /// load, into currentUser.
    /// </summary>
    private void login_Load(object sender, System.EventArgs e)
    {
        ManagementClass mc = new ManagementClass("win32_processor");
        ManagementObjectCollection moc = mc.GetInstances();
        foreach (ManagementObject mo in moc)
        {
            string processCode = System.Convert.ToString(mo.Properties["processorID"].Value);

            break;
        }

        ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
        RegistryKey regiK;
        // CreateSubKey opens the key if present or creates it; the handle is closed at once
        // because only the key's existence is needed.
        regiK = Registry.CurrentUser.CreateSubKey(@"Software\schdem\");
        regiK.Close();
        currentUser.Text = userId.Text;

    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
       
            Application.Exit();
        
    }

    private static string CreateRandomPassword(int passwordLength)
    {
        string _allowedChars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789!@$?_-";
        char[] chars = new char[passwordLength];
        using (RandomNumberGenerator rd = RandomNumberGenerator.Create())
        {
            byte[] buffer = new byte[4];
            for (int i = 0; i < passwordLength; i++)
            {
                rd.GetBytes(buffer);
                chars[i] = _allowedChars[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)_allowedChars.Length)];
            }
        }

        return new string(chars);
    }
    /// <summary>
    /// Fills one DataSet with the current user's users row and that user's rows from clteachers,
    /// substake, housetab and teachers, each under its source table's name.
    /// </summary>
    public static System.Data.DataSet teacherTables(string tcode, System.Data.OleDb.OleDbConnection conn)
    {

        System.Data.DataSet ds = new System.Data.DataSet();
        // The user is found by the static currentUser, and the tcode argument is replaced by that
        // user's tcode before use, so the value passed in does not affect the result.
        System.Data.OleDb.OleDbCommand varCmd = new System.Data.OleDb.OleDbCommand("select * from users where userId = ?", conn);
        varCmd.Parameters.AddWithValue("@userId", currentUser.Text);
        System.Data.OleDb.OleDbDataAdapter vAdapter = new System.Data.OleDb.OleDbDataAdapter(varCmd);
        vAdapter.Fill(ds, "users");
        System.Data.DataRow[] foundRows;
        foundRows = ds.Tables["users"].Select();


        // Throws IndexOutOfRangeException when no users row matches currentUser.
        System.Data.DataRow user = foundRows[0];
        tcode = user["tcode"].ToString();
        System.Data.OleDb.OleDbCommand cmd1 = new System.Data.OleDb.OleDbCommand("select * from clteachers where tCode = ?", conn);
        cmd1.Parameters.AddWithValue("@tCode", tcode);
        System.Data.OleDb.OleDbDataAdapter iAdapter1 = new System.Data.OleDb.OleDbDataAdapter(cmd1);
        iAdapter1.Fill(ds, "clteachers");

        System.Data.OleDb.OleDbCommand cmd2 = new System.Data.OleDb.OleDbCommand("select * from substake where tCode = ?", conn);
        cmd2.Parameters.AddWithValue("@tCode", tcode);
        System.Data.OleDb.OleDbDataAdapter iAdapter2 = new System.Data.OleDb.OleDbDataAdapter(cmd2);
        iAdapter2.Fill(ds, "substake");



        System.Data.OleDb.OleDbCommand cmd3 = new System.Data.OleDb.OleDbCommand("select * from housetab where tcode = ?", conn);
        cmd3.Parameters.AddWithValue("@tcode", tcode);
        System.Data.OleDb.OleDbDataAdapter iAdapter3 = new System.Data.OleDb.OleDbDataAdapter(cmd3);
        iAdapter3.Fill(ds, "housetab");


        System.Data.OleDb.OleDbCommand cmd5 = new System.Data.OleDb.OleDbCommand("select * from teachers where tcode = ?", conn);
        cmd5.Parameters.AddWithValue("@tcode", tcode);
        System.Data.OleDb.OleDbDataAdapter iAdapter5 = new System.Data.OleDb.OleDbDataAdapter(cmd5);
        iAdapter5.Fill(ds, "teachers");

        return ds;
    }

    /// <summary>
    /// Hands the vendor's web address to the shell; any failure is reported as a connectivity
    /// message.
    /// </summary>
    private void myLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            System.Diagnostics.Process.Start("www.vendor.example");
        }
        catch (Exception)
        {
            MessageBox.Show("Please make sure your connected to the internet.");
        }
    }

    /// <summary>
    /// Builds gradetab rows for every class numbered above 4, every subject with vcore 'A', and
    /// each of nine grade labels, with score limits and remarks per grade, saving after each
    /// subject.
    /// </summary>
    private void makeComs()
    {


        // Paths come from the evrevik key, not the schdem key used at login.
        string dataPath = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\evrevik\", "datpath", ""));
        pat = System.Convert.ToString(Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\Software\evrevik\", "secure", ""));
        myConn.ConnectionString = @"Provider=Microsoft.JET.OLEDB.4.0;Data Source=" + dataPath + ";user id = <db-user>;password = <db-password>;Jet OLEDB:System database=" + pat + ";";


        // Grade labels in order from best to worst; the second character is always the grade's
        // digit, 1 to 9.
        System.Collections.ArrayList bar = new System.Collections.ArrayList();
        bar.Add("D1");
        bar.Add("D2");
        bar.Add("C3");
        bar.Add("C4");
        bar.Add("C5");
        bar.Add("C6");
        bar.Add("P7");
        bar.Add("P8");
        bar.Add("F9");
        myConn.Open();
        System.Data.DataTable clas = new System.Data.DataTable();
        // The class number is read later from column index 1 and the stream from index 2, so the
        // dresses column order matters.
        string clasSq = "select * from dresses where class > 4";
        System.Data.OleDb.OleDbDataAdapter clattr = new System.Data.OleDb.OleDbDataAdapter(clasSq, this.myConn);
        clattr.Fill(clas);
        //*********************SUBJECTS**************************
        System.Data.DataTable subtrs = new System.Data.DataTable();
        string substr = "select * from subsoffered where vcore = 'A'";
        System.Data.OleDb.OleDbDataAdapter subts = new System.Data.OleDb.OleDbDataAdapter(substr, this.myConn);
        subts.Fill(subtrs);


        System.Data.DataTable gtrs = new System.Data.DataTable();
        string gtStr = "select * from gradetab";
        System.Data.OleDb.OleDbDataAdapter gpt = new System.Data.OleDb.OleDbDataAdapter(gtStr, this.myConn);
        System.Data.OleDb.OleDbCommandBuilder cmd = new System.Data.OleDb.OleDbCommandBuilder(gpt);
        // First id assigned; each new row takes the next integer.
        int cx = 2593;
        gpt.Fill(gtrs);
        System.Collections.IEnumerator myEnumerator = bar.GetEnumerator();

        foreach (System.Data.DataRow dr in clas.Rows)
        {
            foreach (System.Data.DataRow ref1 in subtrs.Rows)
            {
                // Reset restarts the nine labels for each subject, so each class and subject pair
                // gets nine rows.
                myEnumerator.Reset();
                while (myEnumerator.MoveNext())
                {
                    System.Data.DataRow gr = gtrs.NewRow();
                    gr["id"] = cx;
                    gr["mclass"] = int.Parse(dr[1].ToString());
                    gr["stream"] = dr[2].ToString();
                    gr["subject"] = ref1["subname"];
                    gr["score"] = myEnumerator.Current.ToString();
                    // Digit after the letter, e.g. "C4" gives 4.
                    gr["scodigit"] = int.Parse(myEnumerator.Current.ToString().Substring(1, 1).ToString());
                    // Fixed prefix plus the class number, e.g. class 5 gives "Term-2-20125".
                    gr["termcode"] = "Term-2-2012" + dr[1].ToString();
                    gr["filname"] = ref1["filname"];

                    // Bands run from D1 at 75–100 down to F9 at 0–29, each lowlimit one above the
                    // next grade's uplilimit.
                    if (myEnumerator.Current.ToString() == "D1")
                    {
                        gr["remarks"] = " Excellent";
                        gr["uplilimit"] = 100;
                        gr["lowlimit"] = 75;
                    }
                    else if (myEnumerator.Current.ToString() == "D2")
                    {
                        gr["remarks"] = "Very Good";
                        gr["uplilimit"] = 74;
                        gr["lowlimit"] = 70;
                    }
                    else if (myEnumerator.Current.ToString() == "C3")
                    {
                        gr["remarks"] = "Good";
                        gr["uplilimit"] = 69;
                        gr["lowlimit"] = 60;
                    }
                    else if (myEnumerator.Current.ToString() == "C4")
                    {
                        gr["remarks"] = "Fairly Good";
                        gr["uplilimit"] = 59;
                        gr["lowlimit"] = 55;
                    }
                    else if (myEnumerator.Current.ToString() == "C5")
                    {
                        gr["remarks"] = "Fair";
                        gr["uplilimit"] = 54;
                        gr["lowlimit"] = 50;
                    }
                    else if (myEnumerator.Current.ToString() == "C6")
                    {
                        gr["remarks"] = "Average";
                        gr["uplilimit"] = 49;
                        gr["lowlimit"] = 40;
                    }
                    else if (myEnumerator.Current.ToString() == "P7")
                    {
                        gr["remarks"] = "Below Average";
                        gr["uplilimit"] = 39;
                        gr["lowlimit"] = 35;
                    }
                    else if (myEnumerator.Current.ToString() == "P8")
                    {
                        gr["remarks"] = "Poor";
                        gr["uplilimit"] = 34;
                        gr["lowlimit"] = 30;
                    }
                    else if (myEnumerator.Current.ToString() == "F9")
                    {
                        gr["Remarks"] = "Very Poor";
                        gr["uplilimit"] = 29;
                        gr["lowlimit"] = 0;
                    }
                    gtrs.Rows.Add(gr);
                    cx = cx + 1;
                }
                // Saves after each subject; rows already written are accepted by Update and are
                // not inserted again.
                gpt.Update(gtrs);

            }


        }
        myConn.Close();
    }

    /// <summary>
    /// Closes the shared connection if a login attempt left it open.
    /// </summary>
    private void login_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (myConn.State.ToString() == "Open")
        {
            myConn.Close();
        }
    }

    }
}
