/*
 * Drives the main window and the SaveostpstOptions export dialog from start to end against the
 * sample PST, then checks the files written and the message box texts, along with the dialog's log
 * rows, status label and progress. Export chains the shared opening steps of ToExportDialog with
 * choosing a destination, picking a format, converting and reading the log, and it gathers all of
 * that into an ExportRun for the assertions. Tests that need another order of clicks, such as
 * converting without a destination or cancelling, build their own step lists on ToExportDialog.
 * Every run writes into a new directory from SampleMailbox.NewDirectory, so each file count sees
 * only that run's output.
 */
using norviRia;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using MainWindow = norviRia.norviRia;

public class ExportTests
{
    /// <summary>
    /// Collects what one export run leaves behind: the destination, the message box texts in the
    /// order they appeared, one string array of subitem texts per log row, progress snapshots and
    /// the last status label text.
    /// </summary>
    private class ExportRun
    {
        /// <summary>
        /// A new directory by default, which Export replaces when a caller passes its own
        /// destination.
        /// </summary>
        public string Destination = SampleMailbox.NewDirectory();
        public List<string> Messages = new List<string>();
        public List<string[]> Log = new List<string[]>();
        /// <summary>
        /// Each entry is the progress bar value, a space and the new status text, for example "1
        /// Saving Message 1/..." while the first message is saved.
        /// </summary>
        public List<string> Progress = new List<string>();
        public string Status;

        /// <summary>
        /// Searches subdirectories too, because exported files can sit in per-folder directories,
        /// as the Projects check in the long-destination test expects.
        /// </summary>
        public string[] Files(string pattern = "*")
        {
            return Directory.GetFiles(Destination, pattern, SearchOption.AllDirectories);
        }
    }

    /// <summary>
    /// Opens the sample file in the main window, opens the export dialog, browses to a new
    /// destination (or to destination), picks the format with choose and converts; then reads
    /// the log and exits.
    /// </summary>
    private static ExportRun Export(Action<SaveostpstOptions> choose, Action<MainWindow> beforeExport = null, string destination = null)
    {
        ExportRun run = new ExportRun();
        run.Destination = destination ?? run.Destination;
        Ui.Run(() => new MainWindow(), 300, ToExportDialog(beforeExport,
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "button1")),
            Ui.Choose(run.Destination),
            Ui.On<SaveostpstOptions>(o =>
            {
                choose(o);
                ProgressBar bar = Ui.Get<ProgressBar>(o, "progressBar1");
                // Subscribed before the click, so every status change during conversion is
                // recorded together with the bar value at that moment.
                Ui.Get<Label>(o, "toolStripStatusL1").TextChanged += (s, e) => run.Progress.Add(bar.Value + " " + ((Label)s).Text);
                Ui.Click(o, "SaveMailboxBtn");
            }),
            Ui.Message("trail version", run.Messages),
            Ui.Message("completed", run.Messages),
            Ui.On<SaveostpstOptions>(o =>
            {
                // This step comes after the completion message, so the log it reads covers the
                // whole run.
                Paravit.FastObjectListView log = Ui.Get<Paravit.FastObjectListView>(o, "fastObjectListView1");
                for (int i = 0; i < log.GetItemCount(); i++)
                {
                    run.Log.Add(log.Items[i].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
                }
                // Read before button3 is clicked, while the dialog still holds the final status.
                run.Status = Ui.Get<Label>(o, "toolStripStatusL1").Text;
                Ui.Click(o, "button3");
            }),
            Ui.On<MainWindow>(m => m.Close())));
        return run;
    }

    /// <summary>
    /// Continues past the evaluation dialog, opens the sample file, calls beforeExport on the
    /// main window and opens the export dialog; then the steps that follow.
    /// </summary>
    private static Ui.Step[] ToExportDialog(Action<MainWindow> beforeExport, params Ui.Step[] then)
    {
        return new[]
        {
            Ui.On<EvaluationsDlg>(d => Ui.Click(d, "EvaNext")),
            Ui.On<MainWindow>(m => Ui.Click(m, "OpenBtn")),
            Ui.Choose(SampleMailbox.Path),
            Ui.On<MainWindow>(m =>
            {
                // beforeExport runs once the sample is open and before ExportBtn is clicked, so it
                // can still change the folder tree, as the mbox test does when it unchecks
                // Projects.
                beforeExport?.Invoke(m);
                Ui.Click(m, "ExportBtn");
            }, m => Ui.Get<Button>(m, "ExportBtn").Enabled)
        }.Concat(then).ToArray();
    }

    private static Action<SaveostpstOptions> Format(string radio)
    {
        return o => Ui.Get<RadioButton>(o, radio).Checked = true;
    }

    /// <summary>
    /// Counts mbox messages by their separator lines, meaning every line that starts with "From ".
    /// A body line starting that way would be counted too unless it is written as "&gt;From ".
    /// </summary>
    private static int MboxMessages(string file)
    {
        return File.ReadAllLines(file).Count(line => line.StartsWith("From "));
    }

    /// <summary>
    /// Each row pairs a format radio button with the pattern its files must match, the expected
    /// count, and a text that one file must contain (null skips that check). 33 is the 30 Inbox
    /// mails plus the 3 Projects mails. The 37 for *.msg adds the 2 contacts and 2 appointments,
    /// and *.vcf and *.ics get only their 2 items each.
    /// </summary>
    [Theory]
    [InlineData("radioButton4", "*.eml", 33, "sender1@example.com")]
    [InlineData("radioButton2", "*.msg", 37, null)]
    [InlineData("radioButton6", "*.emlx", 33, "sender1@example.com")]
    [InlineData("radioButton8", "*.html", 33, "Body of mail 1")]
    [InlineData("radioButton7", "*.vcf", 2, "Ann Lee")]
    [InlineData("radioButton5", "*.ics", 2, "Planning")]
    public void EachFormatWritesItsFilesFromTheCheckedFoldersInTrial(string radio, string pattern, int count, string content)
    {
        ExportRun run = Export(Format(radio));
        Assert.Equal(count, run.Files().Length);
        // When the total count equals the count matching the pattern, no file of another type was
        // written.
        Assert.Equal(count, run.Files(pattern).Length);
        if (content != null)
        {
            Assert.Contains(run.Files(), f => File.ReadAllText(f).Contains(content));
        }
        Assert.StartsWith("This is trail version", run.Messages[0]);
        Assert.Equal("File Conversion process has been completed", run.Messages[1]);
        // The Inbox row lists 35, the sample's InboxMails, and 30, the Inbox share of the 33
        // exported mails, while Projects lists 3 and 3 because all of its mails go out.
        Assert.Equal(new[] { @"Top of Personal Folders\Inbox", "35", "30" }, run.Log.Single(r => r[0].EndsWith("Inbox")));
        Assert.Equal(new[] { @"Top of Personal Folders\Inbox\Projects", "3", "3" }, run.Log.Single(r => r[0].EndsWith("Projects")));
        Assert.Equal("File Conversion process has been completed", run.Status);
        // The bar value matches the message number at each status change, so 1 goes with message 1
        // and 2 with message 2.
        Assert.Contains(run.Progress, p => p.StartsWith("1 Saving Message 1/"));
        Assert.Contains(run.Progress, p => p.StartsWith("2 Saving Message 2/"));
    }

    [Fact]
    public void UnderALongDestinationEachItemKeepsItsOwnFile()
    {
        // The 200 extra characters lengthen every output path. The three Projects subjects share
        // their first 48 characters, so names cut that short would collide and fewer than 3 files
        // would remain.
        string destination = Path.Combine(SampleMailbox.NewDirectory(), new string('d', 200));
        Directory.CreateDirectory(destination);
        ExportRun run = Export(Format("radioButton2"), null, destination);
        Assert.Equal(3, run.Files("*.msg").Count(f => Path.GetDirectoryName(f).EndsWith("Projects")));
        Assert.Equal(37, run.Files("*.msg").Length);
    }

    [Fact]
    public void MboxWritesOneFilePerCheckedMailFolderAndKeepsFromLinesInside()
    {
        ExportRun run = Export(Format("radioButton3"),
            m => OpenTests.All(Ui.Get<TreeView>(m, "treeView1").Nodes).Single(n => n.Text == "Projects").Checked = false);
        Assert.Equal(new[] { "Inbox.mbox" }, run.Files().Select(Path.GetFileName));
        // The count is 30 and not 31 because mail 2's body line "From here on..." would count as
        // one more message unless it is escaped, and the Projects mails are left out.
        Assert.Equal(30, MboxMessages(run.Files()[0]));
        Assert.Contains(">From here on the text goes on", File.ReadAllText(run.Files()[0]));
        // An unchecked folder gets no log row at all.
        Assert.DoesNotContain(run.Log, r => r[0].EndsWith("Projects"));
    }

    [Fact]
    public void MergedMboxHoldsTheMailsOfAllCheckedFoldersInOneFile()
    {
        // No format radio button is set here, and checking checkBox1 gives one merged file named
        // after the PST at the top of the destination, holding 33 = 30 Inbox + 3 Projects
        // messages.
        ExportRun run = Export(o => Ui.Get<CheckBox>(o, "checkBox1").Checked = true);
        Assert.Equal(new[] { Path.Combine(run.Destination, "galnoRo-Sample Box.mbox") }, run.Files());
        Assert.Equal(33, MboxMessages(run.Files()[0]));
    }

    [Fact]
    public void ConvertWithoutDestinationOnlyAsksForOne()
    {
        List<string> messages = new List<string>();
        int logRows = -1;
        // No destination is chosen before SaveMailboxBtn is clicked.
        Ui.Run(() => new MainWindow(), 120, ToExportDialog(null,
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "SaveMailboxBtn")),
            Ui.Message("", messages),
            Ui.On<SaveostpstOptions>(o =>
            {
                logRows = Ui.Get<Paravit.FastObjectListView>(o, "fastObjectListView1").GetItemCount();
                Ui.Click(o, "button3");
            }),
            Ui.On<MainWindow>(m => m.Close())));
        Assert.Equal(new[] { "Please select destination path where you want to save mailbox" }, messages);
        // No log row is written, so conversion never began.
        Assert.Equal(0, logRows);
    }

    [Fact]
    public void CancelStopsTheRunAndClosesTheDialog()
    {
        string destination = SampleMailbox.NewDirectory();
        List<string> messages = new List<string>();
        bool dialogOpen = true;
        Ui.Run(() => new MainWindow(), 120, ToExportDialog(null,
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "button1")),
            Ui.Choose(destination),
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "SaveMailboxBtn")),
            Ui.Message("trail version", messages),
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "button3"), o => Ui.Get<Button>(o, "button3").Text == "Cancel"),
            Ui.On<MainWindow>(m =>
            {
                // Records whether any export dialog is still visible just before the main window
                // closes.
                dialogOpen = Application.OpenForms.OfType<SaveostpstOptions>().Any(o => o.Visible);
                m.Close();
            }, m => !Application.OpenForms.OfType<SaveostpstOptions>().Any(o => o.Visible))));
        Assert.False(dialogOpen);
        // Only the trial notice appears, because a cancelled run shows no completion message.
        Assert.Single(messages);
        // Fewer than 33 messages across all mbox files shows that the run stopped before every
        // checked mail was written.
        Assert.True(Directory.GetFiles(destination, "*.mbox", SearchOption.AllDirectories).Sum(MboxMessages) < 33);
    }

    [Fact]
    public void AnErrorThatEndsTheRunIsShownAndTheDialogCanConvertAgain()
    {
        string destination = SampleMailbox.NewDirectory();
        List<string> messages = new List<string>();
        string[] buttons = null;
        Ui.Run(() => new MainWindow(), 120, ToExportDialog(null,
            Ui.On<SaveostpstOptions>(o => Ui.Click(o, "button1")),
            Ui.Choose(destination),
            Ui.On<SaveostpstOptions>(o =>
            {
                // The chosen directory is removed after being chosen and before converting, so
                // writing the merged mbox fails and "could not be completed" is shown.
                Directory.Delete(destination);
                Ui.Get<CheckBox>(o, "checkBox1").Checked = true;
                Ui.Click(o, "SaveMailboxBtn");
            }),
            Ui.Message("trail version", messages),
            Ui.Message("could not be completed", messages),
            Ui.On<SaveostpstOptions>(o =>
            {
                buttons = new[] { Ui.Get<Button>(o, "button3").Text, Ui.Get<Button>(o, "SaveMailboxBtn").Enabled.ToString() };
                Ui.Click(o, "button3");
            }),
            Ui.On<MainWindow>(m => m.Close())));
        // After the failure, button3 reads Exit and SaveMailboxBtn is enabled again, so another
        // conversion can be started.
        Assert.Equal(new[] { "Exit", "True" }, buttons);
    }
}
