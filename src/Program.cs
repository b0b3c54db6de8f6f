/*
 * Picks the window from the first command-line argument: CoWordAnalysis only on an exact match,
 * and ENWordFrec otherwise, including when there are no arguments.
 */
using System;
using System.Windows.Forms;

namespace Portal
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0 && args[0] == "CoWordAnalysis")
                Application.Run(new CoWordAnalysis());
            else
                Application.Run(new ENWordFrec());
        }
    }
}
