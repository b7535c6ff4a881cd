/*
 * Runs the print design form as the main window on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace PicDispose
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new PrinterDesign());
        }
    }
}
