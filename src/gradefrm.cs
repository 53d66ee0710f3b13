/*
 * A fixed-size window of three buttons. Each handler first builds the next form, then closes this
 * one, which disposes it because it was shown modelessly, and only then shows the new form. As a
 * result only one of these navigation windows stays open, and Main Menu always returns to a fresh
 * mainmenu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ReportKing
{
  public class gradefrm : System.Windows.Forms.Form
  {
    private System.Windows.Forms.Button btnSetGrades;
    private System.Windows.Forms.Button btnRemarks;
    private System.Windows.Forms.Button btnMain;

    public gradefrm()
    {
      InitializeComponent();
    }

    private void btnSetGrades_Click(object sender, System.EventArgs e)
    {
      ptGrades pg = new ptGrades();
      this.Close();
      pg.Show();
    }

    private void btnRemarks_Click(object sender, System.EventArgs e)
    {
      frmcomet fc = new frmcomet();
      this.Close();
      fc.Show();
    }

    private void btnMain_Click(object sender, System.EventArgs e)
    {
      mainmenu mm = new mainmenu();
      this.Close();
      mm.Show();
    }

    private void InitializeComponent()
    {
      this.btnSetGrades = new System.Windows.Forms.Button();
      this.btnRemarks = new System.Windows.Forms.Button();
      this.btnMain = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnSetGrades
      // 
      this.btnSetGrades.Location = new System.Drawing.Point(60, 30);
      this.btnSetGrades.Name = "btnSetGrades";
      this.btnSetGrades.Size = new System.Drawing.Size(220, 30);
      this.btnSetGrades.TabIndex = 0;
      this.btnSetGrades.Text = "Set Grades";
      this.btnSetGrades.UseVisualStyleBackColor = true;
      this.btnSetGrades.Click += new System.EventHandler(this.btnSetGrades_Click);
      // 
      // btnRemarks
      // 
      this.btnRemarks.Location = new System.Drawing.Point(60, 75);
      this.btnRemarks.Name = "btnRemarks";
      this.btnRemarks.Size = new System.Drawing.Size(220, 30);
      this.btnRemarks.TabIndex = 1;
      this.btnRemarks.Text = "Adjust Grading and Remarks";
      this.btnRemarks.UseVisualStyleBackColor = true;
      this.btnRemarks.Click += new System.EventHandler(this.btnRemarks_Click);
      // 
      // btnMain
      // 
      this.btnMain.Location = new System.Drawing.Point(60, 135);
      this.btnMain.Name = "btnMain";
      this.btnMain.Size = new System.Drawing.Size(220, 30);
      this.btnMain.TabIndex = 2;
      this.btnMain.Text = "Main Menu";
      this.btnMain.UseVisualStyleBackColor = true;
      this.btnMain.Click += new System.EventHandler(this.btnMain_Click);
      // 
      // gradefrm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.LemonChiffon;
      this.ClientSize = new System.Drawing.Size(340, 195);
      this.Controls.Add(this.btnMain);
      this.Controls.Add(this.btnRemarks);
      this.Controls.Add(this.btnSetGrades);
      this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.Name = "gradefrm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Report King Standard - Grades";
      this.ResumeLayout(false);
    }
  }
}
