/*
 * The application's main menu. Teachers, Terms/Streams/Combinations and Grades each build their
 * target form, close this menu, which disposes it, and then show the target, so the user moves
 * forward one window at a time. Exit ends the whole application rather than only this window. The
 * layout fixes the window's size and turns off maximising.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportKing
{
  public class mainmenu : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button btnTeachers;
    private System.Windows.Forms.Button btnTerms;
    private System.Windows.Forms.Button btnGrades;
    private System.Windows.Forms.Button btnExit;

    public mainmenu()
    {
      InitializeComponent();
    }

    private void btnTeachers_Click(object sender, System.EventArgs e)
    {
      teachers tc = new teachers();
      this.Close();
      tc.Show();
    }

    private void btnTerms_Click(object sender, System.EventArgs e)
    {
      termentry te = new termentry();
      this.Close();
      te.Show();
    }

    private void btnGrades_Click(object sender, System.EventArgs e)
    {
      gradefrm gf = new gradefrm();
      this.Close();
      gf.Show();
    }

    private void btnExit_Click(object sender, System.EventArgs e)
    {
      // Application.Exit closes every open form and ends the message loop that Main started,
      // including windows that are hidden rather than closed.
      Application.Exit();
    }

    private void InitializeComponent()
    {
      this.btnTeachers = new System.Windows.Forms.Button();
      this.btnTerms = new System.Windows.Forms.Button();
      this.btnGrades = new System.Windows.Forms.Button();
      this.btnExit = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnTeachers
      // 
      this.btnTeachers.Location = new System.Drawing.Point(60, 30);
      this.btnTeachers.Name = "btnTeachers";
      this.btnTeachers.Size = new System.Drawing.Size(220, 30);
      this.btnTeachers.TabIndex = 0;
      this.btnTeachers.Text = "Manage Teachers";
      this.btnTeachers.UseVisualStyleBackColor = true;
      this.btnTeachers.Click += new System.EventHandler(this.btnTeachers_Click);
      // 
      // btnTerms
      // 
      this.btnTerms.Location = new System.Drawing.Point(60, 75);
      this.btnTerms.Name = "btnTerms";
      this.btnTerms.Size = new System.Drawing.Size(220, 30);
      this.btnTerms.TabIndex = 1;
      this.btnTerms.Text = "Terms/Streams/Combinations";
      this.btnTerms.UseVisualStyleBackColor = true;
      this.btnTerms.Click += new System.EventHandler(this.btnTerms_Click);
      // 
      // btnGrades
      // 
      this.btnGrades.Location = new System.Drawing.Point(60, 120);
      this.btnGrades.Name = "btnGrades";
      this.btnGrades.Size = new System.Drawing.Size(220, 30);
      this.btnGrades.TabIndex = 2;
      this.btnGrades.Text = "Grades";
      this.btnGrades.UseVisualStyleBackColor = true;
      this.btnGrades.Click += new System.EventHandler(this.btnGrades_Click);
      // 
      // btnExit
      // 
      this.btnExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
      this.btnExit.Location = new System.Drawing.Point(60, 180);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(220, 30);
      this.btnExit.TabIndex = 3;
      this.btnExit.Text = "Exit";
      this.btnExit.UseVisualStyleBackColor = true;
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      // 
      // mainmenu
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LemonChiffon;
      this.ClientSize = new System.Drawing.Size(340, 240);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.btnGrades);
      this.Controls.Add(this.btnTerms);
      this.Controls.Add(this.btnTeachers);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "mainmenu";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Report King Standard - Main Menu";
      this.ResumeLayout(false);
    }
  }
}
