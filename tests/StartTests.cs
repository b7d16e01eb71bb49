/*
 * Starts the program through its main window and checks each button of the evaluation dialog:
 * continuing, closing, activating and buying. The main window's SoftwareAs and pd fields are read
 * by name during and after the dialog, to see when the edition is set and which product it shows.
 */
using norviRia;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using MainWindow = norviRia.norviRia;

/// <summary>
/// The start of the program: unlicensed, the evaluation dialog comes before the main window.
/// </summary>
public class StartTests
{
    [Fact]
    public void ContinueClosesTheEvaluationDialogAndLeavesTheMainWindowInTrial()
    {
        // Starts as an empty string rather than null, so Assert.Null below passes only if the read
        // really returned null.
        string softwareAsDuringDialog = "";
        string product = null, softwareAs = null, title = null;
        Ui.Run(() => new MainWindow(), 60,
            Ui.On<EvaluationsDlg>(d =>
            {
                // The main window decides its edition only once the dialog has closed.
                softwareAsDuringDialog = Ui.Get<string>(d.Owner, "SoftwareAs");
                product = Ui.Get<Label>(d, "ChoiseProduct").Text;
                Ui.Click(d, "EvaNext");
            }),
            Ui.On<MainWindow>(m =>
            {
                softwareAs = Ui.Get<string>(m, "SoftwareAs");
                title = Ui.Get<Product>(m, "pd").pd_title;
                m.Close();
            }));
        Assert.Null(softwareAsDuringDialog);
        // The dialog shows the same product title as the main window's pd.
        Assert.Equal(title, product);
        Assert.Equal("Trial", softwareAs);
    }

    [Fact]
    public void CloseEndsTheProgram()
    {
        MainWindow main = null;
        // No main window step is given, because clicking EvaClose alone must leave the main window
        // disposed.
        Ui.Run(() => main = new MainWindow(), 60, Ui.On<EvaluationsDlg>(d => Ui.Click(d, "EvaClose")));
        Assert.True(main.IsDisposed);
    }

    [Fact]
    public void ActivateNowIsRefusedAndTheDialogStaysOpen()
    {
        List<string> seen = new List<string>();
        string softwareAs = null;
        Ui.Run(() => new MainWindow(), 60,
            Ui.On<EvaluationsDlg>(d => Ui.Click(d, "EvaActivate")),
            Ui.Message("refused", seen),
            Ui.On<EvaluationsDlg>(d => Ui.Click(d, "EvaNext")),
            Ui.On<MainWindow>(m =>
            {
                softwareAs = Ui.Get<string>(m, "SoftwareAs");
                m.Close();
            }));
        // Exactly one message containing "refused" appears, and afterwards the dialog still
        // accepts EvaNext into Trial.
        Assert.Single(seen);
        Assert.Equal("Trial", softwareAs);
    }

    [Fact]
    public void BuyNowHandsTheBuyUrlToTheSystem()
    {
        // A stand-in for the desktop's URL opener, first on PATH, records what it is given.
        string dir = SampleMailbox.NewDirectory();
        string opened = Path.Combine(dir, "opened");
        // The script writes its first argument into the opened file. echo adds a newline, which
        // Trim removes before the comparison.
        File.WriteAllText(Path.Combine(dir, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
        // The script must be executable to be run from PATH.
        Process.Start("chmod", "+x " + Path.Combine(dir, "xdg-open")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        // Prepended with a ':' separator, so this directory is searched before the system ones.
        Environment.SetEnvironmentVariable("PATH", dir + ":" + path);
        string buyUrl = null;
        try
        {
            Ui.Run(() => new MainWindow(), 60,
                Ui.On<EvaluationsDlg>(d =>
                {
                    buyUrl = d.pd.pd_buyurl;
                    Ui.Click(d, "EvaBuyNow");
                    Ui.Click(d, "EvaNext");
                }),
                Ui.On<MainWindow>(m => m.Close()));
        }
        finally
        {
            // Restored in finally, so later tests get the original PATH even if the run throws.
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // Polls up to 100 times at 100 ms, about 10 seconds in all, because the script may finish
        // after the window has closed.
        for (int i = 0; i < 100 && !File.Exists(opened); i++)
        {
            Thread.Sleep(100);
        }
        Assert.StartsWith("http://www.mailtools.example", buyUrl);
        Assert.Equal(buyUrl, File.ReadAllText(opened).Trim());
    }
}
