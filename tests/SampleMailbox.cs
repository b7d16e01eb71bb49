/*
 * Builds the test PST once per test process and hands out new temporary directories for test
 * output. Path creates the file on first use, in its own new directory, and caches that path in a
 * static field, so every later test reads the same PST. NewDirectory gives each caller a directory
 * that no other call shares.
 */
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Pst;
using System;
using System.IO;
using System.Text;

/// <summary>
/// A PST made with Aspose.Email as test input: an Inbox of 35 mails (one with an attachment,
/// one whose body has a line starting "From "), a Projects folder under it with 3 mails whose
/// long subjects share their first 40 characters, a
/// Contacts folder with 2 contacts and a Calendar folder with 2 appointments.
/// </summary>
static class SampleMailbox
{
    /// <summary>
    /// Tests derive their counts from these: in trial, 30 of the 35 Inbox mails plus the 3 Projects
    /// mails make the 33 exported.
    /// </summary>
    public const int InboxMails = 35;
    public const int ProjectMails = 3;
    private static string path;

    public static string Path
    {
        get
        {
            if (path == null)
            {
                string dir = NewDirectory();
                path = System.IO.Path.Combine(dir, "Sample Box.pst");
                Create(path);
            }
            return path;
        }
    }

    public static string NewDirectory()
    {
        // A GUID in "N" format is 32 hex digits without hyphens, so each directory is unique, and
        // all of them sit under one norviRia-tests folder in the temp directory.
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "norviRia-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    private static void Create(string file)
    {
        using (PersonalStorage pst = PersonalStorage.Create(file, FileFormatVersion.Unicode))
        {
            FolderInfo inbox = pst.CreatePredefinedFolder("Inbox", StandardIpmFolder.Inbox);
            for (int i = 1; i <= InboxMails; i++)
            {
                // Mail 2 is the one whose body has a line starting with "From ", which an mbox
                // writer must escape.
                string body = i == 2 ? "First line\r\nFrom here on the text goes on\r\nLast line" : "Body of mail " + i;
                MapiMessage mail = new MapiMessage("sender" + i + "@example.com", "reader@example.com", "Inbox mail " + i, body);
                // Only mail 1 carries an attachment.
                if (i == 1)
                {
                    mail.Attachments.Add("note.txt", Encoding.ASCII.GetBytes("attached text"));
                }
                inbox.AddMessage(mail);
            }
            FolderInfo projects = inbox.AddSubFolder("Projects");
            for (int i = 1; i <= ProjectMails; i++)
            {
                // The subjects share their first 48 characters ("Project mail about the budget of
                // the year, part ") and differ only in the last digit, so file names cut at 48
                // characters or fewer would be equal.
                projects.AddMessage(new MapiMessage("lead@example.com", "reader@example.com", "Project mail about the budget of the year, part " + i, "Project body " + i));
            }
            FolderInfo contacts = pst.CreatePredefinedFolder("Contacts", StandardIpmFolder.Contacts);
            // The contacts and appointments each give 2 items, matching the vcf and ics counts in
            // the export tests.
            contacts.AddMapiMessageItem(new MapiContact("Ann Lee", "ann@example.com"));
            contacts.AddMapiMessageItem(new MapiContact("Bob Ray", "bob@example.com"));
            FolderInfo calendar = pst.CreatePredefinedFolder("Calendar", StandardIpmFolder.Appointments);
            DateTime start = new DateTime(2026, 3, 2, 9, 0, 0);
            calendar.AddMapiMessageItem(new MapiCalendar("Room 1", "Planning", "Plan the year", start, start.AddHours(1)));
            calendar.AddMapiMessageItem(new MapiCalendar("Room 2", "Review", "Review the plan", start.AddDays(1), start.AddDays(1).AddHours(1)));
        }
    }
}
