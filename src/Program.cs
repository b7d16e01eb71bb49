/*
 * Entry point: enables visual styles, then blocks running the norviRia form until it closes.
 */
using System;
using System.Windows.Forms;

static class Program
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new norviRia.norviRia());
    }
}
