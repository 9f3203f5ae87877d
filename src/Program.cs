/*
 * Starts the program with visual styles and runs Form1 as its main window.
 */
using System;
using System.Windows.Forms;

namespace TTRec録画予約表作成ソフト
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }
    }
}
