/*
 * Starts the application by running the login form's message loop.
 */
using System;
using System.Windows.Forms;

namespace ReportKing
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new login());
        }
    }
}
