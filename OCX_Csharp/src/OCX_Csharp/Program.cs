/*
 * Runs Form1 as the main window on an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace OCX_Csharp
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
